/*
 * Fills the detail-sale and wholesale discount-type combo boxes from one shared four-entry list
 * the first time the control is loaded. It then calls the step that loads customer sale
 * configurations.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using WelviNix;
using Utilities.Converters;
using Viewer;
using PagingFilter.Filter;
using ThreadHelper;

namespace SuperMartCategory.View_Others
{
    /// <summary>
    /// Interaction logic for View_SearchCustomerConfig4Sale.xaml
    /// </summary>
    public partial class View_SearchCustomerConfig4Sale : UserControl, IView
    {
        public View_SearchCustomerConfig4Sale()
        {
            InitializeComponent();

            // Removing before adding keeps the handler from being attached twice. Removing a
            // handler that was never attached does nothing.
            this.Loaded -= new RoutedEventHandler(View_SearchCustomerConfig4Sale_Loaded);
            this.Loaded += new RoutedEventHandler(View_SearchCustomerConfig4Sale_Loaded);
        }

        /// <summary>
        /// WPF raises Loaded again each time the control re-enters the visual tree, so this flag
        /// limits setup to the first time.
        /// </summary>
        bool IsLoad = false;

        List<CustomerConfig4SaleInfo> listCustomerConfig4Sale = new List<CustomerConfig4SaleInfo>();

        void View_SearchCustomerConfig4Sale_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsLoad) return;
            IsLoad = true;

            LoadData4ComboBox();

            LoadCustomerConfig4Sale();
        }

        private void LoadCustomerConfig4Sale() 
        {
        }

        private void LoadData4ComboBox()
        {
            #region Combobox CCY
            // Ids 1 to 4 are the values the items carry. Both combo boxes get the same list
            // instance, so they offer the same choices in the same order.
            List<DiscountType> discountType = new List<DiscountType>();
            discountType.Add(new DiscountType() { Id = 1, Name = "Giảm theo %" });
            discountType.Add(new DiscountType() { Id = 2, Name = "Giảm theo tiền" });
            discountType.Add(new DiscountType() { Id = 3, Name = "Giảm theo giá trị nhỏ hơn" });
            discountType.Add(new DiscountType() { Id = 4, Name = "Giảm theo giá trị lớn hơn" });
            
            ComboBox_DetailSaleDiscountType.ItemsSource = discountType;
            ComboBox_WholeSaleDiscountType.ItemsSource = discountType;
            #endregion
        }
    }
}
