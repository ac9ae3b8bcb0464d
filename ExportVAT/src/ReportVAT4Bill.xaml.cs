/*
 * Shows VAT bills in a master grid and the selected bill's detail lines in a second grid. On first
 * load it sets the date filter to the current time and wires up the filter panel: clearing resets
 * the date range to today, and applying the filter runs LoadDataBill4VAT. That method turns the
 * panel's filter into an expression, queries VATBill rows with their details prefetched, and binds
 * them to the master grid. Selecting a bill then binds its loaded details to the detail grid.
 */
using PagingFilter.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DBMLHelper;
using ExportVAT.DataBases;
using DBMLHelper.Linq2SQL;
using Xceed.Wpf.DataGrid;
using Shared;
using ThreadHelper;
using Viewer;
using System.Windows.Documents.Serialization;
using Assergs.Windows.Controls;
using Assergs.Windows;
using System.Linq.Expressions;
using WelviNix;
namespace ExportVAT
{
    /// <summary>
    /// Interaction logic for ReportVAT4Bill.xaml
    /// </summary>
    public partial class ReportVAT4Bill : UserControl, IView
    {
        /// <summary>
        /// WPF can raise Loaded again when the control re-enters the visual tree, and this flag
        /// stops the filter handlers from being attached twice.
        /// </summary>
        private bool Isload = false;
        public ReportVAT4Bill()
        {
            InitializeComponent();
            this.Loaded += ReportVAT4Bill_Loaded;
        }

        void ReportVAT4Bill_Loaded(object sender, RoutedEventArgs e)
        {
            if (Isload)
                return;
            Isload = true;
            Filter_Date.FromValue = DateTime.Now;
            Filter_Date.ToValue = DateTime.Now;
            FilterPanel_Main.FilerClear += (s, e1) => { Filter_Date.FromValue = DateTime.Today; Filter_Date.ToValue = DateTime.Today; };
            FilterPanel_Main.ActionFilter = () =>
            {
                LoadDataBill4VAT();
            };
        }
        void LoadDataBill4VAT()
        {
            var exp = FilterPanel_Main.GetExpressionFilter<VATBill>();
            List<VATBill> lst = DataContextHelper.GetGenericEntitiesWithExp<VATBill>(exp,
                 new PrefetchPaths()
                 .Add<VATBill>(v => v.VATBillDetails)
                    ).ToList();
            // An empty result binds null instead of an empty list, so the grid shows no rows in
            // either case.
            if (lst != null && lst.Count > 0)
                ListView_BillVAT.ItemsSource = lst;
            else
                ListView_BillVAT.ItemsSource = null;
            ListView_BillVAT.Items.Refresh();

        }

        /// <summary>
        /// Returns true only when all six filter controls match the corresponding bill fields.
        /// </summary>
        bool FilterCondition(VATBill v)
        {
            return Filter_Date.IsTheSame(v.EntDate)
            && FilterControl_CompanyName.IsTheSame(v.CompanyName)
            && FilterControl_CusAddress.IsTheSame(v.Address)
            && FilterControl_CusCode.IsTheSame(v.CusCode)
            && FilterControl_CusName.IsTheSame(v.Customer)
            && FilterControl_CusTaxCode.IsTheSame(v.TaxCode);
        }

        private void ListView_BillVAT_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            VATBill selectitem = (VATBill)ListView_BillVAT.SelectedItem;
            // When the selection is cleared, this is null and the detail grid is emptied.
            if (selectitem != null)
            {
                ListView_BillDetailVAT.ItemsSource = selectitem.VATBillDetails;
            }
            else
                ListView_BillDetailVAT.ItemsSource = null;
            ListView_BillDetailVAT.Items.Refresh();
        }

     
       
    }
}
