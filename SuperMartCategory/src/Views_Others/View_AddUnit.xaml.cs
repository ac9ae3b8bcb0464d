/*
 * Implements a popup for adding one unit. On first load it binds a new Unit with an empty name to
 * the detail grid and wires the Add and Exit buttons. Add rejects an empty name or one already
 * found in UnitInfos; otherwise it inserts the unit, and on success it reports true through
 * ActionWhenClose and closes. Exit reports false and closes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DBMLHelper;
using Assergs.Windows;
using Viewer;
using WelviNix;
using VMUserControls;
using SuperMartConfig;
using Utilities.Validation;
using Utilities;
using Utilities.Converters;
using SuperMartShared;

namespace SuperMartCategory.Views_Others
{
    /// <summary>
    /// Interaction logic for View_AddUnit.xaml
    /// </summary>
    public partial class View_AddUnit : VMUserControl, IView
    {
        /// <summary>
        /// Must be assigned before either button is clicked, because both handlers invoke it
        /// directly. It receives true after a save and false on exit.
        /// </summary>
        public Action<bool> ActionWhenClose;
        public View_AddUnit()
        {
            this.InitializeComponent();

            // Insert code required on object creation below this point.
            this.Loaded -= new RoutedEventHandler(View_AddUnit_Loaded);
            this.Loaded += new RoutedEventHandler(View_AddUnit_Loaded);
        }
        bool Isload = false;
        #region Form Event Handlers
#pragma warning disable 109   // Disable "new" keyword not required warning
        private void View_AddUnit_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload) return;
            Isload = true;

            // Starting with an empty name, rather than null, gives the binding and the emptiness
            // check a known starting value.
            CurrentUnit = new Unit() { UnitName = string.Empty };

            // Detach-then-attach keeps each button from getting the handler twice.
            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += Button_Exit_Click;

            Button_Add.Click -= Button_Add_Click;
            Button_Add.Click+=Button_Add_Click;

            TextBox_Unit.Focus();
        }
        /// <summary>
        /// Reads and writes the grid's DataContext, so the name edited through binding is what Add
        /// reads back.
        /// </summary>
        private Unit CurrentUnit
        {
            get
            {
                return (Unit)Grid_Detail.DataContext;
            }
            set
            {
                Grid_Detail.DataContext = value;
            }
        }           
        
      

        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            Unit u = CurrentUnit;
            string sUnitName = u.UnitName;
            // This check runs before the database query, so blank names never reach it. A
            // whitespace-only name is not empty and passes.
            if (String.IsNullOrEmpty(u.UnitName))
            {
                MessageBoxHelper.ShowMessageBox("Bạn phải nhập đơn vị tính");
                TextBox_Unit.Focus();
            }
            else if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.UnitInfos.Any(b => b.UnitName == sUnitName)))
            {
                MessageBoxHelper.ShowMessageBox("Đơn vị tính đã tồn tại");
                TextBox_Unit.Focus();
            }
            else
            {
                // If the insert fails, no message is shown here and the popup stays open.
                if (DataContextHelper.InsertGenericEntity(u))
                {
                    ActionWhenClose.Invoke(true);
                    ViewManager.ClosePopup(this);
                }
            }
            #endregion

        }
        private void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ActionWhenClose.Invoke(false);
            ViewManager.ClosePopup(this);
        }
    }
}
