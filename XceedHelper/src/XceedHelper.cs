/*
 * Holds shared setup for the Xceed WPF grid and controls. The static constructor sets the license
 * keys once and registers a handler that marks the clipboard COMException as handled, so both are
 * done before any member of XceedHelper is first used. The Get methods scan assemblies by
 * reflection for concrete view and theme types and wrap each in a ComboItem that pairs its short
 * name with the Type, ready for binding to a selection list. MyApplyCurrentTheme builds view and
 * theme instances from Type values through Activator.
 */
using Xceed.Wpf.DataGrid.Views;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.DataGrid.ThemePack;
using System.Runtime.InteropServices;
using Xceed.Wpf.Controls;
using ExceptionHelper;
using System.Collections.ObjectModel;
using System;
using System.Windows;
using System.Windows.Threading;
namespace XceedHelper
{
	/// <summary>
	/// Pairs a display string with a value of any type; the values sit in plain fields rather than
	/// dependency properties, so changing them raises no change notification.
	/// </summary>
	public class ComboItem<T>:DependencyObject
	{
		private T m_data;
		private String m_description;
		public ComboItem()
		{
		}
		public ComboItem(String description,T data):this()
		{
			m_description=description;
			m_data=data;
		}
		public T Data
		{
			get
			{
				return m_data;
			}
			set
			{
				m_data=value;
			}
		}
		public String Description
		{
			get
			{
				return m_description;
			}
			set
			{
				m_description=value;
			}
		}
	}
	public static class XceedHelper
	{
		public static bool IsCatchException_COMException_CLIPBRD_E_CANT_OPEN=false;
		/// <summary>
		/// Keeps InitializeLicense from setting the keys more than once, even when it is called
		/// again through its public entry.
		/// </summary>
		private static bool bInitialized=false;
		static XceedHelper()
		{
			InitializeLicense();
			CatchException();
		}
		private static void CatchException()
		{
			ExceptionCatcher.Add(
				(e) =>
			{
				// Only a COMException carrying the clipboard error code is marked handled; every
				// other exception passes on untouched.
				var ex=e.Exception as COMException;
				if(ex!=null)
				{
					if(ex.ErrorCode==-2147221040 )//CLIPBRD_E_CANT_OPEN = 0x800401D0
						e.Handled = true;
				}
			}
			);
		}
		public static void InitializeLicense()
		{
			if (!bInitialized)
			{
				// The flag is set before the try, so a failed key assignment is not retried, and
				// its exception is swallowed.
				bInitialized = true;
				try
				{
					Xceed.Wpf.DataGrid.Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";
					Xceed.Wpf.Controls.Licenser.LicenseKey = "YOUR-XCEED-LICENSE-KEY";
				}
				catch
				{ }
			}
		}
		public static ObservableCollection<ComboItem<Type>> GetAvailableViews()
		{
			var availableViews=new ObservableCollection<ComboItem<Type>>();

			// We scan the assembly to see which views are available.
			foreach(var testedType in typeof (DataGridControl).Assembly.GetExportedTypes())
			{
				// Abstract types are skipped because Activator cannot instantiate them when a
				// selection is applied; Name gives the short type name without its namespace.
				if(typeof (UIViewBase).IsAssignableFrom(testedType) && !testedType.IsAbstract)
				{
					availableViews.Add(new ComboItem<Type>(testedType.Name,testedType));
				}
			}
			return availableViews;
		}
		public static ObservableCollection<ComboItem<Type>> GetAvailableThemes()
		{
			var availableThemes=new ObservableCollection<ComboItem<Type>>();

			// We scan the assembly to see which themes are available.
			foreach (var testedType in typeof(Xceed.Wpf.DataGrid.DataGridControl).Assembly.GetExportedTypes())
			{
				if (typeof(Xceed.Wpf.DataGrid.Views.Theme).IsAssignableFrom(testedType) && !testedType.IsAbstract)
				{
					availableThemes.Add(new ComboItem<Type>(testedType.Name, testedType));
				}
			}
			// We scan the assembly to see which themes are available.
			foreach (var testedType in typeof(Office2007BlueTheme).Assembly.GetExportedTypes())
			{
				if (typeof(Xceed.Wpf.DataGrid.Views.Theme).IsAssignableFrom(testedType) && !testedType.IsAbstract)
				{
					availableThemes.Add(new ComboItem<Type>(testedType.Name, testedType));
				}
			}
			// We scan the assembly to see which themes are available.
			foreach (var testedType in typeof(GlassTheme).Assembly.GetExportedTypes())
			{
				if (typeof(Xceed.Wpf.DataGrid.Views.Theme).IsAssignableFrom(testedType) && !testedType.IsAbstract)
				{
					availableThemes.Add(new ComboItem<Type>(testedType.Name, testedType));
				}
			}
			return availableThemes;
		}
		public static void MyApplyCurrentTheme()
		{
			Type TypeUIView = null;
			Type TypeTheme = null;
			DataGridControl dc=null;
			if (dc != null)
			{
				if ((TypeUIView != null ? Activator.CreateInstance(TypeUIView) : null) != null)
				{
					dc.View = TypeUIView != null ? (UIViewBase)Activator.CreateInstance(TypeUIView) : null;
				}
				var theme = TypeTheme != null ? (Xceed.Wpf.DataGrid.Views.Theme)Activator.CreateInstance(TypeTheme) : null;
				if (theme != null)
				{
					// Any exception raised while applying the theme to the view is swallowed.
					try
					{
						dc.View.SetValue(Xceed.Wpf.DataGrid.Views.ViewBase.ThemeProperty, theme);
					}
					catch
					{ }
				}
			}
		}
	}
}
