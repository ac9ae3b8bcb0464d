/*
 * A WPF view that builds a list of customer cards to print and exports it to Excel. The user picks
 * a customer in CusFriendlyControl and enters a quantity; AddMaterial4Print looks up that
 * customer's card and merges it by barcode into listCustomerCard4Print, the list shown in
 * ListView_Print. Commands bound once on first load remove, clear, save or reload that list as XML
 * and run the two exports. ExportExcel repeats each card by its quantity and fills two labels per
 * four-row block of a template sheet. ExportExcel4Barcode writes one row per card with its
 * quantity into a different template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Viewer;
using CommandBinding = Utilities.CommandBinding;
using DBMLHelper;
using WelviNix;
using SuperMartShared.Data4Controls;
using SuperMartLabel.Datas;
using ThreadHelper;
using Microsoft.Office.Interop.Excel;

namespace SuperMartLabel
{
    public partial class TemKH : IView
    {
        /// <summary>
        /// WPF can raise Loaded more than once for the same view, so this flag keeps the setup from
        /// running twice; without it KeyDown would get a second handler and one Enter would add the
        /// quantity twice.
        /// </summary>
        private bool IsViewLoaded = false;

        /// <summary>
        /// Rows are unique by BarCode, because AddMaterial4Print adds to Quanlity instead of adding
        /// a second row. The list raises no change events, so every edit is followed by setting
        /// ItemsSource to null and back to refresh the view.
        /// </summary>
        private List<CustomerCard4Print> listCustomerCard4Print = new List<CustomerCard4Print>();

        public TemKH()
        {
            InitializeComponent();
            this.Loaded += TemKH_Loaded;
        }

        void TemKH_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsViewLoaded) return;
            IsViewLoaded = true;

            SetupKeyEnter();
            SetupEvent();
            SetupCommand();
        }

        /// <summary>
        /// Can be null when no customer is chosen; AddMaterial4Print then searches with an empty
        /// code.
        /// </summary>
        private CusFriendlyInfo Current_CustomerFriendly
        {
            get
            {
                return CusFriendlyControl.Current_CusFriendlyInfo;
            }
        }
        /// <summary>
        /// Each call passes an execute handler and a can-execute handler, and the last argument to
        /// OnCanExecute_SyncButtonVisibility is the condition that governs the button.
        /// </summary>
        private void SetupCommand()
        {
            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Add
                , (s, e) =>
                {
                    AddMaterial4Print();
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , CusFriendlyControl.IsValid)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Dell
                , (s, e) =>
                {
                    // The loop reads the view's selection and removes from the backing list, which
                    // are separate collections. An item that is not a CustomerCard4Print becomes
                    // null, and Remove does nothing for it.
                    var selectedItems = ListView_Print.SelectedItems;
                    foreach (object gp in selectedItems)
                    {
                        listCustomerCard4Print.Remove(gp as CustomerCard4Print);
                    }
                    ListView_Print.ItemsSource = null;
                    ListView_Print.ItemsSource = listCustomerCard4Print;
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , ListView_Print.SelectedItem != null)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_DellAll
                , (s, e) =>
                {
                    listCustomerCard4Print.Clear();
                    ListView_Print.ItemsSource = null;
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , listCustomerCard4Print.Count > 0)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Export
                , (s, e) =>
                {
                    ExportExcel();
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , listCustomerCard4Print.Count > 0)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_ExportBarCode
                , (s, e) =>
                {
                    ExportExcel4Barcode();
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                        , listCustomerCard4Print != null
                            && listCustomerCard4Print.Count > 0)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Save
                , (s, e) =>
                {
                    if (listCustomerCard4Print != null && listCustomerCard4Print.Count > 0)
                        CustomerCard4Print.Save2FileXML(listCustomerCard4Print.ToArray());
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , listCustomerCard4Print != null && listCustomerCard4Print.Count > 0)
                );

            CommandBinding.CommandBindingHelper.AssignCondition(this, Button_Open
                , (s, e) =>
                {
                    if (listCustomerCard4Print != null)
                    {
                        // A null or empty result leaves the current list untouched; otherwise the
                        // loaded cards replace it entirely rather than being merged.
                        CustomerCard4Print[] arr = CustomerCard4Print.LoadFromFileXML();
                        if (arr != null && arr.Length > 0)
                        {
                            listCustomerCard4Print.Clear();
                            listCustomerCard4Print.AddRange(arr);
                            ListView_Print.ItemsSource = null;
                            ListView_Print.ItemsSource = listCustomerCard4Print;
                        }
                    }
                }
                , (s, e) => CommandBinding.CommandBindingHelper.
                    OnCanExecute_SyncButtonVisibility(e, true
                    , listCustomerCard4Print != null)
                );
        }
        private void SetupEvent()
        {
            // Enter in the quantity box adds the entry, the same as Button_Add.
            TextBox_Quantity.KeyDown += (s, e) =>
            {
                if (e.Key == System.Windows.Input.Key.Return)

                    AddMaterial4Print();
            };
        }

        private void AddMaterial4Print()
        {
            // The chosen customer's code is mapped to its card record; the first match is used if
            // several cards share the code.
            string sCusFriendlyCode = Current_CustomerFriendly == null ? string.Empty : Current_CustomerFriendly.CusFriendlyCode;
            CustomerCardInfo ma = DataContextHelper.GetGenericEntitiesWithExp<CustomerCardInfo>(c => c.CusFriendCode == sCusFriendlyCode).FirstOrDefault();
            if (ma == null)
            {
                MessageBox.Show("Khách hàng này chưa có mã thẻ");
                return;
            }
            int iQuantity = 0;
            // A quantity that is blank, non-numeric, zero or negative is ignored without a
            // message, and the customer selection is kept.
            if (!int.TryParse(TextBox_Quantity.Text.Trim(), out iQuantity) || iQuantity <= 0)
            {
                return;
            }
            // Merging by barcode: adding 3 and then 2 for the same card gives one row with
            // Quanlity 5.
            CustomerCard4Print m = listCustomerCard4Print.FirstOrDefault(x => x.BarCode == ma.ScanCode);
            if (m == null)
            {
                listCustomerCard4Print.Add(new CustomerCard4Print{BarCode = ma.ScanCode, CusFriendCode = ma.CusFriendCode, CusFriendName = ma.CusFriendName, Quanlity = iQuantity});
            }
            else
                m.Quanlity += iQuantity;
            ListView_Print.ItemsSource = null;
            ListView_Print.ItemsSource = listCustomerCard4Print;
            // The customer control is cleared and refocused only after a successful add, so the
            // next card can be entered straight away.
            ThreadHelper.Runner.RunInMainThread(() =>
                {
                    CusFriendlyControl.Clear();
                    Controls.ControlsHelper.ControlQueueHelper.Focus(CusFriendlyControl);
                });
        }
        /// <summary>
        /// Registers the customer control and then the quantity box with a condition that the
        /// customer entry is valid; the helper instance is not kept in a field.
        /// </summary>
        private void SetupKeyEnter()
        {
            new Controls.ControlsHelper.ControlQueueHelper(() => CusFriendlyControl.IsValid
                , CusFriendlyControl
                , TextBox_Quantity);
        }

        /// <summary>
        /// One sheet row per list entry, starting at row 2 of the template. For example, 3 entries
        /// fill rows 2 to 4, columns 1 to 5.
        /// </summary>
        public void ExportExcel4Barcode()
        {
            if (listCustomerCard4Print == null || listCustomerCard4Print.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn mặt hàng để in");
            }
            else
            {
                ApplicationClass excelApp = null;
                Range ar = null;
                try
                {
                    excelApp = new ApplicationClass();
                    excelApp.Visible = false;
                    Workbook workbook = excelApp.Workbooks.Open(FileFolder.AppInfo.AppDirectory + @"ExcelTemplate\DuLieuTemKH.xlt",
                        0, false, 5, "", "", false, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet ws = (Worksheet)workbook.Sheets[1];
                    int iCount = listCustomerCard4Print.Count;
                    if (iCount == 0) return;
                    // The block is read into a 1-based object array and written back as a whole,
                    // so column 5, which is never assigned, keeps the template's values.
                    ar = ws.get_Range(ws.Cells[2, 1], ws.Cells[iCount + 1, 5]);
                    object[,] arrValues = ar.Value2 as object[,];

                    for (int i = 1; i <= iCount; i++)
                    {
                        CustomerCard4Print cc4p = listCustomerCard4Print[i - 1];
                        // The leading apostrophe makes Excel store the code as text, so leading
                        // zeros and long digit strings are not turned into numbers.
                        arrValues[i, 1] = "'" + cc4p.BarCode;
                        arrValues[i, 2] = "'" + cc4p.CusFriendCode;
                        // With the VNI option checked, the name is converted from Unicode to the
                        // VNI_Win encoding; otherwise the diacritics are stripped.
                        arrValues[i, 3] = RadioButton_FontVNI.IsChecked.HasValue && RadioButton_FontVNI.IsChecked.Value
                            ? VietnameseHelper.Converter.ChangeFont(cc4p.CusFriendName, VietnameseHelper.FontType.UNICODE, VietnameseHelper.FontType.VNI_Win)
                            : VietnameseHelper.Converter.ToUnsign(cc4p.CusFriendName);
                        arrValues[i, 4] = cc4p.Quanlity;
                    }
                    ar.Value2 = arrValues;
                    // The workbook is built while Excel is hidden and then shown to the user; it
                    // is neither saved nor closed here.
                    excelApp.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Lays out labels in pairs: each pair is a block of iHeight rows by iWidth columns, with
        /// the left label in column 2 and the right label six columns further, in column 8.
        /// </summary>
        public void ExportExcel()
        {
            if (listCustomerCard4Print == null || listCustomerCard4Print.Count == 0)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn mặt hàng để in");
            }
            else
            {
                ApplicationClass excelApp = null;
                Range ar = null, arSource = null;
                try
                {
                    excelApp = new ApplicationClass();
                    excelApp.Visible = false;
                    Workbook workbook = excelApp.Workbooks.Open(FileFolder.AppInfo.AppDirectory + @"ExcelTemplate\temKH.xlt",
                        0, false, 5, "", "", false, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet ws = (Worksheet)workbook.Sheets[1];
                    int iStartRow = 1, iStartCol = 1, iHeight = 4, iWidth = 11;

                    // Each card is repeated once per unit of Quanlity so that every printed label
                    // is its own entry; a card with Quanlity 3 becomes three consecutive entries.
                    List<CustomerCard4Print> lstCustomerCard4Print =new List<CustomerCard4Print>();
                    foreach (var cc4p in listCustomerCard4Print)
                    {
                        for(int i =0; i< cc4p.Quanlity ; i++)
                        {
                            lstCustomerCard4Print.Add(cc4p);
                        }
                    }
                    int iCount = lstCustomerCard4Print.Count;
                    if (iCount == 0) return;

                    // Two labels fit in each block, so the count is rounded up. For example, 3
                    // labels need (3+1)/2 = 2 blocks.
                    int iNumberLabel = (iCount + 1) / 2;
                    // The template's first block, rows 1 to 4, is copied below itself once for
                    // each extra block; block i starts at row 1 + 4·i, so with 2 blocks rows 5 to
                    // 8 receive the copy.
                    for (int i = 1; i < iNumberLabel; i++)
                    {
                        arSource = ws.get_Range(ws.Rows[iStartRow], ws.Rows[iStartRow + iHeight - 1]);
                        arSource.Select();
                        arSource.Copy(Type.Missing);
                        ar = ws.get_Range(ws.Cells[iStartRow + iHeight * i, iStartCol], ws.Cells[iStartRow + iHeight * (i + 1) - 1, iStartCol + iWidth - 1]);
                        arSource.Select();
                        ws.Paste(ar, null);
                    }
                    // This range spans every block, and the cell indexes below are relative to its
                    // top-left corner. Row offsets inside block j are +2 for the customer code, +3
                    // for the name and +4 for the barcode.
                    ar = ws.get_Range(ws.Cells[iStartRow, iStartCol], ws.Cells[iStartRow + iHeight * iNumberLabel - 1, iStartCol + iWidth - 1]);
                    object[,] arrValues = ar.Value2 as object[,];
                    for (int j = 0; j < iNumberLabel; j++)
                    {
                        CustomerCard4Print cc4p1 = lstCustomerCard4Print[j * 2];
                        ar.Cells[j * iHeight + 2 + 2, 2] = "'" + cc4p1.BarCode;
                        ar.Cells[j * iHeight + 2, 2] = "'" + cc4p1.CusFriendCode;
                        ar.Cells[j * iHeight + 3, 2] = cc4p1.CusFriendName;
                        // With an odd label count, the right half of the last block keeps the
                        // template's contents. For 3 labels, block 1 gets only entry 2 on its left
                        // side.
                        if (lstCustomerCard4Print.Count > j * 2 + 1)
                        {
                            CustomerCard4Print cc4p2 = lstCustomerCard4Print[j * 2 + 1];
                            ar.Cells[j * iHeight + 2 + 2, 2 + 6] = "'" + cc4p2.BarCode;
                            ar.Cells[j * iHeight + 2, 2 + 6] = "'" + cc4p2.CusFriendCode;
                            ar.Cells[j * iHeight + 3, 2 + 6] = cc4p2.CusFriendName;
                        }
                    }
                    excelApp.Visible = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }
    }
}
