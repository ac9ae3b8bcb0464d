/*
 * A WPF user control that maintains discount rules based on the total money of a purchase: a money
 * range, a discount percent and an active date period. On its first Loaded event it loads every
 * stored rule into an observable list bound to the ListView, wires key and selection events and
 * commands, and puts a fresh default rule into the edit grid. The grid's entity and the selected
 * list row are separate objects: selecting a row copies its fields into the grid, and Edit writes
 * the grid to the database, then copies it back to the row. Add rejects a rule whose period
 * overlaps any stored rule, and Delete removes the selected rows by id in the background.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Assergs.Windows.Controls;
using Controls.ControlsHelper;
using CloneHelper;
using DBMLHelper;
using Utilities.CommandBinding;
using VMUserControls;
using Viewer;
using ThreadHelper;

namespace SuperMartDiscount
{
    /// <summary>
    /// Interaction logic for DiscountOnBuildByTotalMoney.xaml
    /// </summary>
    public partial class DiscountOnBuildByTotalMoney : VMUserControl, IView
    {
        /// <summary>
        /// Backing store for the rule list. The ListView binds to this exact instance, so replacing
        /// it requires a new binding.
        /// </summary>
        ObservableCollection<WelviNix.DisCountOnBuildByTotalMoney> _listDisCountOnBuildByTotalMoney;
        /// <summary>
        /// Guards the Loaded handler, because WPF can raise Loaded again when the control re-enters
        /// the visual tree; without it the list would reload and events and commands would be set
        /// up again.
        /// </summary>
        bool isload = false;

        public DiscountOnBuildByTotalMoney()
        {
            InitializeComponent();
            // Removing before adding keeps the handler attached once.
            this.Loaded -= new System.Windows.RoutedEventHandler(DiscountOnBuildByTotalMoney_Loaded);
            this.Loaded += new System.Windows.RoutedEventHandler(DiscountOnBuildByTotalMoney_Loaded);
        }

        #region -  Properties -

        /// <summary>
        /// The rule being edited, stored as the edit grid's DataContext. The cast throws if the
        /// DataContext holds any other type.
        /// </summary>
        private WelviNix.DisCountOnBuildByTotalMoney Current_DisCountOnBuildByTotalMoney
        {
            get
            {
                var result = (WelviNix.DisCountOnBuildByTotalMoney)this.Grid_DiscountOnItem.DataContext;
                if (result == null)
                {
                    this.Grid_DiscountOnItem.DataContext = null;
                    this.Grid_DiscountOnItem.DataContext = result;
                }
                return result;
            }
            set
            {
                // Clearing to null first forces the grid's bindings to refresh even when the same
                // instance is assigned again.
                this.Grid_DiscountOnItem.DataContext = null;
                this.Grid_DiscountOnItem.DataContext = value;
            }
        }

        /// <summary>
        /// The row selected in the list. It is a separate object from the grid entity. Edit and
        /// Delete are only enabled while this is non-null.
        /// </summary>
        private WelviNix.DisCountOnBuildByTotalMoney Current_DisCountOnBuildByTotalMoneyOnList
        {
            get
            {
                return (WelviNix.DisCountOnBuildByTotalMoney)this.ListView_DiscountOnItem.SelectedItem;
            }
            set
            {
                this.ListView_DiscountOnItem.SelectedItem = value;
            }
        }

        /// <summary>
        /// The getter lazily creates an empty collection and binds it. The setter rebinds because
        /// the binding's Source is the specific collection instance.
        /// </summary>
        private ObservableCollection<WelviNix.DisCountOnBuildByTotalMoney> listDisCountOnBuildByTotalMoney
        {
            get
            {
                if (this._listDisCountOnBuildByTotalMoney == null)
                {
                    this._listDisCountOnBuildByTotalMoney = new ObservableCollection<WelviNix.DisCountOnBuildByTotalMoney>();

                    // SetBinding
                    this.ListView_DiscountOnItem.SetBinding(System.Windows.Controls.ListView.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = this._listDisCountOnBuildByTotalMoney });
                }
                return this._listDisCountOnBuildByTotalMoney;
            }
            set
            {
                this._listDisCountOnBuildByTotalMoney = value;

                // SetBinding
                this.ListView_DiscountOnItem.SetBinding(System.Windows.Controls.ListView.ItemsSourceProperty, new System.Windows.Data.Binding() { Source = this._listDisCountOnBuildByTotalMoney });
            }
        }

        #endregion

        #region - Add DisCountOnBuildByTotalMoney Events -

        /// <summary>
        /// The order matters: the list is loaded before events and commands are wired, and the
        /// default rule is created last so its selection reset happens with the handlers in place.
        /// </summary>
        void DiscountOnBuildByTotalMoney_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            // Load DisCountOnBuildByTotalMoney List
            this.LoadDisCountOnBuildByTotalMoney();
            this.SetupEvent();
            this.CommandBinding();
            this.NewDisCountOnBuildByTotalMoney();
        }

        /// <summary>
        /// Resets the form to defaults: 10 percent for totals from 100000 to 500000, active from
        /// today with no end date. It runs after every add, edit and delete, and from the New
        /// command.
        /// </summary>
        private void NewDisCountOnBuildByTotalMoney()
        {
            this.Current_DisCountOnBuildByTotalMoney = new WelviNix.DisCountOnBuildByTotalMoney()
            {
                MaterialCode = string.Empty,
                PercentDiscount = 10,
                ActiveDateFrom = DateTime.Today,
                MoneyFrom = 100000,
                MoneyTo = 500000,
                ActiveDateTo = null
            };
            // With the selection cleared, the SelectionChanged handler returns early, so it cannot
            // overwrite the fresh default rule.
            this.ListView_DiscountOnItem.SelectedItem = null;

            ControlQueueHelper.Focus(this.TextBox_MoneyFrom);
        }

        #endregion

        #region - Setup Commands -
        /// <summary>
        /// Passes pairs of can-execute and execute delegates to the command control. Edit and
        /// Delete are enabled only with a selected list row. The Save slot has no action. The last
        /// action closes this view through ViewerHelper.CloseFunction.
        /// </summary>
        private void CommandBinding()
        {
            DiscountOnBuildCommand.InitCommand(
                null,

                // Check New Command
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                () => this.NewDisCountOnBuildByTotalMoney(),

                // Check Add Command
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true),
                () => this.AddNew(),

                // Check Edit Command
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_DisCountOnBuildByTotalMoneyOnList != null),
                () => this.Edit(),

                // Check Delete Command
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_DisCountOnBuildByTotalMoneyOnList != null),
                () => this.Delete(),
                
                // Check Save Command (Not Use)
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, this.Current_DisCountOnBuildByTotalMoneyOnList != null),
                null,
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                () => SuperMartShared.Utilities.ViewerHelper.CloseFunction(this),
                
                (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, true)
                );
                #endregion

            }

        #region - Add New DisCountOnBuildByTotalMoney -

        // 1. Add DisCountOnBuildByTotalMoney To Data
        private void AddNew()
        {
            // The start date must be set; an empty start date picker stops the save here.
            if (!this.datePicker_StartDate.SelectedDate.HasValue) return;
            // The overlap test uses the picker values, while the object inserted is the grid's
            // DataContext entity.
            var StartDate = this.datePicker_StartDate.SelectedDate.Value;
            // EndDate stays nullable; a null end date means the rule has no end, so its clause
            // below is treated as always satisfied.
            var EndDate = !this.datePicker_EndDate.SelectedDate.HasValue ? this.datePicker_EndDate.SelectedDate : this.datePicker_EndDate.SelectedDate.Value;
            
            // Step 1A: Run In Background
            ThreadHelper.Runner.RunInBackground(() =>
            {
                // Step 1B: Run In Main Thread
                ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        // Step 1C: Find a discount whose active period overlaps the new one
                        var discount = DataContextHelper.GetGenericEntity<WelviNix.DisCountOnBuildByTotalMoney>(d =>
                                // a) StartDate is not after ActiveDateTo (no ActiveDateTo means no end)
                                (!d.ActiveDateTo.HasValue || StartDate.Date <= d.ActiveDateTo.Value.Date) &&
                                // b) ActiveDateFrom is not after EndDate (no EndDate means no end)
                                (!EndDate.HasValue || d.ActiveDateFrom.Date <= EndDate));

                        // Step 2A: Check is null or not
                        if (discount != null)
                        { // 2A: Mesage Notice
                            // An overlap was found, so nothing is inserted. Step 2C still runs
                            // afterward, so the entered values are replaced by defaults. Two
                            // periods overlap when each one starts no later than the other ends.
                            // For example, with a stored rule for days 1 to 10 and a new start on
                            // day 5 with no end, clause a gives 5 <= 10 and clause b holds because
                            // there is no end, so the rule is rejected. A new rule for days 11 to
                            // 20 fails clause a against that stored rule. Money ranges are not
                            // compared.
                            MessageBoxHelper.ShowMessageBox("Khai báo không hợp lý", "Northwind thông báo");
                        }
                        else
                        { // 2A: add discount to database
                            // The same instance is inserted and added to the list, so the list row
                            // and the grid share one object until NewDisCountOnBuildByTotalMoney
                            // replaces the grid's entity.
                            DataContextHelper.InsertGenericEntity(this.Current_DisCountOnBuildByTotalMoney);

                            // 2B: add discount to list discounts
                            this.listDisCountOnBuildByTotalMoney.Add(this.Current_DisCountOnBuildByTotalMoney);
                        }

                                // Step 2C: Create New discount
                        this.NewDisCountOnBuildByTotalMoney();
                    });
            }, new Shared.ControlLocker.IControlLocker[] { this.ControlLocker_Main });
        }
        #endregion

        #region - Delete DisCountOnBuildByTotalMoney -

        /// <summary>
        /// Deletes every selected row, not only the current one. The ids are captured before the
        /// background work starts, so later selection changes do not affect it.
        /// </summary>
        private void Delete()
        {
            var discounts = this.ListView_DiscountOnItem.SelectedItems.Cast<WelviNix.DisCountOnBuildByTotalMoney>().ToArray();
            // ToArray never returns null, so only the empty-selection check has an effect.
            if (discounts == null || discounts.Length == 0) return;

            // Get Unique Id Material To Delete
            var idDeletes = discounts.Select(dis => dis == null ? 0 : dis.DisCountOnBuildByTotalMoneyId).ToArray();
            
            // Mesage Question Delete?
            if (this.MesageQuestionWhenDelete(discounts))
            {
                // Notice    
                this.TextBlock_Notice.Visibility = System.Windows.Visibility.Visible;

                // Run in Background
                ThreadHelper.Runner.RunInBackground(
                    () =>
                    {
                        // Both values are captured by the lambdas below. bIsfail records whether
                        // any single delete failed, and nCountDelte feeds the running count shown
                        // in the notice.
                        bool bIsfail = false;
                        int nCountDelte = 0;
                        // Delete From Data
                        foreach (var idDelete in idDeletes)
                        {
                            // Each id is deleted in its own call. A row leaves the list only when
                            // its database delete succeeds, so failed rows stay visible.
                            if (DataContextHelper.DeleteGenericEntities<WelviNix.DisCountOnBuildByTotalMoney>(d => d.DisCountOnBuildByTotalMoneyId == idDelete))
                            {   
                                nCountDelte++;
                                // Delete In Run main Thread: removes the listed row with this id.
                                var idRemoved = idDelete;
                                ThreadHelper.Runner.RunInMainThread(() =>
                                    {
                                        // If no row with that id is left in the list,
                                        // FirstOrDefault returns null, and Remove(null) finds
                                        // nothing and leaves the list unchanged.
                                        this.listDisCountOnBuildByTotalMoney.Remove(this.listDisCountOnBuildByTotalMoney.FirstOrDefault(x => x != null && x.DisCountOnBuildByTotalMoneyId == idRemoved));
                                        this.TextBlock_Notice.Text = string.Format("Đã xóa được {0} dòng.", nCountDelte);
                                    });
                            }
                            else
                            {
                                bIsfail = true;
                            }
                        }

                        // Runs once after the loop to report any failure, reset the form and hide
                        // the progress notice.
                        ThreadHelper.Runner.RunInMainThread(() =>
                            {
                                if (bIsfail) MessageBoxHelper.ShowMessageBox("Xóa chiết khấu có cái thất bại", "Northwind thông báo");

                                this.NewDisCountOnBuildByTotalMoney();

                                // Notice    
                                this.TextBlock_Notice.Visibility = System.Windows.Visibility.Collapsed;
                                this.TextBlock_Notice.Text = string.Empty;
                            });

                    }, new Shared.ControlLocker.IControlLocker[] { this.ControlLocker_Main });
            }
        }

        /// <summary>
        /// Builds a confirmation text of at most 10 material codes. For example, with 12 selected
        /// rules the first 10 codes are joined by ", " and " ..." is appended. With exactly 10
        /// there is no ellipsis, because i equals the length.
        /// </summary>
        private bool MesageQuestionWhenDelete(WelviNix.DisCountOnBuildByTotalMoney[] DisCountOnBuildByTotalMoneys)
        {
            StringBuilder strMaterialDelete = new StringBuilder();
            int i = 0;
            // An empty or null selection returns false, which means the delete is not confirmed.
            if (DisCountOnBuildByTotalMoneys == null || DisCountOnBuildByTotalMoneys.Length == 0) return false;
            foreach (WelviNix.DisCountOnBuildByTotalMoney diss in DisCountOnBuildByTotalMoneys)
            {
                strMaterialDelete.AppendFormat("{0}, ", diss.MaterialCode);

                if (++i >= 10) break;
            }
            // Strips the trailing ", " left by the last AppendFormat.
            var strDelete = strMaterialDelete.ToString().TrimEnd(' ', ',');
            if (i < DisCountOnBuildByTotalMoneys.Length) strDelete += " ...";
            // Returns true only when the user confirms the delete.
            if (MessageBoxHelper.QuesionWhenDelete("Chiết khấu dịch vụ", strDelete)) return true;
            return false;
        }
        #endregion

        #region - Edit DisCountOnBuildByTotalMoney -
        /// <summary>
        /// Updates the database row whose id matches the grid entity, using the grid's values. It
        /// then copies those values onto the selected list row so the list shows them, and resets
        /// the form. Because the grid holds a copy, grid edits reach the list only through this
        /// method.
        /// </summary>
        private void Edit()
        {
            DataContextHelper.UpdateGenericEntity(Current_DisCountOnBuildByTotalMoney, true, d => d.DisCountOnBuildByTotalMoneyId == Current_DisCountOnBuildByTotalMoney.DisCountOnBuildByTotalMoneyId);
            CloneHelper.CloneHelper.CopyDBMLEntityFields(Current_DisCountOnBuildByTotalMoney, Current_DisCountOnBuildByTotalMoneyOnList);
            NewDisCountOnBuildByTotalMoney();
        }
        #endregion


        #region - Load DisCountOnBuildByTotalMoney List -
        private void LoadDisCountOnBuildByTotalMoney()
        {
            // Assigning through the property setter rebinds the ListView to the new collection.
            this.listDisCountOnBuildByTotalMoney = new ObservableCollection<WelviNix.DisCountOnBuildByTotalMoney>(DataContextHelper.GetGenericEntities<WelviNix.DisCountOnBuildByTotalMoney>().ToList());
        }
        #endregion

        #region - Setup Events -
        /// <summary>
        /// Each subscription is removed before it is added, so repeated calls do not double the
        /// handlers.
        /// </summary>
        private void SetupEvent()
        {
            this.datePicker_StartDate.KeyUp -= new System.Windows.Input.KeyEventHandler(datePicker_StartDate_KeyUp);
            this.datePicker_StartDate.KeyUp += new System.Windows.Input.KeyEventHandler(datePicker_StartDate_KeyUp);

            this.datePicker_EndDate.KeyUp -= new System.Windows.Input.KeyEventHandler(datePicker_EndDate_KeyUp);
            this.datePicker_EndDate.KeyUp += new System.Windows.Input.KeyEventHandler(datePicker_EndDate_KeyUp);

            this.ListView_DiscountOnItem.SelectionChanged -= new System.Windows.Controls.SelectionChangedEventHandler(ListView_DiscountOnItem_SelectionChanged);
            this.ListView_DiscountOnItem.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(ListView_DiscountOnItem_SelectionChanged);
        }
        #endregion

        #region - Control Events -
        private void TextBox_DiscountMoney_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter in this box triggers an add, but only while the Add button is enabled, so
            // keyboard entry follows the same rule as the button.
            if (e.Key == Key.Return && this.DiscountOnBuildCommand.Button_Add_IsEnable) this.AddNew();
        }

        private void TextBox_QuantityMin_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter moves focus on to the percent field.
            if (e.Key == Key.Return) this.TextBox_PercentDiscount.Focus();
        }

        /// <summary>
        /// Copies the selected row's fields into the grid entity, so the grid edits a copy and the
        /// row is unchanged until Edit. A null selection, such as after a reset, is ignored.
        /// </summary>
        private void ListView_DiscountOnItem_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.Current_DisCountOnBuildByTotalMoneyOnList == null) return;
            CloneHelper.CloneHelper.CopyDBMLEntityFields(this.Current_DisCountOnBuildByTotalMoneyOnList, this.Current_DisCountOnBuildByTotalMoney);
        }

        private void datePicker_EndDate_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter on the end date moves focus on to the percent field.
            if (e.Key == Key.Return) this.TextBox_PercentDiscount.Focus();
        }

        private void datePicker_StartDate_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter on the start date moves focus on to the end date.
            if (e.Key == Key.Return) this.datePicker_EndDate.Focus();
        }
        #endregion
    }
}
