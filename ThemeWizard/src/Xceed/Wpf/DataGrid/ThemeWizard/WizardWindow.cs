/*
 * A dialog that collects a theme name and the views it should include. All four view flags start
 * out true and the name starts empty. Each public property raises PropertyChanged only when its
 * value actually changes. Text edits and check box changes recompute whether OK is enabled. The OK
 * click first rewrites the text box into an identifier-like name, then sets DialogResult to true
 * and closes the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Windows.Markup;

namespace Xceed.Wpf.DataGrid.ThemeWizard
{
  public partial class WizardWindow : Window, INotifyPropertyChanged
  {
    private string m_themeName = string.Empty;
    private bool m_shouldIncludeTableView = true;
    private bool m_shouldIncludeCardView = true;
    private bool m_shouldIncludeCompactCardView = true;
    private bool m_shouldIncludeCardflowView3D = true;

    public event PropertyChangedEventHandler PropertyChanged;

    public WizardWindow()
      : base()
    {
      InitializeComponent();
    }

    #region ThemeName Public Property

    public string ThemeName
    {
      get
      {
        return m_themeName;
      }
      set
      {
        // Returning early on an equal value means that assigning the current value raises no
        // PropertyChanged notification.
        if (value == m_themeName)
          return;

        m_themeName = value;
        this.OnPropertyChanged( new PropertyChangedEventArgs( "ThemeName" ) );
      }
    }

    #endregion ThemeName Public Property

    #region ShouldIncludeTableView Public Property

    public bool ShouldIncludeTableView
    {
      get
      {
        return m_shouldIncludeTableView;
      }
      set
      {
        if( value == m_shouldIncludeTableView )
          return;

        m_shouldIncludeTableView = value;
        this.OnPropertyChanged( new PropertyChangedEventArgs( "ShouldIncludeTableView" ) );
      }
    }

    #endregion ShouldIncludeTableView Public Property

    #region ShouldIncludeCardView Public Property

    public bool ShouldIncludeCardView
    {
      get
      {
        return m_shouldIncludeCardView;
      }
      set
      {
        if( value == m_shouldIncludeCardView )
          return;

        m_shouldIncludeCardView = value;
        this.OnPropertyChanged( new PropertyChangedEventArgs( "ShouldIncludeCardView" ) );
      }
    }

    #endregion ShouldIncludeCardView Public Property

    #region ShouldIncludeCompactCardView Public Property

    public bool ShouldIncludeCompactCardView
    {
      get
      {
        return m_shouldIncludeCompactCardView;
      }
      set
      {
        if( value == m_shouldIncludeCompactCardView )
          return;

        m_shouldIncludeCompactCardView = value;
        this.OnPropertyChanged( new PropertyChangedEventArgs( "ShouldIncludeCompactCardView" ) );
      }
    }

    #endregion ShouldIncludeCompactCardView Public Property

    #region ShouldIncludeCardflowView3D Public Property

    public bool ShouldIncludeCardflowView3D
    {
      get
      {
        return m_shouldIncludeCardflowView3D;
      }
      set
      {
        if( value == m_shouldIncludeCardflowView3D )
          return;

        m_shouldIncludeCardflowView3D = value;
        this.OnPropertyChanged( new PropertyChangedEventArgs( "ShouldIncludeCardflowView3D" ) );
      }
    }

    #endregion ShouldIncludeCardflowView3D Public Property

    protected virtual void OnPropertyChanged( PropertyChangedEventArgs e )
    {
      // The delegate is copied to a local before the null check, so a handler removed between the
      // check and the call cannot leave a null to invoke.
      PropertyChangedEventHandler handler = PropertyChanged;
      if( handler != null )
      {
        handler( this, e );
      }
    }

    private void HandleThemeNameTextChanged( object sender, TextChangedEventArgs e )
    {
      this.UpdateOkButtonIsEnabled();
    }

    private void HandleViewCheckChanged( object sender, RoutedEventArgs e )
    {
      this.UpdateOkButtonIsEnabled();
    }

    private void HandleOkButtonClick( object sender, RoutedEventArgs e )
    {
      // The name is rewritten before the dialog closes, so a caller that reads the text box
      // afterwards sees the sanitized form.
      this.FixThemeName();

      this.DialogResult = true;
      this.Close();
    }

    private void UpdateOkButtonIsEnabled()
    {
      // These handlers can fire while the XAML is still loading, before the named controls are
      // assigned; skipping until initialization completes avoids touching them early.
      if( !this.IsInitialized )
        return;

      string name = this.txtThemeName.Text.Trim();

      // OK needs a trimmed name that is non-empty and has no invalid file name characters, plus at
      // least one checked view. IsChecked is nullable, so "== true" counts an indeterminate box as
      // unchecked. For example, "My Theme" passes because a space is a valid file name character.
      this.butOk.IsEnabled = ( ( name.Length > 0 )
        && ( name.IndexOfAny( System.IO.Path.GetInvalidFileNameChars() ) == -1 ) )
        && ( ( this.chkTableView.IsChecked == true )
          || ( this.chkCardView.IsChecked == true )
          || ( this.chkCompactCardView.IsChecked == true )
          || ( this.chkCardflowView3D.IsChecked == true ) );
    }

    /// <summary>
    /// Characters are replaced rather than removed, so the result keeps the trimmed length. For
    /// example, " 3d-Look " trims to "3d-Look" and becomes "_d_Look": the leading digit fails the
    /// letter test, and the hyphen fails the letter-or-digit test.
    /// </summary>
    private void FixThemeName()
    {
      string originalName = this.txtThemeName.Text.Trim();

      // Only keep letters, digits and underscores,
      // and make sure that the first char is a letter or an underscore.
      StringBuilder builder = new StringBuilder( originalName.Length );

      for( int i = 0; i < originalName.Length; i++ )
      {
        char c = originalName[ i ];

        if( i == 0 )
        {
          if( !char.IsLetter( c ) )
          {
            c = '_';
          }
        }
        else if( !char.IsLetterOrDigit( c ) )
        {
          c = '_';
        }

        builder.Append( c );
      }

      this.txtThemeName.Text = builder.ToString();
    }
  }
}
