/*
 * Builds and shows a printable stock receipt or issue slip for one stock document. When the
 * control loads, LoadData reads that document's detail rows on a background thread and turns them
 * into report rows, either one row per detail or grouped by item. It can also add per-group
 * summary text and pack serial numbers four to a row. It then switches to the UI thread to bind
 * the main report and its serial, header and footer sub-reports. The config flags in
 * VMConfig.IOStockConfigInstane choose the report file, the row layout and the sort order, and the
 * loaiNX code "N" picks one set of labels while any other value picks the other.
 */
using Shared.ControlLocker;
using WelviNix;
using SuperMartShared.DatatCache;
using SuperMartManager.PhieuNX_ManySerialNumber;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SuperMartManager.PhieuNX;
using Data_Header = SuperMartManager.PhieuDat.Data_Header;
using Data_Footer = SuperMartManager.PhieuDat.Data_Footer;
using DBMLHelper;
using System.Linq.Expressions;
using SuperMartShared.SharedData;
using SuperMartShared.Converters;
using Utilities.Converters;
using Viewer;
using VietnameseHelper;
using CloneHelper;
using ThreadHelper;
using Assergs.Windows.Controls;
using SuperMartConfig;

namespace SuperMartManager
{
    public partial class BillIOStock : VMUserControls.VMUserControl, IView
    {

        /// <summary>
        /// Runs only after the main report and its header and footer sub-reports have all been
        /// bound, just before the report callback returns true.
        /// </summary>
        Action Action_After_LoadReport_Finished;
        /// <summary>
        /// Report rows filled on the background thread and read later inside the UI-thread report
        /// callback, which may also replace them with a sorted copy.
        /// </summary>
        Data_Detail[] listDataDetail;
        IOStock ioStock;
        SupplierInfo supplier;
        string loaiNX;

        /// <summary>
        /// The instance kept is the value returned by CloneWithSerializer, not the caller's object,
        /// so the header and footer read from that value.
        /// </summary>
        public BillIOStock(IOStock Current_IOStock, SupplierInfo Current_Supplier, string LoaiNX, Action _action_After_LoadReport_Finished)
        {
            InitializeComponent();
            ioStock = Current_IOStock.CloneWithSerializer();
            supplier = Current_Supplier;
            loaiNX = LoaiNX;
            Action_After_LoadReport_Finished = _action_After_LoadReport_Finished;
            // Removing before adding keeps a single subscription, so each Loaded event calls
            // LoadData exactly once.
            Loaded -= BillIOStock_Loaded;
            Loaded += BillIOStock_Loaded;

        }

        /// <summary>
        /// A static hook shared by every instance, so setting it affects all slips. It gets the
        /// final rows after the group-summary step and before sorting and binding, and may receive
        /// null when the document has no details.
        /// </summary>
        public static Action<PhieuNX.Data_Detail[]> Custom_Detail_BeforePrinting = null;

        /// <summary>
        /// Picks the report file lazily and caches it on first read. The serial-number layout takes
        /// priority over the group-summary layout, and the plain layout is the fallback. A
        /// non-empty value set through the setter is used as is, while setting it back to empty
        /// makes the next read choose again.
        /// </summary>
        public static string PATH_CrystalReport_PhieuNX
        {
            get
            {
                if (string.IsNullOrEmpty(_PATH_CrystalReport_PhieuNX))
                {
                    if (VMConfig.IOStockConfigInstane.DisplaySerialNumberWhenPrint)
                        _PATH_CrystalReport_PhieuNX = AppDomain.CurrentDomain.BaseDirectory + "/PhieuNX_ManySerialNumber/CrystalReport_Viewer.rpt";
                    else if (VMConfig.IOStockConfigInstane.IsShowDetailSummary_GrpMaterial_WhenPrinting)
                        _PATH_CrystalReport_PhieuNX = AppDomain.CurrentDomain.BaseDirectory + "/PhieuNX _GroupBy_GroupSummary/CrystalReport_GroupBy_GroupSummary.rpt";
                    else _PATH_CrystalReport_PhieuNX = AppDomain.CurrentDomain.BaseDirectory + "/PhieuNX/CrystalReport_Viewer.rpt";
                }
                return BillIOStock._PATH_CrystalReport_PhieuNX;
            }
            set { BillIOStock._PATH_CrystalReport_PhieuNX = value; }
        }
        public static string _PATH_CrystalReport_PhieuNX = string.Empty;


        void BillIOStock_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Maps one detail row to a report row. The printed code is the item code or the serial
        /// number, depending on DisplayItemCodeWhenPrint, and the group code is looked up by id in
        /// the shared group cache.
        /// </summary>
        Data_Detail ConvertToReport(IODetailInfo ioDetail)
        {
            return new Data_Detail()
            { 
                MaterialCode = VMConfig.IOStockConfigInstane.DisplayItemCodeWhenPrint ? ioDetail.ItemCode : ioDetail.SerialNumber,
                MaterialName = ioDetail.ItemName,
                GrpMaterialCode = SuperMartShared.DatatCache.DatatCaches.Shared_GrpMaterialInfos.Where(g => g.GrpMaterialId == ioDetail.GrpMaterialId).FirstOrDefault().GrpMaterialCode,
                Price = ioDetail.Price,
                Quantity = ioDetail.Quantity,
                TotalMoney = ioDetail.TotalPrice,
                Unit = ioDetail.Unit,
                PlanQuantity = ioDetail.PlanQuantity,
                StockId = ioDetail.StockId,
                StockName = StockConverterId.ConvertIdToName(ioDetail.StockId),
                TitleStock = loaiNX == "N" ? "-  Nhập tại kho:" : "-  Xuất tại kho:"
            };
        }

        /// <summary>
        /// Rewrites rows in place so each row shows its group's totals. For a group whose rows have
        /// quantities 2 and 3, every row in that group gets StockName text with a total quantity of
        /// 5 and the summed money. A null source is ignored.
        /// </summary>
        void Process_Create_GroupBy_GrpMaterialSummary(Data_Detail[] source)
        {
            if (source != null)
            {
                // The stock name for each group is taken from the group's first row, so rows from
                // different stocks that share a group show only one stock.
                var grps = source.GroupBy(s => s.GrpMaterialCode).Select(g => new Data_Detail() { GrpMaterialCode = g.Key, StockName = g.Select(k=> k.StockName).FirstOrDefault(), PlanQuantity = g.Sum(k => k.PlanQuantity), Quantity = g.Sum(k => k.Quantity), TotalMoney = g.Sum(k => k.TotalMoney) }).ToArray();
                var DataGrpMaterialAll = SuperMartShared.DatatCache.DatatCaches.Shared_GrpMaterialInfos.ToArray();
                if (DataGrpMaterialAll == null) DataGrpMaterialAll = new WelviNix.GrpMaterialInfo[] { };
                foreach (var grp in grps)
                {
                    // An unknown group code leaves the group name empty in the summary text.
                    var dv = DataGrpMaterialAll.Where(g => g.GrpMaterialCode == grp.GrpMaterialCode).FirstOrDefault();
                    var grpName = dv == null ? string.Empty : dv.GrpMaterialName;
                    var qty = NumberConverter.FormatNum2StringNumber(grp.Quantity);
                    var money = NumberConverter.FormatNum2StringCurrency(grp.TotalMoney);
                    var detailTXT_Qty_Money = string.Format("Kho {0}. Nhóm hàng {1}-{2}. Tổng số lượng: {3}. Tổng tiền {4}.", grp.StockName, grp.GrpMaterialCode,grpName, qty, money);

                    var grpDetails = source.Where(d => d.GrpMaterialCode == grp.GrpMaterialCode).ToArray();

                    if (grpDetails != null)
                    {
                        foreach (var grpDetail in grpDetails)
                        {
                            // The summary text replaces StockName, so the original stock name is
                            // no longer printed for these rows.
                            grpDetail.StockName = detailTXT_Qty_Money;
                            grpDetail.TitleStock = "Tổng hợp: ";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the data work off the UI thread, then posts report binding back to the main thread,
        /// because the report objects are created and filled there.
        /// </summary>
        public void LoadData()
        {
            ThreadHelper.Runner.RunInBackground(() =>
            {
                // Cleared first, so an empty document leaves it null and the report callback later
                // returns false.
                listDataDetail = null;
                List<Data_Detail_Serial> data_Serials = new List<Data_Detail_Serial>();
                long iostockId = ioStock.IOStockId;
                var query = DataContextHelper.GetGenericEntitiesWithExp<IODetailInfo>(i => i.IOStockId == iostockId);
                // Ordering by group id also orders the grouped rows, because LINQ GroupBy keeps
                // groups in the order their keys first appear.
                var details = query.OrderBy(g => g.GrpMaterialId).ToArray();
                if (details != null && details.Count() > 0)
                {
                    // When grouping is on, details with the same code, name, unit, price, group
                    // and stock merge into one row. For three details of price 10 with quantities
                    // 2, 1 and 4, the row shows quantity 7 and money 70, recomputed from quantity
                    // times price instead of summing each TotalPrice.
                    if (!VMConfig.IOStockConfigInstane.GroupCodeNamePriceBeforePrint)
                        listDataDetail = details.Select(b => ConvertToReport(b)).ToArray();
                    else
                        listDataDetail = details.GroupBy(g=> new { code = g.ItemCode, name= g.ItemName, unit = g.Unit, price = g.Price, grpid = g.GrpMaterialId, stockid = g.StockId }).Select(t=> new Data_Detail()
                                                {
                                                    GrpMaterialCode = DatatCaches.Shared_GrpMaterialInfos.Where(b => b.GrpMaterialId == t.Key.grpid).FirstOrDefault().GrpMaterialCode,
                                                    MaterialCode = t.Key.code,
                                                    MaterialName = t.Key.name,
                                                    Unit = t.Key.unit,
                                                    StockId = t.Key.stockid,
                                                    StockName = DatatCaches.Shared_StockInfos.Where(s => s.StockId == t.Key.stockid).FirstOrDefault().StockName,
                                                    Quantity = t.Sum(s => s.Quantity),
                                                    PlanQuantity = t.Sum(s => s.PlanQuantity),
                                                    Price = t.Key.price,
                                                    TotalMoney = (decimal)t.Sum(s => s.Quantity) * t.Key.price,
                                                    TitleStock = loaiNX == "N" ? "-  Nhập tại kho:" : "-  Xuất tại kho:"
                                                }).ToArray();


                    foreach (var ldd in listDataDetail)
                    {
                        // Finds the detail lines behind a report row by item code, name, price and
                        // stock, so their serial numbers can be listed under that item.
                        var detailSerials = details.Where(c => c.ItemCode == ldd.MaterialCode && c.ItemName == ldd.MaterialName && c.Price == ldd.Price && c.StockId == ldd.StockId).ToArray();
                        int dtCount = detailSerials.Length;
                        // Each pass fills up to four serial slots, and the loop's own increment
                        // plus three inside steps move i by four. With six serials, the first row
                        // holds 1 to 4, and the second holds 5 and 6 with two empty slots.
                        for (int i = 0; i < dtCount; i++)
                        {
                            Data_Detail_Serial tmp = new Data_Detail_Serial()
                            {
                                MaterialCode = detailSerials[i].ItemCode,
                                MaterialName = detailSerials[i].ItemName,
                            };
                            if (i < dtCount) tmp.SerialGrp1 = detailSerials[i].SerialNumber;
                            else tmp.SerialGrp1 = string.Empty;
                            i++;
                            if (i < dtCount) tmp.SerialGrp2 = detailSerials[i].SerialNumber;
                            else tmp.SerialGrp2 = string.Empty;
                            i++;
                            if (i < dtCount) tmp.SerialGrp3 = detailSerials[i].SerialNumber;
                            else tmp.SerialGrp3 = string.Empty;
                            i++;
                            if (i < dtCount) tmp.SerialGrp4 = detailSerials[i].SerialNumber;
                            else tmp.SerialGrp4 = string.Empty;

                            data_Serials.Add(tmp);
                        }
                    }

                }
                else
                {
                    // With no details, only an optional notice is shown, and the flow still
                    // reaches the report step, which then returns false.
                    if (SuperMartConfig.Config.Instance.Report_IsNoticeWhenDataEmpty)
                    {
                        Viewer.MessageBoxHelper.ShowMessageBox(SuperMartConfig.Config.Instance.Report_MessageNoticeWhenDataEmpty, "MimeRix");
                    }
                }

                // Runs before the custom hook, so the hook sees the rewritten summary text.
                if (VMConfig.IOStockConfigInstane.IsShowDetailSummary_GrpMaterial_WhenPrinting)
                {
                      Process_Create_GroupBy_GrpMaterialSummary(listDataDetail);
                }
                if (Custom_Detail_BeforePrinting != null)
                    Custom_Detail_BeforePrinting(listDataDetail);

                // The path is read here on the background thread, and the same value is used for
                // the sub-report error messages.
                var ReportFilePath = PATH_CrystalReport_PhieuNX;
                Runner.RunInMainThread(() =>
                {
                    ReportPrinter_Main.ShowReport(ReportFilePath, (report) =>
                    {
                        // With no rows the callback returns false before binding any sub-report or
                        // running the finished action.
                        if (listDataDetail != null && listDataDetail.Length > 0)
                        {
                            // Sorting happens inside the callback, after the summary and the
                            // custom hook have run, and it replaces the field with the sorted
                            // array.
                            if (VMConfig.IOStockConfigInstane.SortByItemCodeBeforePrint)
                                listDataDetail = listDataDetail.OrderBy(c => c.MaterialCode).ToArray();
                            report.SetDataSource(listDataDetail);
                        }
                        else return false;

                        ////////////////Load Report Detail////////////////
                        if (VMConfig.IOStockConfigInstane.DisplaySerialNumberWhenPrint)
                        {
                            // The serial sub-report is looked up only in serial mode, and when it
                            // is absent it is skipped without error, unlike the header and footer.
                            var reportDetail_SerialIMEI = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Detail_SerialNumber.rpt");
                            if (reportDetail_SerialIMEI != null)
                            {
                                reportDetail_SerialIMEI.SetDataSource(data_Serials);
                            }
                        }


                        ////////////////Load Report Header////////////////
                        var company = SharedData.CurrentCompany;
                        // Customer name and address fall back to empty text when no supplier was
                        // given, and the titles follow the "N" or other code.
                        Data_Header data_Header = new Data_Header()
                        {
                            CompanyName = company.CompanyName,
                            Address = company.Address,
                            TaxCode = company.TaxCode,
                            Phone = company.Phone,
                            Fax = company.Fax,

                            BillNo = this.ioStock.IONumber,
                            Note = this.ioStock.Note,
                            TitleNote = "-  Diễn giải:",
                            DateBill = this.ioStock.EntDate,
                            Customer = this.supplier == null ? "" : supplier.SupplierName,
                            CusAddress = this.supplier == null ? "" : supplier.Address,
                            Title = loaiNX == "N" ? "PHIẾU NHẬP KHO" : "PHIẾU XUẤT KHO",
                            TitleCusName = loaiNX == "N" ? "-  Họ và tên người giao:" : "-  Họ và tên người nhận:",

                        };

                        var reportHeader = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Header.rpt");
                        if (reportHeader != null)
                            ReportShared.UserControls.ReportViewer.SetDataSourceHelper(reportHeader, data_Header);
                        else
                        {
                            // A missing header sub-report shows an error naming the report file
                            // and stops with false, so the footer and the finished action are
                            // skipped.
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Header.rpt");
                            return false;
                        }

                        ////////////////Load Report Footer////////////////
                        Data_Footer data_Footer = new Data_Footer()
                        {
                            BillMoney = ioStock.TotalMoney,
                            Discount = ioStock.DiscountMoney == null ? 0 : ioStock.DiscountMoney.Value,
                            Tax = ioStock.TaxMoney == null ? 0 : ioStock.TaxMoney.Value,
                            MoneyByChar = VietnameseHelper.Converter.IntTextToText(ioStock.TotalMoney, 0),
                            DiscoutPercent = "Chiết khấu " + (ioStock.DiscountPercent == null ? "0" : ioStock.DiscountPercent.ToString()) + "%",
                            TaxPercent = "Thuế GTGT " + (ioStock.TaxType == null ? "" : ioStock.TaxType.ToString()) + "%",
                            TitleCus = loaiNX == "N" ? "Người giao hàng" : "Người nhận hàng"
                        };

                        var reportFooter = ReportShared.UserControls.ReportViewer.FindSubReport(report, "CrystalReport_Footer.rpt");
                        if (reportFooter != null)
                            ReportShared.UserControls.ReportViewer.SetDataSourceHelper(reportFooter, data_Footer);
                        else
                        {
                            // A missing footer sub-report ends the callback the same way as a
                            // missing header.
                            MessageBoxHelper.ShowSorryWhenErrorReport_SubReport(ReportFilePath, "CrystalReport_Footer.rpt");
                            return false;
                        }

                        // This main-report parameter also depends on the "N" code, so the report
                        // file must declare a parameter with this name.
                        report.SetParameterValue("NhapXuat", loaiNX == "N" ? "Thực nhập" : "Thực xuất");
                        if (Action_After_LoadReport_Finished != null)
                        {
                            Action_After_LoadReport_Finished();
                        }
                        return true;
                    }, true);
                });
            });
        }
    }
}
