/*
 * A popup control that applies one set of sale discount values to every customer in the array
 * given to the constructor. On the first Loaded event it fills both discount-type combo boxes,
 * binds the agree and cancel buttons, and then seeds a default config as the grid's data context.
 * Agreeing walks the array. A customer that already has a config row is overwritten only after a
 * yes/no prompt. A customer without one gets a new row copied from the edited config. The popup
 * closes after the whole array has been processed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using WelviNix;
using DBMLHelper;
using ExpressionHelper;
using Utilities.CommandBinding;
using Viewer;

namespace SuperMartCategory.View_Others
{
    /// <summary>
    /// Interaction logic for View_CustomerConfig2Sale.xaml
    /// </summary>
    public partial class View_CustomerConfig2Sale : UserControl, IView
    {
        /// <summary>
        /// Guards the Loaded handler so the setup runs once, even if Loaded is raised again when
        /// the control is re-attached to the visual tree.
        /// </summary>
        private bool IsLoad = false;

        /// <summary>
        /// Each SupplierId is used as the CustomerId of a config row. The CanExecute check and the
        /// save loop read .Length and iterate directly, so a null array throws.
        /// </summary>
        private SupplierInfo[] listSupplier2AddConfigDiscount = null;

        /// <summary>
        /// The edited config is held as the grid's DataContext so the grid's bindings read and
        /// write it. The getter returns null until Loaded assigns it.
        /// </summary>
        private CustomerConfig4Sale Current_CustomerConfig4Sale
        {
            get { return (CustomerConfig4Sale)Gird_CustomerConfig4Sale.DataContext; }
            set { Gird_CustomerConfig4Sale.DataContext = value; }
        }
        private DiscountType Current_DiscountType4Sale
        {
            get { return (DiscountType)ComboBox_DetailSaleDiscountType.SelectedItem; }
        }
        private DiscountType Current_DiscountType4WholeSale
        {
            get { return (DiscountType)ComboBox_WholeSaleDiscountType.SelectedItem; }
        }
        public View_CustomerConfig2Sale(SupplierInfo[] listSupplier)
        {
            InitializeComponent();

            listSupplier2AddConfigDiscount = listSupplier;

            // Removing before adding keeps exactly one subscription.
            this.Loaded -= View_CustomerConfig2Sale_Loaded;
            this.Loaded += View_CustomerConfig2Sale_Loaded;
        }

        void View_CustomerConfig2Sale_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsLoad) return;
            IsLoad = true;

            LoadData4ComboBox();

            this.CommandBinding();

            // Starts with zero amounts and type id 1, the first entry of the combo list, for both
            // detail and whole sale.
            this.Current_CustomerConfig4Sale = new CustomerConfig4Sale()
            {   
                 DetailSaleDiscountMoney = 0,   
                 DetailSaleDiscountPercent = 0,   
                 DetailSaleDiscountType = 1,   
                 WholeSaleDiscountMoney = 0,   
                 WholeSaleDiscountPercent = 0,   
                 WholeSaleDiscountType = 1

            };
        }

        private void CommandBinding()
        {
            // Agree runs AddCustomerConfig4Sale. Its condition is true only when a config is set
            // and at least one customer was passed in.
            CommandBindingHelper.AssignCondition(this, Button_Agree,
                (s, e) => { AddCustomerConfig4Sale(); },
                (s, e) => { CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_CustomerConfig4Sale != null && listSupplier2AddConfigDiscount.Length > 0); });

            Button_Cancel.Click -= Button_Cancel_Click;
            Button_Cancel.Click += Button_Cancel_Click;

        }

        private void AddCustomerConfig4Sale()
        {
            foreach (var sup in listSupplier2AddConfigDiscount)
            {
                // Queries the database once per customer to decide between update and insert.
                if (DataContextHelper.ExecExpression<WelviNixDataContext, bool>(dc => dc.CustomerConfig4SaleInfos.Any(s => s.CustomerId == sup.SupplierId)))
                {
                    // Answering No skips only this customer. The loop continues and the popup
                    // still closes at the end.
                    if (MessageBox.Show("Khách hàng này đã được định nghĩa chiết khấu doanh thu. Bạn có muốn chỉnh sửa lại thông tin không?", "Chú ý", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        // Copying the six discount fields one by one keeps the row's own id and
                        // CustomerId unchanged.
                        var cus_update = DataContextHelper.GetGenericEntity<CustomerConfig4Sale>(c => c.CustomerId == sup.SupplierId);

                        cus_update.DetailSaleDiscountMoney = Current_CustomerConfig4Sale.DetailSaleDiscountMoney;
                        cus_update.DetailSaleDiscountPercent = Current_CustomerConfig4Sale.DetailSaleDiscountPercent;
                        cus_update.DetailSaleDiscountType = Current_CustomerConfig4Sale.DetailSaleDiscountType;

                        cus_update.WholeSaleDiscountMoney = Current_CustomerConfig4Sale.WholeSaleDiscountMoney;
                        cus_update.WholeSaleDiscountPercent = Current_CustomerConfig4Sale.WholeSaleDiscountPercent;
                        cus_update.WholeSaleDiscountType = Current_CustomerConfig4Sale.WholeSaleDiscountType;

                        DataContextHelper.UpdateGenericEntity<CustomerConfig4Sale>(cus_update, true, c => c.CustomerConfig4SaleId == cus_update.CustomerConfig4SaleId);
                    }
                }
                else
                {
                    // For example, two customers without configs produce two inserts with
                    // identical discount values. Only the CustomerId set after the copy differs.
                    var CustomerConfig4Sale = new CustomerConfig4Sale();

                    CloneHelper.CloneHelper.CopyDBMLEntityFields(this.Current_CustomerConfig4Sale, CustomerConfig4Sale);

                    CustomerConfig4Sale.CustomerId = sup.SupplierId;

                    DBMLHelper.DataContextHelper.InsertGenericEntity(CustomerConfig4Sale);
                }
            }

            // Closes whatever the insert or update calls returned.
            ViewManager.ClosePopup(this);
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            ViewManager.ClosePopup(this);
        }

        private void LoadData4ComboBox()
        {
            // Four fixed types with ids 1 to 4. Both combos share this same list instance.
            var listSource = new List<DiscountType>();

            listSource.Add(new DiscountType() { Id = 1, Name = "Giảm theo %" });
            listSource.Add(new DiscountType() { Id = 2, Name = "Giảm theo tiền" });
            listSource.Add(new DiscountType() { Id = 3, Name = "Giảm theo giá trị nhỏ hơn" });
            listSource.Add(new DiscountType() { Id = 4, Name = "Giảm theo giá trị lớn hơn" });

            ComboBox_DetailSaleDiscountType.ItemsSource = listSource;
            ComboBox_WholeSaleDiscountType.ItemsSource = listSource;

        }
    }
}
