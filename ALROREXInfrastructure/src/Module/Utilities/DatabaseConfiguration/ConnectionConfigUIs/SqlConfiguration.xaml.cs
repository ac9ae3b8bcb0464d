/*
 * Code-behind for a WPF user control that holds SQL Server connection settings. Its only added
 * member is the AuthenticationType dependency property, which XAML can bind and style.
 */
using System.Windows;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration.ConnectionConfigUIs
{
    /// <summary>
    /// Interaction logic for SqlConfiguration.xaml
    /// </summary>
    public partial class SqlConfiguration : UserControl
    {
        /// <summary>
        /// Registered with Window as its default, so a control with no binding starts on Window.
        /// </summary>
        public static readonly DependencyProperty AuthenticationTypeProperty = DependencyProperty.Register(
            "AuthenticationType",
            typeof(AuthenticationTypeEnum),
            typeof(SqlConfiguration),
            new UIPropertyMetadata(AuthenticationTypeEnum.Window));

        public SqlConfiguration()
        {
            InitializeComponent();
        }

        public AuthenticationTypeEnum AuthenticationType
        {
            get
            {
                return (AuthenticationTypeEnum)GetValue(AuthenticationTypeProperty);
            }
            set
            {
                SetValue(AuthenticationTypeProperty, value);
            }
        }
    }
}
