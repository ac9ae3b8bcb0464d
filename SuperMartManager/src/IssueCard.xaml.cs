/*
 * Lets a user issue, edit, delete and print customer cards, each of which ties a card type to a
 * customer, with a validity range and a generated scan code. The grid lists all stored cards.
 * Choosing a row copies its fields into a separate editing object bound to the form, so changes
 * reach the listed row only after a successful update. Buttons run through command bindings whose
 * enable rules depend on whether a grid row is selected: add needs none, while edit, delete and
 * export need one. Pressing Enter moves focus from customer to dates to note, and then adds the
 * card.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using WelviNix;
using DBMLHelper;
using Xceed.Wpf.DataGrid;
using CloneHelper;
using Viewer;
using System.Windows.Input;
using SuperMartLabel.Datas;
using BarCodeHelper;
using Utilities.Validation;
using PagingFilter.Filter;
using StringAuto;
using Controls.ControlsHelper;
using FileFolder;
using System.Reflection;
using Utilities.CommandBinding;

namespace SuperMartManager
{
    public partial class IssueCard : UserControl, IView
    {
        /// <summary>
        /// Rows sent to the label sheet; the list is cleared and refilled with the selected card on
        /// each export.
        /// </summary>
        List<CustomerCard4Print> listCustomerCard4Print = new List<CustomerCard4Print>();

        /// <summary>
        /// Guards the load handler, because WPF can raise Loaded more than once; without it, event
        /// handlers and validators would be attached again.
        /// </summary>
        bool isload = false;

        ObservableCollection<CustomerCard> _listCustomerCard;
        Validator validator = new Validator();

        public IssueCard()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(IssueCard_Loaded);
        }

        CardTypeInfo Current_CardType { get { return (CardTypeInfo)ComboBox_CardType.SelectedItem; } }
        /// <summary>
        /// The card being edited or created; it is the form's DataContext and a different object
        /// from the selected grid row.
        /// </summary>
        CustomerCard Current_CustomerCard { get { return (CustomerCard)Grid_CustomerCard.DataContext; } set { Grid_CustomerCard.DataContext = value; } }
        CustomerCard Current_CustomerCardOnList { get { return (CustomerCard)ListView_CustomerCard.SelectedItem; } set { ListView_CustomerCard.SelectedItem = value; } }
        CusFriendlyInfo Current_CusFriendly { get { return CusFriendlyControl.Current_CusFriendlyInfo; } }
        /// <summary>
        /// Cards shown in the grid. The getter creates an empty collection on first use, and every
        /// assignment hooks the Xceed filter to the new collection.
        /// </summary>
        ObservableCollection<CustomerCard> listCustomerCard
        {
            get
            {
                if (_listCustomerCard == null)
                {
                    _listCustomerCard = new ObservableCollection<CustomerCard>();
                    ViewPagingFilterHelper.SetupXceedFilter(ListView_CustomerCard, () => _listCustomerCard);
                }
                return _listCustomerCard;
            }
            set
            {
                _listCustomerCard = value;
                ViewPagingFilterHelper.SetupXceedFilter(ListView_CustomerCard, () => _listCustomerCard);
            }
        }

        #region Khởi tạo
        void IssueCard_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            // Card types are loaded before anything else, so the combo box has items by the time
            // NewCustomerCard focuses it at the end of this sequence.
            ComboBox_CardType.ItemsSource = DataContextHelper.GetGenericEntities<CardTypeInfo>();
            ComboBox_CardType.Items.Refresh();
            SetupCommandBinding();
            SetupEvent();
            SetupValidator();
            DisplayCustomerCard();
            NewCustomerCard();
        }

        void DisplayCustomerCard()
        {
            listCustomerCard = new ObservableCollection<CustomerCard>(DataContextHelper.GetGenericEntities<CustomerCard>());
        }
        void SetupValidator()
        {
            validator.AddRequiredValidator(TextBox_ScanCode);
            validator.AddRequiredValidator(ComboBox_CardType);
        }
        void SetupEvent()
        {
            CusFriendlyControl.LostFocus += new RoutedEventHandler(CusFriendlyControl_LostFocus);
            // Leaving either the customer picker or the card type combo box may regenerate the
            // scan code.
            ComboBox_CardType.LostFocus += new RoutedEventHandler(CusFriendlyControl_LostFocus);
            TextBox_Note.KeyUp += new KeyEventHandler(TextBox_Note_KeyUp);
            ListView_CustomerCard.SelectionChanged += new DataGridSelectionChangedEventHandler(ListView_CustomerCard_SelectionChanged);
            new ControlQueueHelper(() => Current_CardType != null, ComboBox_CardType, CusFriendlyControl);
            CusFriendlyControl.KeyDown += new KeyEventHandler(CusFriendlyControl_KeyDown);
            Filter_Date.KeyDown += new KeyEventHandler(Filter_Date_KeyDown);
        }

        void Filter_Date_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                TextBox_Note.Focus();
        }

        void CusFriendlyControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter advances only once a customer is chosen.
            if (Current_CusFriendly != null && e.Key == Key.Return)
                Filter_Date.Focus();
        }

        void ListView_CustomerCard_SelectionChanged(object sender, DataGridSelectionChangedEventArgs e)
        {
            if (Current_CustomerCardOnList != null)
            {
                // Copies into the editing card rather than binding the row itself, so the grid row
                // stays unchanged until EditCustomerCard succeeds.
                CloneHelper.CloneHelper.CopyDBMLEntityFields(Current_CustomerCardOnList, Current_CustomerCard);
                Filter_Date.FromValue = Current_CustomerCardOnList.StartDate;
                Filter_Date.ToValue = Current_CustomerCardOnList.EndDate;
            }
        }

        void TextBox_Note_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the note adds the card only when the Add command is currently enabled,
            // which reuses that command's rules.
            if (e.Key == Key.Return)
                if (IssueCard_Command.Button_Add_IsEnable)
                    AddCustomerCard();
        }

        void CusFriendlyControl_LostFocus(object sender, RoutedEventArgs e)
        {
            // Runs only for a new card (no row selected) and only once both type and customer are
            // chosen; an existing card's code is left alone.
            if (Current_CardType != null && Current_CusFriendly != null && Current_CustomerCardOnList == null)
                Current_CustomerCard.ScanCode = CreateScanCodeAuto();
        }

        private string CreateScanCodeAuto()
        {
            long codenum = 0;
            // Finds the largest number at the end of ScanCode among stored cards with this type
            // and this customer; 13 is passed as the length.
            codenum = StringAutoHelper.GetMaxNumAtEndTheStringInDB<CustomerCardInfo>(
                c => c.ScanCode,
                s =>
                    s.CardTypeId == Current_CardType.CardTypeId
                    && s.CusFriendlyId == Current_CusFriendly.CusFriendlyId,
                13);
            // The two digits just before the last one in the 13-digit form are the running suffix.
            // Example: a max of 8934567890123 gives D13 "8934567890123" and Substring(10,2) "12",
            // so the next code uses 13. With no match, codenum stays 0 and the suffix is 01.
            if (codenum != 0) codenum = long.Parse(codenum.ToString("D13").Substring(10, 2));
            string code = string.Empty;
            if (Current_CardType != null && Current_CusFriendly != null)
                code = BarCodeConverter.Get_EAN_13(string.Format("{0}{1}{2}", Current_CardType.CardTypeCode, Current_CusFriendly.CusFriendlyCode, string.Format("{0:D2}", codenum + 1)));
            return code;
        }
        #endregion

        void SetupCommandBinding()
        {
            // Arguments come as action and can-execute pairs, and the first action is null. Add is
            // enabled only when type, customer and both dates are set and no row is selected;
            // edit, delete and export need a selected row.
            IssueCard_Command.InitCommand(null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                () => NewCustomerCard(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                () => AddCustomerCard(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_CardType != null && Current_CusFriendly != null && Current_CustomerCard.StartDate != null && Current_CustomerCard.EndDate != null && Current_CustomerCardOnList == null),
                () => EditCustomerCard(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_CustomerCardOnList != null),
                () => DeleteCustomerCard(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_CustomerCardOnList != null),
                () => ExportExcel(), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, Current_CustomerCardOnList != null),
                () => ViewManager.CloseView(this), (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true));
        }

        public void ExportExcel()
        {
            if (Current_CustomerCardOnList == null)
            {
                MessageBoxHelper.ShowMessageBox("Bạn chưa chọn Thẻ khách hàng để in");
                return;
            }

            Microsoft.Office.Interop.Excel.ApplicationClass app = null;

            try
            {
                //Them bang ghi vao bang danh in tem khach hang
                listCustomerCard4Print.Clear();
                // Quanlity is how many labels to print for this card; each copy is expanded into
                // its own entry below.
                listCustomerCard4Print.Add(new CustomerCard4Print()
                {
                    BarCode = Current_CustomerCardOnList.ScanCode,
                    CardTypeId = Current_CustomerCardOnList.CardTypeId,
                    CusFriendCode = Current_CustomerCardOnList.CusFriendCode,
                    CusFriendlyId = Current_CustomerCardOnList.CusFriendlyId,
                    CusFriendName = Current_CustomerCardOnList.CusFriendName,
                    CustomerCardId = Current_CustomerCardOnList.CustomerCardId,
                    EndDate = Current_CustomerCardOnList.EndDate,
                    Note = Current_CustomerCardOnList.Note,
                    Quanlity = 1,
                    ScanCode = Current_CustomerCardOnList.ScanCode,
                    StartDate = Current_CustomerCardOnList.StartDate
                });
                app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                app.Visible = false;
                // Opens the label template from the app directory's ExcelTemplate folder, with
                // Excel hidden while it is filled.
                var workbook = app.Workbooks.Open(AppInfo.AppDirectory + "ExcelTemplate\\temKH.xlt", 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                var ws = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[1];

                int recRow0 = 1; //dong dau tien
                int recCol0 = 1; //cot dau tien
                // Each label block is 4 rows by 11 columns and holds two cards: the left one in
                // columns 1–2 and the right one in columns 7–8.
                int recWidth = 4;
                int blWidth = 11;

                //Them dong
                List<CustomerCard4Print> listCustomerCard4PrintDetaile = new List<CustomerCard4Print>();
                foreach (var i in listCustomerCard4Print)
                {
                    for (int i1 = 0; i1< i.Quanlity;i1++)
                    {
                        listCustomerCard4PrintDetaile.Add(i);
                    }
                }

                int quanlity = listCustomerCard4PrintDetaile.Count;
                if (quanlity == 0) return;

                // Two labels per block, rounded up, so 3 labels give 2 blocks. With the single
                // entry added above, quanlity is 1 and block is 1.
                int block = (quanlity + 1) / 2;


                // Copies the first block's template rows below it for each extra block, so block 1
                // starts at row 5 and block 2 at row 9. With one block, the loop does not run.
                for (int i = 1; i < block; i++)
                {
                    var templateRows = ws.get_Range(ws.Rows[recRow0, Type.Missing], ws.Rows[recRow0 + recWidth - 1, Type.Missing]);
                    templateRows.Select();
                    templateRows.Copy(Type.Missing);
                    var targetBlock = ws.get_Range(ws.Cells[recRow0 + recWidth * (i), recCol0], ws.Cells[recRow0 + recWidth * (i + 1) - 1, recCol0 + blWidth - 1]);
                    templateRows.Select();
                    ws.Paste(targetBlock, null);
                }

                // Covers every block, from row 1 to row 4*block and column 1 to column 11; the
                // cells written below are addressed relative to this range.
                var dataRange = ws.get_Range(ws.Cells[recRow0, recCol0], ws.Cells[recRow0 + recWidth * block - 1, recCol0 + blWidth - 1]);
         
                object[,] oArr;
                oArr = dataRange.Value2 as object[,];

                for (int i = 0; i < block ; i++)
                {
                    var detail = listCustomerCard4PrintDetaile[i*2];
                    // Within a block, row offset 2 holds the customer code, offset 3 the name and
                    // offset 4 the barcode. The leading apostrophe makes Excel keep the value as
                    // text, which preserves leading zeros and long digit strings.
                    dataRange.Cells[i * recWidth + 4, 1] = "'" + detail.BarCode;
                    dataRange.Cells[i * recWidth + 2, 2] = "'" + detail.CusFriendCode;
                    dataRange.Cells[i * recWidth + 3, 2] = detail.CusFriendName;

                    // The right half is filled only when that next label exists, so an odd count
                    // leaves the last right slot empty.
                    if (listCustomerCard4PrintDetaile.Count > i*2 + 1)
                    {
                        var detail1 = listCustomerCard4PrintDetaile[i * 2 + 1];
                        dataRange.Cells[i * recWidth + 4, 7] = "'" + detail1.BarCode;
                        dataRange.Cells[i * recWidth + 2, 8] = "'" + detail1.CusFriendCode;
                        dataRange.Cells[i * recWidth + 3, 8] = detail1.CusFriendName;
                    }
                }
            

                // Excel is shown only after the sheet is filled, so the user can then print or
                // save it.
                app.Visible = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            { 
            }
            
        }

        void EditCustomerCard()
        {
            if (Current_CustomerCard == null)
                return;
            // Dates come from the date filter, not from the form binding.
            Current_CustomerCard.StartDate = Filter_Date.FromValue;
            Current_CustomerCard.EndDate = Filter_Date.ToValue;
            // Updates the stored row with the same id. On success, the edited values are copied
            // back to the grid row and the form is reset.
            if (DataContextHelper.UpdateGenericEntity<CustomerCard>(Current_CustomerCard, true, c => c.CustomerCardId == Current_CustomerCard.CustomerCardId))
            {
                CloneHelper.CloneHelper.CopyDBMLEntityFields(Current_CustomerCard, Current_CustomerCardOnList);
                NewCustomerCard();
            }
        }

        void DeleteCustomerCard()
        {
            // Deletes by the editing card's id, which matches the selected row because selecting
            // it copied its fields.
            if (DataContextHelper.DeleteGenericEntity<CustomerCard>(c => c.CustomerCardId == Current_CustomerCard.CustomerCardId))
            {
                listCustomerCard.Remove(Current_CustomerCardOnList);
                MessageBoxHelper.ShowMessageBox_DeleteSucc("Phát hành thẻ");
                NewCustomerCard();
            }
            else
                MessageBoxHelper.ShowMessageBox_DeleteFail("Phát hành thẻ");
        }

        /// <summary>
        /// Regenerates the scan code right before the insert, so the suffix reflects the stored
        /// cards at that moment, then takes the dates from the filter.
        /// </summary>
        void AddCustomerCard()
        {
            //get created scancode
            Current_CustomerCard.ScanCode = CreateScanCodeAuto();
            Current_CustomerCard.StartDate = Filter_Date.FromValue;
            Current_CustomerCard.EndDate = Filter_Date.ToValue;

            //gan mac dinh khi khong chon ngay
            if(Current_CustomerCard.StartDate == null)
                Current_CustomerCard.StartDate = DateTime.Today;
            // A missing end date also defaults to today; if the end then falls before the start,
            // it is set equal to the start.
            if (Current_CustomerCard.EndDate == null)
                Current_CustomerCard.EndDate = DateTime.Today;

            //trường hợp ngày kết thúc nhỏ hơn ngày bắt đầu
            if (Current_CustomerCard.EndDate < Current_CustomerCard.StartDate)
                Current_CustomerCard.EndDate = Current_CustomerCard.StartDate;

            // On success, the same object is added to the grid, and NewCustomerCard then swaps in
            // a fresh editing card so later typing does not alter that row.
            if (DataContextHelper.InsertGenericEntity<CustomerCard>(Current_CustomerCard))
            {
                listCustomerCard.Add(Current_CustomerCard);
                MessageBoxHelper.ShowMessageBox_InsertSucc("Phát hành thẻ");
                NewCustomerCard();
            }
            else
                MessageBoxHelper.ShowMessageBox_InsertFail("Phát hành thẻ");
        }

        void NewCustomerCard()
        {
            Current_CustomerCard = new CustomerCard()
            {
                ScanCode = string.Empty,
                EndDate = DateTime.Today,
                StartDate = DateTime.Today,
                Note = string.Empty,
                CardTypeId = 0,
                CusFriendlyId = 0
            };
            CusFriendlyControl.Clear();
            // Clearing the selection re-enables Add and disables edit, delete and export.
            Current_CustomerCardOnList = null;

            // Null filter dates make AddCustomerCard fall back to today.
            Filter_Date.FromValue = null;
            Filter_Date.ToValue = null;

            ComboBox_CardType.Focus();
        }
    }
}
