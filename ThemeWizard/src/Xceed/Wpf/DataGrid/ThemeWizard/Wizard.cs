/*
 * Drives a Visual Studio template wizard that creates a DataGrid theme, either as a new project or
 * as items added to an existing project. RunStarted reads the template language, shows
 * WizardWindow for the theme name and the views to support, and stores those choices in fields. It
 * then builds the strings that replace the template tokens: target-view attributes, resource
 * dictionary entries, project include elements and, for CardflowView3D, extra class code and an
 * assembly reference. In item mode, ShouldAddProjectItem later uses the stored view choices to
 * filter template files, and ProjectItemFinishedGenerating renames the placeholder theme folder
 * once. RunStarted must run before those callbacks, because they read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EnvDTE;
using Microsoft.VisualStudio.TemplateWizard;

namespace Xceed.Wpf.DataGrid.ThemeWizard
{
  /// <summary>
  /// Implements IWizard. Each run keeps its state in instance fields, so the choices made in the
  /// dialog stay available to callbacks that Visual Studio makes after RunStarted.
  /// </summary>
  public class Wizard : IWizard
  {
    #region NESTED TYPES

    /// <summary>
    /// Chosen from the template's $Language$ value. It selects C# or VB syntax for the attributes,
    /// the theme class file extension and the generated class body.
    /// </summary>
    internal enum ProjectType
    {
      CSharp,
      VisualBasic
    }

    #endregion

    #region CONSTANTS

    // Replacement constants
    const string c_sBaseTheme = "$BaseTheme$";
    /// <summary>
    /// Besides naming a replacement token, this literal is also the name of the placeholder folder
    /// that RenameThemeFolder looks for in item mode.
    /// </summary>
    const string c_sThemeName = "$ThemeName$";
    const string c_sThemeAttributes = "$ThemeAttributes$";
    const string c_sAdditionalImports = "$AdditionalImports$";
    const string c_sCodeBody = "$CodeBody$";
    const string c_sGenericResource = "$GenericResource$";
    /// <summary>
    /// Read from the replacements in project mode; in item mode the wizard writes it itself from
    /// the selected project's name.
    /// </summary>
    const string c_sProjectName = "$safeprojectname$";
    const string c_sIncludeItems = "$IncludeItems$";
    const string c_sIncludeThemeClass = "$IncludeThemeClass$";
    const string c_sViews3DReference = "$Views3DReference$";

    // View file names
    const string c_sTableView = "TableView";
    const string c_sCardView = "CardView";
    const string c_sCompactCardView = "CompactCardView";
    const string c_sCardflowView3D = "CardflowView3D";

    // Theme types
    const string c_sMultiSurfaceThemeTypeName = "MultiSurfaceTheme";
    /// <summary>
    /// Written to $BaseTheme$ when CardflowView3D is not chosen, and always used as the suffix of
    /// the theme class file name, so "Blue" gives "BlueTheme".
    /// </summary>
    const string c_sThemeTypeName = "Theme";

    // Known TargetSurfaceConfiguration types
    private readonly string[] c_sTargetSurfaceConfigurations = new string[]
      {
        "ImageSurfaceConfiguration",
        "TitleSurfaceConfiguration",
        "DataSurfaceConfiguration",
        "ImageAndTitleSurfaceConfiguration",
        "ImageAndDataSurfaceConfiguration",
        "TitleAndDataSurfaceConfiguration",
        "CompleteSurfaceConfiguration"
      };
    #endregion

    #region MEMBERS

    /// <summary>
    /// Set in RunStarted from the run kind. When true, include items are not built and
    /// ShouldAddProjectItem filters files by the chosen views.
    /// </summary>
    bool m_bItemMode = false;
    /// <summary>
    /// Starts true and is cleared after the first rename, so the later
    /// ProjectItemFinishedGenerating calls of the same run do nothing.
    /// </summary>
    bool m_bNeedRenameThemeFolder = true;
    /// <summary>
    /// These four flags are copied from the dialog in RunStarted and read again by
    /// ShouldIncludeItem while the files are being added.
    /// </summary>
    bool m_bShouldIncludeTableView;
    bool m_bShouldIncludeCardView;
    bool m_bShouldIncludeCompactCardView;
    bool m_bShouldIncludeCardflowView3D;
    /// <summary>
    /// Only assigned in item mode. In project mode it stays null and is never read, because the
    /// rename path is guarded by m_bItemMode.
    /// </summary>
    EnvDTE.DTE m_automation = null;
    /// <summary>
    /// Holds the theme name as it stands after the dialog closes, which may differ from the default
    /// name shown in the dialog.
    /// </summary>
    string m_sThemeName;
    ProjectType m_projectType;
    #endregion

    #region PRIVATE METHODS

    /// <summary>
    /// Builds one ResourceDictionary line, ending in CRLF, for $GenericResource$. For example,
    /// "Blue", "TableView" and "MyProj" give a Source of
    /// MyProj;;;component\themes/Blue/TableView.Blue.xaml.
    /// </summary>
    private string GetGenericResource( string themeName, string targetView, string projectName )
    {
      return "    <ResourceDictionary Source=\"" + projectName + ";;;component\\themes/"
              + themeName + "/" + targetView + "." + themeName + ".xaml\"/>" + "\r\n";
    }

    /// <summary>
    /// Builds a Page element for a view's XAML under themes\&lt;name&gt;. "Blue" and "CardView"
    /// give &lt;Page Include="themes\Blue\CardView.Blue.xaml" /&gt;. The line ends with a bare LF,
    /// not CRLF.
    /// </summary>
    private string GetIncludeItem( string themeName, string targetView )
    {
      return "<Page Include=\"themes\\" + themeName + "\\" + targetView + "." + themeName + ".xaml\" />\n";
    }

    /// <summary>
    /// Same as GetIncludeItem, but points to the Resources subfolder and the .Graphics.xaml file,
    /// such as themes\Blue\Resources\CardView.Blue.Graphics.xaml.
    /// </summary>
    private string GetIncludeResourceItem( string themeName, string targetView )
    {
      return "<Page Include=\"themes\\" + themeName + "\\Resources\\" + targetView + "." + themeName + ".Graphics.xaml\" />\n";
    }

    /// <summary>
    /// Builds a Compile element with no trailing newline. "Blue" with CSharp gives &lt;Compile
    /// Include="BlueTheme.cs" /&gt;, and with VisualBasic it gives BlueTheme.vb.
    /// </summary>
    private string GetIncludeThemeClass( string themeName, ProjectType projectType )
    {
      string result = "<Compile Include=\"";
      result += themeName + c_sThemeTypeName;
      result += ( projectType == ProjectType.CSharp ? ".cs" : ".vb" );
      result += "\" />";
      return result;
    }

    /// <summary>
    /// Reads m_projectType, so it must run after RunStarted has set it. The VB form ends with " _"
    /// so that stacked attribute lines continue onto the class declaration that follows them in the
    /// template.
    /// </summary>
    private string GetTargetViewAttribute( string targetView )
    {
      string result = null;

      if( m_projectType == ProjectType.CSharp )
      {
        result = "[TargetView( typeof( " + targetView + " ) )]\r\n";
      }
      else
      {
        // VB
        result = "<TargetView( GetType( " + targetView + " ) )> _\r\n";
      }

      return result;
    }

    /// <summary>
    /// Same language switch as GetTargetViewAttribute, used once for each surface configuration
    /// name when CardflowView3D is chosen.
    /// </summary>
    private string GetTargetSurfaceConfigurationAttribute( string targetSurfaceConfiguration )
    {
      string result = null;

      if( m_projectType == ProjectType.CSharp )
      {
        result = "[TargetSurfaceConfiguration( typeof( " + targetSurfaceConfiguration + " ) )]\r\n";
      }
      else
      {
        // VB
        result = "<TargetSurfaceConfiguration( GetType( " + targetSurfaceConfiguration + " ) )> _\r\n";
      }

      return result;
    }

    /// <summary>
    /// Produces a multi-line MSBuild Reference element for the Views3D assembly. AppendLine ends
    /// each line with Environment.NewLine. It is only used in project mode.
    /// </summary>
    private string GetViews3DReference()
    {
      StringBuilder sb = new StringBuilder();

      sb.AppendLine( "<Reference Include=\"Xceed.Wpf.DataGrid.Views3D\">" );
      sb.AppendLine( "\t<Name>Xceed.Wpf.DataGrid.Views3D</Name>" );
      sb.AppendLine( "\t<SpecificVersion>False</SpecificVersion>" );
      sb.AppendLine( "</Reference>" );
      return sb.ToString();
    }

    /// <summary>
    /// Decides, in item mode, whether a template file is added. Names are compared exactly and
    /// case-sensitively, and any name not listed returns true. The CardView graphics check comes
    /// first so that this file is kept when only CompactCardView is chosen. For example, with
    /// CardView off and CompactCardView on, "CardView.Basic.Graphics.xaml" is kept but
    /// "CardView.Basic.xaml" is dropped.
    /// </summary>
    private bool ShouldIncludeItem( string filePath )
    {
      bool result = true;

      // CardView graphics are also needed by CompactCardView
      if( ( filePath == "CardView.Basic.Graphics.xaml" )
        && ( !m_bShouldIncludeCardView ) && ( !m_bShouldIncludeCompactCardView ) )
      {
        result = false;
      }
      else if( ( filePath == "CardView.Basic.xaml" ) && ( !m_bShouldIncludeCardView ) )
      {
        // The CardView markup itself depends only on the CardView flag, unlike the graphics file
        // that is shared with CompactCardView.
        result = false;
      }
      else if( ( ( filePath == "TableView.Basic.xaml" ) || ( filePath == "TableView.Basic.Graphics.xaml" ) ) && ( !m_bShouldIncludeTableView ) )
      {
        result = false;
      }
      else if( ( ( filePath == "CompactCardView.Basic.Graphics.xaml" ) || ( filePath == "CompactCardView.Basic.xaml" ) ) && ( !m_bShouldIncludeCompactCardView ) )
      {
        result = false;
      }
      else if( ( ( filePath == "CardflowView3D.Basic.Graphics.xaml" ) || ( filePath == "CardflowView3D.Basic.xaml" ) ) && ( !m_bShouldIncludeCardflowView3D ) )
      {
        result = false;
      }
      // BasicTheme.cs and BasicTheme.vb can't be shared
      else if( ( filePath == "BasicTheme.cs" ) || ( filePath == "BasicTheme.vb" ) )
      {
        // With CardflowView3D, the basic theme file is excluded
        if( m_bShouldIncludeCardflowView3D )
          result = false;
      }

      return result;
    }

    /// <summary>
    /// Uses the first Solution Explorer selection; DTE collections are 1-based. If a project node
    /// is selected its name is returned, otherwise the selected item's containing project is used.
    /// </summary>
    private string GetProjectName( EnvDTE.DTE automation )
    {
      EnvDTE.SelectedItem i = automation.SelectedItems.Item( 1 );
      if( i.Project != null )
        return i.Project.Name;

      return i.ProjectItem.ContainingProject.Name;
    }

    /// <summary>
    /// A null or empty value falls back to C#. "VisualBasic" and "CSharp" map directly, and any
    /// other value throws WizardBackoutException, which backs out of the template run.
    /// </summary>
    private ProjectType GetProjectTypeFromString( string projectType )
    {
      // Default type = C#
      ProjectType type = ProjectType.CSharp;

      if( !string.IsNullOrEmpty( projectType ) )
      {
        if( projectType.CompareTo( "VisualBasic" ) == 0 )
        {
          type = ProjectType.VisualBasic;
        }
        else if( projectType.CompareTo( "CSharp" ) == 0 )
        {
          type = ProjectType.CSharp;
        }
        else
        {
          throw new WizardBackoutException( "Unknown project type : \"" + projectType + "\"" );
        }
      }

      return type;
    }

    /// <summary>
    /// Depth-first search of the project tree for the item named "$ThemeName$". The return only
    /// ends the loop of the level where the match is found; a match found through recursion does
    /// not stop the caller's loop.
    /// </summary>
    private void RenameThemeFolder( ProjectItems items, string name )
    {
      foreach( ProjectItem item in items )
      {
        if( item.Name == c_sThemeName )
        {
          // Renaming the project item renames the folder in the project, so the paths built
          // earlier with m_sThemeName match the result.
          item.Name = name;
          return;
        }
        else if( ( item.ProjectItems != null ) && ( item.ProjectItems.Count > 0 ) )
        {
          // Recursion
          RenameThemeFolder( item.ProjectItems, name );
        }
      }
    }
    #endregion

    #region IWizard Members

    void IWizard.BeforeOpeningFile( EnvDTE.ProjectItem projectItem )
    {
      // Nothing to do
    }

    void IWizard.ProjectFinishedGenerating( EnvDTE.Project project )
    {
      // Nothing to do
    }

    /// <summary>
    /// Called once per generated item. Only the first call in item mode does work, and it relies on
    /// m_automation having been stored in RunStarted. The project is located the same way as in
    /// GetProjectName.
    /// </summary>
    void IWizard.ProjectItemFinishedGenerating( EnvDTE.ProjectItem projectItem )
    {
      if( m_bItemMode && m_bNeedRenameThemeFolder )
      {
        EnvDTE.SelectedItem i = m_automation.SelectedItems.Item( 1 );

        RenameThemeFolder( ( i.Project != null ) ? i.Project.ProjectItems : i.ProjectItem.ContainingProject.ProjectItems, m_sThemeName );
        m_bNeedRenameThemeFolder = false;
      }
    }

    void IWizard.RunFinished()
    {
      // Nothing to do
    }

    /// <summary>
    /// Runs first. It fixes the language and mode, collects the user's choices, and fills every
    /// replacement token that the template expects. Throwing here stops generation.
    /// </summary>
    void IWizard.RunStarted( object automationObject, Dictionary<string, string> replacementsDictionary,
                             WizardRunKind runKind, object[] customParams )
    {
      // Are we in Item mode ?
      if( runKind == WizardRunKind.AsNewItem )
        m_bItemMode = true;
      else
        m_bItemMode = false;

      // The Dictionary indexer throws KeyNotFoundException if $Language$ is absent, while an empty
      // value falls back to C#.
      string projectType = replacementsDictionary[ "$Language$" ];
      m_projectType = GetProjectTypeFromString( projectType );

      WizardWindow wizardWindow = new WizardWindow();
      string sProjectName;
      if( !m_bItemMode )
      {
        // In project mode the dialog's default theme name is the new project's name.
        sProjectName = replacementsDictionary[ c_sProjectName ];
        wizardWindow.ThemeName = sProjectName;
      }
      else
      {
        // In item mode the default is $rootname$, the name entered for the new item.
        wizardWindow.ThemeName = replacementsDictionary[ "$rootname$" ];

        // Store Automation object because ProjectItemFinishedGenerating needs it
        m_automation = ( DTE )automationObject;

        sProjectName = GetProjectName( m_automation );
        // Overwrites $safeprojectname$ so that item templates receive the existing project's name,
        // which GetGenericResource also uses.
        replacementsDictionary[ c_sProjectName ] = sProjectName;
      }

      // Display UI
      if( wizardWindow.ShowDialog() == false )
        throw new WizardCancelledException();

      m_sThemeName = wizardWindow.ThemeName;

      string themeAttributes = string.Empty;
      string genericResource = string.Empty;
      string includeItems = string.Empty;
      string views3DReference = string.Empty;
      m_bShouldIncludeTableView = wizardWindow.ShouldIncludeTableView;
      m_bShouldIncludeCardView = wizardWindow.ShouldIncludeCardView;
      m_bShouldIncludeCompactCardView = wizardWindow.ShouldIncludeCompactCardView;
      m_bShouldIncludeCardflowView3D = wizardWindow.ShouldIncludeCardflowView3D;

      // Set before the per-view blocks. Everything below uses m_sThemeName and not the dialog's
      // initial value.
      replacementsDictionary[ c_sThemeName ] = m_sThemeName;

      // TableView / CardView
      if( m_bShouldIncludeTableView )
      {
        // Attributes and resource lines accumulate in a fixed order: TableView, CardView,
        // CompactCardView, then CardflowView3D.
        themeAttributes += GetTargetViewAttribute( c_sTableView );
        genericResource += GetGenericResource( m_sThemeName, c_sTableView, sProjectName );

        // Include elements are only needed in project mode. In item mode the files are added one
        // by one through ShouldAddProjectItem instead.
        if( !m_bItemMode )
        {
          includeItems += GetIncludeItem( m_sThemeName, c_sTableView );
          includeItems += GetIncludeResourceItem( m_sThemeName, c_sTableView );
        }
      }

      if( m_bShouldIncludeCardView )
      {
        themeAttributes += GetTargetViewAttribute( c_sCardView );
        genericResource += GetGenericResource( m_sThemeName, c_sCardView, sProjectName );

        if( !m_bItemMode )
        {
          // The CardView graphics include is left to the shared step below, so that it appears
          // only once when both card views are chosen.
          includeItems += GetIncludeItem( m_sThemeName, c_sCardView );
          // Ressource item is already include with compactcardview if checked
        }
      }

      // Always use card view resources when at least one is present
      if( !m_bItemMode
        && ( m_bShouldIncludeCompactCardView || m_bShouldIncludeCardView ) )
        includeItems += GetIncludeResourceItem( m_sThemeName, c_sCardView );

      // With both card views chosen, the result is CardView's page, the shared CardView graphics,
      // and then CompactCardView's page and graphics.
      if( m_bShouldIncludeCompactCardView )
      {
        themeAttributes += GetTargetViewAttribute( c_sCompactCardView );
        genericResource += GetGenericResource( m_sThemeName, c_sCompactCardView, sProjectName );

        if( !m_bItemMode )
        {
          includeItems += GetIncludeItem( m_sThemeName, c_sCompactCardView );
          includeItems += GetIncludeResourceItem( m_sThemeName, c_sCompactCardView );
        }
      }

      // CardflowView3D
      if( m_bShouldIncludeCardflowView3D )
      {
        // CardflowView3D adds one TargetView attribute plus one TargetSurfaceConfiguration
        // attribute per known configuration, giving eight attribute lines.
        themeAttributes += GetTargetViewAttribute( c_sCardflowView3D );
        foreach( string fullTypeName in c_sTargetSurfaceConfigurations )
        {
          themeAttributes += GetTargetSurfaceConfigurationAttribute( fullTypeName );
        }

        genericResource += GetGenericResource( m_sThemeName, c_sCardflowView3D, sProjectName );

        if( !m_bItemMode )
        {
          includeItems += GetIncludeItem( m_sThemeName, c_sCardflowView3D );
          includeItems += GetIncludeResourceItem( m_sThemeName, c_sCardflowView3D );
          // The Views3D assembly reference is only added to new projects; in item mode
          // $Views3DReference$ is never set.
          views3DReference += GetViews3DReference();
        }

        // Chosen themes that include CardflowView3D derive from MultiSurfaceTheme instead of
        // Theme.
        replacementsDictionary[ c_sBaseTheme ] = c_sMultiSurfaceThemeTypeName;

        // Add CardflowView3D specific code
        if( m_projectType == ProjectType.CSharp )
        {
          // The C# body defines a constructor named <ThemeName>Theme, so it must match the class
          // name in the template. It registers left/right, center and back default surface
          // configurations and declares three auto-properties tagged with region presenter names.
          replacementsDictionary[ c_sAdditionalImports ] = Environment.NewLine + "using Xceed.Wpf.DataGrid.Views.Surfaces;";
          replacementsDictionary[ c_sCodeBody ] = Environment.NewLine
                                                  + "    public " + m_sThemeName + "Theme()" + Environment.NewLine
                                                  + "    {" + Environment.NewLine
                                                  + "      // Left and right default configurations" + Environment.NewLine
                                                  + "      SurfaceConfiguration defaultConfiguration = new ImageSurfaceConfiguration();" + Environment.NewLine
                                                  + "      CardflowView3D.SetSurfaces( defaultConfiguration, CardflowView3DSurfaces.Left | CardflowView3DSurfaces.Right );" + Environment.NewLine
                                                  + "      this.DefaultSurfaceConfigurations.Add( defaultConfiguration );" + Environment.NewLine + Environment.NewLine

                                                  + "      // Center default configuration" + Environment.NewLine
                                                  + "      defaultConfiguration = new ImageAndTitleSurfaceConfiguration();" + Environment.NewLine
                                                  + "      CardflowView3D.SetSurfaces( defaultConfiguration, CardflowView3DSurfaces.Center );" + Environment.NewLine
                                                  + "      this.DefaultSurfaceConfigurations.Add( defaultConfiguration );" + Environment.NewLine + Environment.NewLine
                                                  + "      // Back default configuration" + Environment.NewLine
                                                  + "      defaultConfiguration = new CompleteSurfaceConfiguration();" + Environment.NewLine
                                                  + "      CardflowView3D.SetSurfaces( defaultConfiguration, CardflowView3DSurfaces.Back );" + Environment.NewLine
                                                  + "      this.DefaultSurfaceConfigurations.Add( defaultConfiguration );" + Environment.NewLine
                                                  + "    }" + Environment.NewLine + Environment.NewLine
                                                  + "    [TargetRegionPresenterName(\"REGION_Image\")]" + Environment.NewLine
                                                  + "    public RegionConfiguration DefaultImageRegionConfiguration" + Environment.NewLine
                                                  + "    {" + Environment.NewLine
                                                  + "      get;" + Environment.NewLine
                                                  + "      set;" + Environment.NewLine
                                                  + "    }" + Environment.NewLine + Environment.NewLine
                                                  + "    [TargetRegionPresenterName(\"REGION_Data\")]" + Environment.NewLine
                                                  + "    public RegionConfiguration DefaultDataRegionConfiguration" + Environment.NewLine
                                                  + "    {" + Environment.NewLine
                                                  + "      get;" + Environment.NewLine
                                                  + "      set;" + Environment.NewLine
                                                  + "    }" + Environment.NewLine + Environment.NewLine
                                                  + "    [TargetRegionPresenterName(\"REGION_Title\")]" + Environment.NewLine
                                                  + "    public RegionConfiguration DefaultTitleRegionConfiguration" + Environment.NewLine
                                                  + "    {" + Environment.NewLine
                                                  + "      get;" + Environment.NewLine
                                                  + "      set;" + Environment.NewLine
                                                  + "    }";
        }
        else
        {
          // VB
          replacementsDictionary[ c_sAdditionalImports ] = Environment.NewLine + "Imports Xceed.Wpf.DataGrid.Views.Surfaces";
          // The VB body registers the same three configurations in Sub New and gives each region
          // property an explicit backing field, which are declared at the end of the string.
          replacementsDictionary[ c_sCodeBody ] = Environment.NewLine
                                                  + "  Public Sub New()" + Environment.NewLine
                                                  + "    'Left and right default configurations" + Environment.NewLine
                                                  + "    Dim defaultConfiguration As SurfaceConfiguration = New ImageSurfaceConfiguration()" + Environment.NewLine
                                                  + "    CardflowView3D.SetSurfaces(defaultConfiguration, CardflowView3DSurfaces.Left Or CardflowView3DSurfaces.Right)" + Environment.NewLine
                                                  + "    Me.DefaultSurfaceConfigurations.Add(defaultConfiguration)" + Environment.NewLine + Environment.NewLine

                                                  + "    'Center default configuration" + Environment.NewLine
                                                  + "    defaultConfiguration = New ImageAndTitleSurfaceConfiguration()" + Environment.NewLine
                                                  + "    CardflowView3D.SetSurfaces(defaultConfiguration, CardflowView3DSurfaces.Center)" + Environment.NewLine
                                                  + "    Me.DefaultSurfaceConfigurations.Add(defaultConfiguration)" + Environment.NewLine + Environment.NewLine

                                                  + "    'Back default configuration" + Environment.NewLine
                                                  + "    defaultConfiguration = New CompleteSurfaceConfiguration()" + Environment.NewLine
                                                  + "    CardflowView3D.SetSurfaces(defaultConfiguration, CardflowView3DSurfaces.Back)" + Environment.NewLine
                                                  + "    Me.DefaultSurfaceConfigurations.Add(defaultConfiguration)" + Environment.NewLine
                                                  + "  End Sub" + Environment.NewLine + Environment.NewLine
                                                  + "  <TargetRegionPresenterName(\"REGION_Image\")> _" + Environment.NewLine
                                                  + "  Public Property DefaultImageRegionConfiguration() As RegionConfiguration" + Environment.NewLine
                                                  + "    Get" + Environment.NewLine
                                                  + "      Return m_defaultImageRegionConfiguration" + Environment.NewLine
                                                  + "    End Get" + Environment.NewLine
                                                  + "    Set(ByVal value As RegionConfiguration)" + Environment.NewLine
                                                  + "      m_defaultImageRegionConfiguration = value" + Environment.NewLine
                                                  + "    End Set" + Environment.NewLine
                                                  + "  End Property" + Environment.NewLine + Environment.NewLine
                                                  + "  <TargetRegionPresenterName(\"REGION_Data\")> _" + Environment.NewLine
                                                  + "  Public Property DefaultDataRegionConfiguration() As RegionConfiguration" + Environment.NewLine
                                                  + "    Get" + Environment.NewLine
                                                  + "      Return m_defaultDataRegionConfiguration" + Environment.NewLine
                                                  + "    End Get" + Environment.NewLine
                                                  + "    Set(ByVal value As RegionConfiguration)" + Environment.NewLine
                                                  + "      m_defaultDataRegionConfiguration = value" + Environment.NewLine
                                                  + "    End Set" + Environment.NewLine
                                                  + "  End Property" + Environment.NewLine + Environment.NewLine
                                                  + "  <TargetRegionPresenterName(\"REGION_Title\")> _" + Environment.NewLine
                                                  + "  Public Property DefaultTitleRegionConfiguration() As RegionConfiguration" + Environment.NewLine
                                                  + "    Get" + Environment.NewLine
                                                  + "      Return m_defaultTitleRegionConfiguration" + Environment.NewLine
                                                  + "    End Get" + Environment.NewLine
                                                  + "    Set(ByVal value As RegionConfiguration)" + Environment.NewLine
                                                  + "      m_defaultTitleRegionConfiguration = value" + Environment.NewLine
                                                  + "    End Set" + Environment.NewLine
                                                  + "  End Property" + Environment.NewLine + Environment.NewLine
                                                  + "  Private m_defaultImageRegionConfiguration As RegionConfiguration" + Environment.NewLine
                                                  + "  Private m_defaultDataRegionConfiguration As RegionConfiguration" + Environment.NewLine
                                                  + "  Private m_defaultTitleRegionConfiguration As RegionConfiguration";
        }
      }
      else
      {
        // No CardflowView3D: plain theme without extra code
        replacementsDictionary[ c_sBaseTheme ] = c_sThemeTypeName;
        // Set to empty strings so the tokens are replaced by nothing instead of being left in the
        // generated class.
        replacementsDictionary[ c_sAdditionalImports ] = "";
        replacementsDictionary[ c_sCodeBody ] = "";
      }

      // The attributes and resource lines are empty strings when no view was chosen in the dialog.
      replacementsDictionary[ c_sThemeAttributes ] = themeAttributes;
      replacementsDictionary[ c_sGenericResource ] = genericResource;
      // Always set, in both modes, from the final theme name and language.
      replacementsDictionary[ c_sIncludeThemeClass ] = GetIncludeThemeClass( m_sThemeName, m_projectType );
      // Only project templates receive $IncludeItems$ and $Views3DReference$; in item mode these
      // keys are not written by the wizard.
      if( !m_bItemMode )
      {
        replacementsDictionary[ c_sIncludeItems ] = includeItems;
        replacementsDictionary[ c_sViews3DReference ] = views3DReference;
      }
    }

    /// <summary>
    /// Called for each template file after RunStarted. In project mode every file is added; in item
    /// mode the answer comes from the view flags stored during RunStarted.
    /// </summary>
    bool IWizard.ShouldAddProjectItem( string filePath )
    {
      // If we are not in item mode, then all files in the zip file should be added to the original project
      if( !m_bItemMode )
        return true;

      return ShouldIncludeItem( filePath );
    }
    #endregion
  }
}
