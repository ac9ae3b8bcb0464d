/*
 * Implements the company category screen. On first load it registers required-field validation and
 * builds a ViewCategory_1 from the summary list, the detail grid, the command bar and this object,
 * which implements IViewCategory_1 for Company and CompanyInfo. The interface methods read and
 * write Company rows through DataContextHelper. Apply needs the validator to pass, and delete asks
 * the user first. Insert refuses a company code that already exists, and a successful update
 * replaces the shared current company. The logo button loads an image file into the Logo of the
 * Company bound to the detail grid.
 */
using Assergs.Windows;
using DBMLHelper;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SuperMartConfig;
using WelviNix;
using Utilities;
using Utilities.Converters;
using Utilities.Validation;
using VMUserControls;
using Viewer;
using SuperMartShared;

namespace SuperMartCategory.Views_1
{
    /// <summary>
    /// Interaction logic for View_Company.xaml
    /// </summary>
    public partial class View_Company : VMUserControl, IViewCategory_1<Company, CompanyInfo>
    {
        public View_Company()
        {
            this.InitializeComponent();

            // Insert code required on object creation below this point.
            this.Loaded -= new RoutedEventHandler(View_Company_Loaded);
            this.Loaded += new RoutedEventHandler(View_Company_Loaded);
        }

        /// <summary>
        /// Write-only. True collapses both the detail grid and the command bar, and false shows
        /// them. The chained assignment gives both the same value.
        /// </summary>
        public bool IsReadOnly
        {
            set
            {
                Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Loaded fires each time the control re-enters the visual tree. This flag limits the setup
        /// to the first time.
        /// </summary>
        bool Isload = false;
        #region Form Event Handlers
#pragma warning disable 109   // Disable "new" keyword not required warning
        private void View_Company_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload) return;
            Isload = true;

            SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this, () =>
            {
                #region Setup Validator
                SetupValidator();
                #endregion


                // The last argument selects CompanyId as the key of a Company.
                var viewCategory = new ViewCategory_1<Company, CompanyInfo>(
                    this, this, ListView_Sumary, Grid_Detail, Command_Category_View,
                    c => c.CompanyId);

                viewCategory.UI_FirstControl = TextBox_CompanyName;

                // In client configuration the command bar is collapsed after setup, whatever
                // IsReadOnly last set.
                if (Config.Instance.IsClient)
                    Command_Category_View.Visibility = System.Windows.Visibility.Collapsed;
            });
        }


        #region Validation
        /// <summary>
        /// One validator instance is filled by SetupValidator during load and read by
        /// Condition_Apply. Apply is meaningful only after load has registered the three required
        /// text boxes.
        /// </summary>
        private Validator validator = new Validator();
        private void SetupValidator()
        {
            validator.AddRequiredValidator(
                    TextBox_CompanyCode,
                    TextBox_CompanyName,
                    TextBox_Address
                    );
        }
        #endregion



#pragma warning restore 109
        #endregion

        #region Implementation IViewCategory
        /// <summary>
        /// The data argument is not inspected. Apply depends only on the code, name and address
        /// boxes passing the required check.
        /// </summary>
        public bool Condition_Apply(CompanyInfo data)
        {
            return validator.IsValid;
        }

        public bool Condition_Delete(CompanyInfo data)
        {
            return true;
        }

        public bool Condition_Edit(CompanyInfo data)
        {
            return true;
        }

        /// <summary>
        /// Returns null when the user declines the confirmation, which is distinct from false
        /// returned by a failed delete. The delete matches rows by CompanyId.
        /// </summary>
        public bool? FuntionData_DeleteData(Company data)
        {
            if (!MessageBoxHelper.QuesionWhenDelete("Công ty", data.CompanyName))
                return null;
            return DataContextHelper.DeleteGenericEntity<Company>(b => b.CompanyId == data.CompanyId);
        }

        public long? FuntionData_InsertData(Company data)
        {
            // The code is read from the text box, not from data.CompanyCode, and copied to a local
            // for the query lambda.
            string sCompanyCode = TextBox_CompanyCode.Text;
            var bExistCode = DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.CompanyInfos.Any(b => b.CompanyCode == sCompanyCode));
            // A duplicate code shows a message and returns null without inserting anything.
            if (bExistCode)
            {
                MessageBoxHelper.ShowMessageBox("Code is existed");
                return null;
            }
            // On success the CompanyId read from data is returned, widened through int? to long?.
            // On failure the result is null.
            return DataContextHelper.InsertGenericEntity<Company>(data) ? (int?)data.CompanyId : null;
        }

        public long? FuntionData_UpdateData(Company data)
        {
            if (DataContextHelper.UpdateGenericEntity<Company>(data))
            {
                // After a successful update, CurrentCompany becomes the first CompanyInfo row,
                // which need not be the updated one. It is null if the table returns no rows.
                SuperMartShared.SharedData.SharedData.CurrentCompany = DataContextHelper.GetGenericEntities<CompanyInfo>().FirstOrDefault();
                return data.CompanyId;
            }
            else
                return null;
        }

        public Company Funtion_GetData(CompanyInfo info)
        {
            // Debug.Assert only runs in Debug builds. Release builds go straight to the lookup.
            System.Diagnostics.Debug.Assert(info != null);
            return DataContextHelper.GetGenericEntity<Company>(b => b.CompanyId == info.CompanyId);
        }

        public CompanyInfo Funtion_GetDataInfo(Company data)
        {
            System.Diagnostics.Debug.Assert(data != null);
            return DataContextHelper.GetGenericEntity<CompanyInfo>(b => b.CompanyId == data.CompanyId);
        }


        public CompanyInfo[] Funtion_GetDataInfos()
        {
            return DataContextHelper.GetGenericEntities<CompanyInfo>();
        }

        public Company Funtion_GetNewData()
        {
            // The new code comes from StringAutoHelper with 2 as its last argument. The optional
            // text fields start as empty strings rather than null.
            var data = new Company()
            {
                CompanyCode = StringAuto.StringAutoHelper.GetNewCode<Company>(m => m.CompanyCode, null, 2),
                Note = String.Empty,
                TaxCode = String.Empty,
                Account = String.Empty,
                Phone = String.Empty,
                Bank = String.Empty,
                Fax = String.Empty,
            };
            // A zero-length Binary gives a new company a non-null Logo before any image is chosen.
            data.Logo = new System.Data.Linq.Binary(new byte[0]);
            return data;
        }

        private byte[] StreamToByte(System.IO.Stream stream)
        {
            int length = System.Convert.ToInt32(stream.Length);
            byte[] buffer = new byte[length];
            stream.Read(buffer, 0, length);
            stream.Close();
            return buffer;
        }

        public void ShowResult_DeleteData(Company data, bool result)
        {
            // The three ShowResult methods pass the entity label "Company", the company name and
            // the result flag to ViewManager.
            ViewManager.ShowResult_Delete("Company", data.CompanyName, result);
        }

        public void ShowResult_InsertData(Company data, bool result)
        {
            ViewManager.ShowResult_Insert("Company", data.CompanyName, result);
        }

        public void ShowResult_UpdateData(Company data, bool result)
        {
            ViewManager.ShowResult_Update("Company", data.CompanyName, result);
        }

        private void Button_AddImage_Click(object sender, RoutedEventArgs e)
        {
            // Uses the Windows Forms file dialog from WPF. RestoreDirectory puts the process's
            // current directory back after the dialog closes.
            System.Windows.Forms.OpenFileDialog thisDialog = new System.Windows.Forms.OpenFileDialog();
            thisDialog.Filter = "Supported Images|*.bmp;*.gif;*.ico;*.jpg;*.png;*.wdp;*.tiff";
            thisDialog.FilterIndex = 1;
            thisDialog.RestoreDirectory = true;

            if (thisDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The detail grid's DataContext is the Company being edited. If it is null, the
                // handler returns without changes in Release builds.
                Company currentCompany = (Company)Grid_Detail.DataContext;
                System.Diagnostics.Debug.Assert(currentCompany != null);
                if (currentCompany == null)
                {
                    return;
                }
                try
                {
                    // The file is loaded through System.Drawing and converted to a Binary. An
                    // unreadable file, an unsupported format or a failed cast shows the exception
                    // message, and Logo keeps its old value.
                    currentCompany.Logo = (System.Data.Linq.Binary)BinaryToImageConverter.ImageToBitmapImage(System.Drawing.Image.FromFile(thisDialog.FileName));
                }
                catch (Exception Ex)
                {
                    System.Windows.MessageBox.Show(Ex.Message);
                }
            }
        }
        #endregion
    }
}
