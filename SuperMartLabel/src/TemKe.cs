/*
 * A WPF view that builds a list of items to print as shelf labels and writes them into an Excel
 * template. Items come from the barcode control plus a quantity box, or from a stock in/out record
 * via AddFromIOStock. Both paths add to listMaterial4Print and then reset the list view's
 * ItemsSource. ExportExcel expands each entry into one label per unit and fills a copy of the
 * template's four-row block for every two labels. It then leaves the workbook open in a visible
 * Excel window.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using Microsoft.Office.Interop.Excel;
using WelviNix;
using SuperMartLabel.Datas;
using SuperMartShared;
using SuperMartShared.DatatCache;
using Viewer;
using CommandBinding = Utilities.CommandBinding;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace SuperMartLabel
{
    /// <summary>
    /// Interaction logic for TemKe.xaml
    /// </summary>
    public partial class TemKe : IView
    {
        /// <summary>
        /// Guards TemKe_Loaded, because Loaded can fire more than once, for example when the view
        /// is re-attached; without it the key, event and command wiring would be added twice.
        /// </summary>
        private bool IsViewLoaded = false;
        /// <summary>
        /// Backing list for ListView_Print; being a plain List, it raises no change notifications,
        /// so every change is followed by clearing and re-setting ItemsSource.
        /// </summary>
        System.Collections.Generic.List<Material4Print> listMaterial4Print = new System.Collections.Generic.List<Material4Print>();
        public TemKe()
        {
            InitializeComponent();
            this.Loaded += TemKe_Loaded;
        }

        private void TemKe_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsViewLoaded) return;
            IsViewLoaded = true;
            SetupKeyEnter();
            SetupEvent();
            SetupCommand();
        }

        private void SetupCommand()
        {
            // Each AssignCondition call pairs an execute handler with a can-execute handler; here
            // Add is conditioned on the barcode control reporting IsValid.
            CommandBinding.CommandBindingHelper.AssignCondition(this, this.Button_Add, (s, e) =>
            {
                AddMaterial4Print();
            },
                (s, e) =>
                {
                    CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, MaterialControl_Barcode.IsValid);
                });
            CommandBinding.CommandBindingHelper.AssignCondition(this, this.Button_Dell, (s, e) =>
            {
                foreach (var m in this.ListView_Print.SelectedItems)
                {
                    // Entries are matched by reference to the selected Material4Print objects.
                    this.listMaterial4Print.Remove(m as Material4Print);
                }
                // Nulling ItemsSource before assigning the same list again forces the view to
                // re-read it.
                this.ListView_Print.ItemsSource = null;
                this.ListView_Print.ItemsSource = listMaterial4Print;
            },
                (s, e) =>
                {
                    CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.ListView_Print.SelectedItem != null);
                });
            CommandBinding.CommandBindingHelper.AssignCondition(this, this.Button_DellAll, (s, e) =>
            {
                this.listMaterial4Print.Clear();
                // Clearing the list alone would leave stale rows shown, so the view is detached as
                // well.
                this.ListView_Print.ItemsSource = null;
            },
                (s, e) =>
                {
                    CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print.Count > 0);
                });
            CommandBinding.CommandBindingHelper.AssignCondition(this, this.Button_Export, (s, e) =>
            {
                ExportExcel();
            },
                (s, e) =>
                {
                    // Export is conditioned on a non-empty list, the same test ExportExcel repeats
                    // before opening Excel.
                    CommandBinding.CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.listMaterial4Print.Count > 0);
                });

        }

        private void SetupEvent()
        {
            // Enter in the quantity box takes the same path as the Add button, so keyboard entry
            // needs no click.
            this.TextBox_Quantity.KeyDown += (s,e)=>
            {
                if(e.Key == Key.Return)
                    AddMaterial4Print();
            };
        }

        private void AddMaterial4Print()
        {
            var ma = this.MaterialControl_Barcode.Current_MaterialInfo;
            if (ma == null) return;
            int quantity = 0;
            // Blank, non-numeric, zero or negative quantities are ignored silently; nothing is
            // added and the inputs stay as they are.
            if (!int.TryParse(this.TextBox_Quantity.Text.Trim(), out quantity) || quantity <= 0) return;
            // Repeated codes are merged: adding code X with 3 and then with 2 leaves one row with
            // Quanlity 5.
            var m = this.listMaterial4Print.FirstOrDefault(x => x.MaterialCode == ma.MaterialCode);
            if (m == null)
            {
                listMaterial4Print.Add(new Material4Print()
                {
                    BarCode = ma.MaterialCode,
                    MaterialCode = ma.MaterialCode,
                    MaterialName = ma.MaterialName,
                    SellPrice = ma.SellPrice,
                    UnitName = ma.UnitName,
                    Quanlity = quantity
                });
            }
            else m.Quanlity += quantity;
            this.ListView_Print.ItemsSource = null;
            this.ListView_Print.ItemsSource = this.listMaterial4Print;
            // Clearing and refocusing the barcode control is queued on the UI thread so the next
            // scan starts from an empty control.
            ThreadHelper.Runner.RunInMainThread(() =>
            {
                MaterialControl_Barcode.Clear();
                Controls.ControlsHelper.ControlQueueHelper.Focus(this.MaterialControl_Barcode);
            });
        }

        private void SetupKeyEnter()
        {
            // The helper gets the barcode control's validity check and the two controls in entry
            // order; the instance is not stored.
            new Controls.ControlsHelper.ControlQueueHelper(() => this.MaterialControl_Barcode.IsValid, this.MaterialControl_Barcode,
               this.TextBox_Quantity);
        }

        public void AddFromIOStock(string IONumber)
        {
            // Loads the record with its detail lines prefetched; an unknown number, or a record
            // with no lines, changes nothing.
            var ioStock = DataContextHelper.GetGenericEntity<IOStockInfo>(io => io.IONumber == IONumber, new PrefetchPaths().Add<IOStockInfo>(io => io.IODetailInfos));
            if (ioStock!=null && ioStock.IODetailInfos != null && ioStock.IODetailInfos.Count>0)
            {
                foreach(var iodetail in ioStock.IODetailInfos)
                {
                    // Materials are resolved from the shared cache, and lines whose ItemCode is
                    // not cached are skipped.
                    var m = DatatCaches.Shared_MaterialInfos.FirstOrDefault(x => x.MaterialCode == iodetail.ItemCode);
                    if(m!= null)
                    {
                        // Each receipt line gives one label per unit received (a part unit counts
                        // as one); rows are not merged with matching items already in the list,
                        // and the grid is refreshed after the loop.
                        listMaterial4Print.Add(new Material4Print()
                        {
                            BarCode = m.MaterialCode,
                            MaterialCode = m.MaterialCode,
                            MaterialName = m.MaterialName,
                            SellPrice = m.SellPrice,
                            UnitName = m.UnitName,
                            Quanlity = (int)Math.Ceiling(iodetail.Quantity)
                        });
                    }
                }

                this.ListView_Print.ItemsSource = null;
                this.ListView_Print.ItemsSource = listMaterial4Print;
            }
        }

        public void ExportExcel()
        {
            // Also reachable by direct call, so it does not rely on the Export button's
            // can-execute check.
            if (this.listMaterial4Print == null || this.listMaterial4Print.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn mặt hàng để in");
                return;
            }
            Application xlApp;
            Workbook xlWorkBook;
            try
            {
                xlApp = new Application();
                xlApp.Visible = false;
                // Opens the label template from the application directory in a hidden Excel
                // instance.
                xlWorkBook = xlApp.Workbooks.Open(FileFolder.AppInfo.AppDirectory + @"ExcelTemplate\temke.xlt", 0, false, 5, "", "", false,
                    XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                Worksheet xlWorkSheet = (Worksheet)xlWorkBook.Sheets[1];
                // Each block of two labels spans lineHeight rows and colWidth columns, starting at
                // row 1, column 1.
                int firstRow = 1;
                int firstColumn = 1;
                int lineHeight = 4;
                int colWidth = 11;

                // Expands entries into one element per label: an entry with Quanlity 3 appears
                // three times in a row.
                var materials = new System.Collections.Generic.List<Material4Print>();
                foreach (var ma in listMaterial4Print)
                {
                    for (int i = 0; i < ma.Quanlity; i++)
                    {
                        materials.Add(ma);
                    }
                }
                int totalQuanlity = materials.Count;
                // Reached only if every item has a quantity of zero or less, which happens only
                // through AddFromIOStock with receipt lines of no quantity; the check returns
                // before any label is written.
                if (totalQuanlity == 0)
                {
                    xlWorkBook.Close(false, Missing.Value, Missing.Value);
                    xlApp.Quit();
                    return;
                }

                // Two labels per block, rounded up: 5 labels give (5+1)/2 = 3 blocks.
                int rowCount = (totalQuanlity + 1) / 2; 

                // Block 0 is the template itself; blocks 1 to rowCount-1 are pasted copies. With 3
                // blocks, rows 1-4 are copied to rows 5-8 and 9-12.
                for (int i = 1; i < rowCount; i++)
                {
                    Range range1 = xlWorkSheet.get_Range(xlWorkSheet.Rows[firstRow, Missing.Value],
                        xlWorkSheet.Rows[firstRow + lineHeight - 1, Missing.Value]);
                    range1.Select();
                    range1.Copy();
                    Range range2 = xlWorkSheet.get_Range(xlWorkSheet.Cells[firstRow + lineHeight * i, firstColumn],
                        xlWorkSheet.Cells[firstRow + lineHeight * (i+1) -1, firstColumn + colWidth - 1]);
                    range1.Select();
                    xlWorkSheet.Paste(range2, null);
                }

                // Covers every block; with 3 blocks that is rows 1-12, columns 1-11, so Cells
                // indexes here match sheet coordinates.
                Range dataRange = xlWorkSheet.get_Range(xlWorkSheet.Cells[firstRow, firstColumn],
                       xlWorkSheet.Cells[firstRow + lineHeight * rowCount - 1, firstColumn + colWidth - 1]);

                object[,] materialMatrix = dataRange.Value2 as object[,];

                for (int i = 0; i < rowCount; i++)
                {
                    // Even indexes fill the left label; with 5 labels, block 2 takes materials[4]
                    // and its right label stays blank.
                    var m1 = materials[i * 2];
                    // The leading apostrophe makes Excel store the code as text, so leading zeros
                    // and long digit strings are kept.
                    dataRange.Cells[i * lineHeight + 2, 2] = "'" + m1.BarCode;
                    dataRange.Cells[i * lineHeight + 3, 2] = m1.MaterialName + "(" + m1.UnitName + ")";
                    dataRange.Cells[i * lineHeight + 4, 3] = m1.SellPrice;
                    if (materials.Count > i * 2 + 1)
                    {
                        var m2 = materials[i * 2 + 1];
                        // The right label uses columns 8 and 9, mirroring the left label's columns
                        // 2 and 3 at the same row offsets.
                        dataRange.Cells[i * lineHeight + 2, 8] = "'" + m2.BarCode;
                        dataRange.Cells[i * lineHeight + 3, 8] = m2.MaterialName + "(" + m2.UnitName + ")";
                        dataRange.Cells[i * lineHeight + 4, 9] = m2.SellPrice;
                    }
                }
                // Showing Excel hands the filled workbook to the user; it is neither saved nor
                // closed here.
                xlApp.Visible = true;
            }
            catch (Exception e)
            {
                // Any COM or file error, such as a missing template or Excel not installed, is
                // shown as its message.
                MessageBox.Show(e.Message);
            }
            finally
            {
            }
        }
    }
}
