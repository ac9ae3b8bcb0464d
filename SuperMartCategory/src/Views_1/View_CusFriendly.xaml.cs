/*
 * Manages a list/detail screen for CusFriendly records. On first load it adds required-field
 * checks and builds a generic list/detail controller over the summary list, detail grid and
 * command bar. It then attaches a filter that tests each row against seven filter controls. The
 * controller calls back into the interface methods here to list, fetch, create, insert, update and
 * delete rows through the shared data-context helper, and to report each result. Insert refuses a
 * code that already exists in the info table. The filter panel calls the controller's Refresh, so
 * the controller field must be set before the panel is used.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;


using Utilities.Validation;

using DBMLHelper;

using WelviNix;
using Viewer;
using Utilities;
using SuperMartShared.Utilities;
using XceedGrid;
using BarCodeHelper;
using ExpressionHelper;
using StringAuto;
using System.Data.Linq;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_CusFriendly.xaml
    /// </summary>
    public partial class View_CusFriendly : VMUserControls.VMUserControl, IViewCategory_1<CusFriendly, CusFriendlyInfo>, IViewSelected<CusFriendly>
    {
        /// <summary>
        /// Set on the first Loaded event so the setup below runs only once, since WPF raises Loaded
        /// again whenever the control re-enters the visual tree.
        /// </summary>
        bool bIsload = false;
        Validator validator = new Validator();
        /// <summary>
        /// Kept in a field because the filter panel's action calls its Refresh after load.
        /// </summary>
        ViewCategory_1_2<CusFriendly, CusFriendlyInfo> view;

        public View_CusFriendly()
        {
            this.InitializeComponent();

            // Removing the handler before adding it leaves at most one subscription.
            this.Loaded -= new RoutedEventHandler(View_CusFriendly_Loaded);
            this.Loaded += new RoutedEventHandler(View_CusFriendly_Loaded);
        }

        #region IViewCategory_1<CusFriendly,CusFriendlyInfo> Members

        public bool IsReadOnly
        {
            // The chained assignment gives the detail grid and the command bar the same
            // visibility: true collapses both and false shows both.
            set { Grid_Detail.Visibility = this.Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }
		#endregion


        void View_CusFriendly_Loaded(object sender, RoutedEventArgs e)
        {
            if (bIsload)
                return;
            bIsload = true;

            // Toàn bộ mã View_Load vào đây
            {
                SetupValidator();

                // Builds the controller keyed by CusFriendlyId with an empty locker array, and
                // sets UI_FirstControl to the code filter box.
                view = new ViewCategory_1_2<CusFriendly, CusFriendlyInfo>(this
                , this
                , this.ListView_Sumary
                , this.Grid_Detail
                , this.Command_Category_View
                , s => s.CusFriendlyId
                , new Assergs.Windows.Controls.ControlLocker[0]
                )

                { UI_FirstControl = FilterControl_CusFriendlyCode };


                view.FilterCondition = entityInfo =>
                {
                    // A null row passes the filter instead of being hidden.
                    if (entityInfo == null)
                        return true;
                    // A row is shown only when all seven filter controls accept its fields, and
                    // the first control that rejects one ends the check.
                    return
                        FilterControl_CusFriendlyCode.IsTheSame(entityInfo.CusFriendlyCode)
                        && FilterControl_CusFriendlyName.IsTheSame(entityInfo.CusFriendlyName)
                        && FilterControl_Birthday.IsTheSame(entityInfo.Birthday)
                        && FilterControl_Identity.IsTheSame(entityInfo.IdentityCard)
                        && FilterControl_Phone.IsTheSame(entityInfo.Phone)
                        && FilterControl_Email.IsTheSame(entityInfo.Email)
                        && FilterControl_Note.IsTheSame(entityInfo.Note);

                };



                // Hands the panel the controller's Refresh, which relies on view having been
                // assigned just above.
                this.FilterPanel_Main.ActionFilter = view.Refresh;

                // On a client configuration the command bar is hidden after the controller has
                // been built.
                if (Config.Instance.IsClient)
                {
                    this.Command_Category_View.Visibility = Visibility.Collapsed;
                }
            }
        }

        void SetupValidator()
        {
            // Code, name and identity card must all be filled before Condition_Apply lets a save
            // through.
            validator.AddRequiredValidator(this.TextBox_CusFriendlyCode
                                        , this.TextBox_CusFriendlyName
                                        , this.TextBox_Identity);
        }

        #region IViewCategory_1<CusFriendly,CusFriendlyInfo> Members

        public bool Condition_Apply(CusFriendlyInfo data)
        {
            // Ignores data and answers from the validator's current state of the three text boxes.
            return validator.IsValid;
        }
        public bool Condition_Delete(CusFriendlyInfo data)
        {
            return true;
        }
        public bool Condition_Edit(CusFriendlyInfo data)
        {
            return true;
        }
        /// <summary>
        /// Returns null when the user declines the prompt, which keeps that case apart from a false
        /// delete result.
        /// </summary>
        public bool? FuntionData_DeleteData(CusFriendly data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Nhà cung cấp", data.CusFriendlyName))
                return null;

            return DataContextHelper.DeleteGenericEntity<CusFriendly>(b => b.CusFriendlyId == data.CusFriendlyId);
        }
        public long? FuntionData_InsertData(CusFriendly data)
        {
            // The duplicate check reads the code from the text box, not from data. If ABC is
            // already stored and ABC is entered, the message is shown and null is returned without
            // inserting.
            string sCusFriendlyCode = this.TextBox_CusFriendlyCode.Text;
            bool bIsAnyBarcode = DataContextHelper.ExecExpression<WelviNixDataContext, bool>(
                            (dc) => dc.CusFriendlyInfos.Any(b => b.CusFriendlyCode == sCusFriendlyCode));

            if (bIsAnyBarcode)
            {
                MessageBoxHelper.ShowMessageBox("Mã này đã tồn tại");
                return null;
            }

            // On success the id is read from data after the insert and cast to int before it
            // widens to long?. A failed insert gives null.
            return (DataContextHelper.InsertGenericEntity<CusFriendly>(data)
                        ? (int)data.CusFriendlyId : (int?)null);
        }
        public long? FuntionData_UpdateData(CusFriendly data)
        {
            // Gives the same id-or-null result as insert, with no duplicate-code check.
            return ( DataContextHelper.UpdateGenericEntity<CusFriendly>(data) ? (int)data.CusFriendlyId : (int?)null );
        }
        public CusFriendly Funtion_GetData(CusFriendlyInfo info)
        {
            return DataContextHelper.GetGenericEntity<CusFriendly>(
                b => b.CusFriendlyId == info.CusFriendlyId);
        }
        public CusFriendlyInfo Funtion_GetDataInfo(CusFriendly data)
        {
            return DataContextHelper.GetGenericEntity<CusFriendlyInfo>(
                     b => b.CusFriendlyId == data.CusFriendlyId);
        }
        public CusFriendlyInfo[] Funtion_GetDataInfos()
        {
            // Rows come back ordered by code.
            return DataContextHelper.GetGenericEntities<CusFriendlyInfo>().OrderBy(s => s.CusFriendlyCode).ToArray();
        }
        public CusFriendly Funtion_GetNewData()
        {
            // Text fields start as empty strings rather than null, and Birthday takes the date
            // picker's value or today when no date is picked. The code comes from
            // StringAutoHelper, based on the existing CusFriendlyInfo codes.
            return new CusFriendly()
            {
                CusFriendlyCode = StringAuto.StringAutoHelper.GetNewCode<CusFriendlyInfo>(s => s.CusFriendlyCode, null, 5)
                , Note = string.Empty
                , Address = string.Empty
				, Email = string.Empty
				, Phone = string.Empty
                , IdentityCard = string.Empty
                , Birthday = datePicker_Birthday.SelectedDate ?? System.DateTime.Today
                , CusFriendlyName = string.Empty
            };
        }
        public void ShowResult_DeleteData(CusFriendly data, bool result)
        {
            ViewManager.ShowResult_Delete("Nhà cung cấp", data.CusFriendlyName, result);
        }
        public void ShowResult_InsertData(CusFriendly data, bool result)
        {
            ViewManager.ShowResult_Insert("Nhà cung cấp", data.CusFriendlyName, result);
        }
        public void ShowResult_UpdateData(CusFriendly data, bool result)
        {
            ViewManager.ShowResult_Update("Nhà cung cấp", data.CusFriendlyName, result);
        }
        #endregion

        #region IViewSelected<CusFriendly> Members
        CusFriendly _LastSelectedEntity;
        public CusFriendly LastSelectedEntity
        {
            get
            {
                // The entity is built from the selected list row on every read, so it follows the
                // current row. Only Id, Code and Name are copied.
                if (_LastSelectedEntity == null)
                {
                    // The as cast yields null when nothing is selected or the row has another
                    // type; in that case the backing field's value is returned.
                    CusFriendlyInfo info = this.ListView_Sumary.SelectedItem as CusFriendlyInfo;
                    if (info != null)
                        return new CusFriendly()
                        {
                            CusFriendlyId = info.CusFriendlyId
                            , CusFriendlyCode = info.CusFriendlyCode
                            , CusFriendlyName = info.CusFriendlyName
                        };
                }
                return _LastSelectedEntity;
            }
            private set
            {
                _LastSelectedEntity = value;
            }
        }

        #endregion
    }
}
