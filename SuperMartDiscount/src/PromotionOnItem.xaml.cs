/*
 * WPF screen for item promotions, where each promotion has a date range and a minimum quantity,
 * and its detail lines name a promoted item and a quantity. Two list views show the promotions and
 * their detail lines. Two edit grids hold, as DataContext, the promotion and the detail being
 * typed in. Selecting a row copies its fields into the edit object, and a successful update copies
 * them back to the row. A promotion created in the form is only shown in the list until its first
 * detail line is added, and then both rows are inserted. Edits are refused once a promotion has
 * started, and deletes after the start only set Disable or InValid instead of removing rows.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Data.Linq;

using Viewer;
using Utilities;
using WelviNix;
using SuperMartShared;
using DBMLHelper;
using DBMLHelper.Linq2SQL;
using CloneHelper;
using Utilities.Validation;
using Utilities.CommandBinding;
using Controls.ControlsHelper;
using SuperMartShared.Utilities;

namespace SuperMartDiscount
{
    /// <summary>
    /// Interaction logic for PromotionOnItem.xaml
    /// </summary>
    public partial class PromotionOnItem : VMUserControls.VMUserControl, IView
    {
        public PromotionOnItem()
        {
            InitializeComponent();
            // Removing the handler before adding it keeps one subscription even if this runs more
            // than once on the same instance.
            Loaded -= new RoutedEventHandler(PromotionOnItem_Loaded);
            Loaded += new RoutedEventHandler(PromotionOnItem_Loaded);
        }

        /// <summary>
        /// WPF raises Loaded each time the control re-enters the visual tree, so this flag stops
        /// events, commands and validators from being wired twice.
        /// </summary>
        private bool isload = false;
        /// <summary>
        /// Marks the two quantity text boxes as required, and several CanExecute conditions below
        /// read IsValid.
        /// </summary>
        private Validator validator = new Validator();

        private MaterialInfo Current_Material { get { return MaterialControl_Sell.Current_MaterialInfo; } }
        private MaterialInfo Current_MaterialPromotion { get { return MaterialPromotion_Sell.Current_MaterialInfo; } }

        #region Currents
        /// <summary>
        /// Edit copy of the promotion, shown in Grid_Promotion. It is a separate object from the
        /// selected list row, except right after CreatePromotion, which adds this same object to
        /// the list and selects it.
        /// </summary>
        private Promotion Current_Promotion
        {
            get
            {
                return (Promotion)Grid_Promotion.DataContext;
            }
            set
            {
                Grid_Promotion.DataContext = value;
            }
        }
        /// <summary>
        /// Selected row in the promotion list, or null when nothing is selected, which
        /// NewCreatePromotion forces.
        /// </summary>
        private Promotion Current_PromotionOnList
        {
            get
            {
                return (Promotion)ListView_Promotion.SelectedItem;
            }
            set
            {
                ListView_Promotion.SelectedItem = value;
            }
        }
        /// <summary>
        /// Edit copy of the detail line in Grid_PromotionDetail. NewPromotionDetail replaces it
        /// with a blank object after each save, so an added row is no longer tied to the form.
        /// </summary>
        private PromotionDetail Current_PromotionDetail
        {
            get
            {
                return (PromotionDetail)Grid_PromotionDetail.DataContext;
            }
            set
            {
                Grid_PromotionDetail.DataContext = value;
            }
        }
        private PromotionDetail Current_PromotionDetailOnList
        {
            get
            {
                return (PromotionDetail)ListView_PromotionDetail.SelectedItem;
            }
            set
            {
                ListView_PromotionDetail.SelectedItem = value;
            }
        }
        /// <summary>
        /// ToArray takes a snapshot of the selection, so callers can remove these items from
        /// ListPromotionDetail while looping over the result.
        /// </summary>
        private PromotionDetail[] Current_PromotionDetailsOnList
        {
            get
            {
                return ListView_PromotionDetail.SelectedItems.Cast<PromotionDetail>().ToArray();
            }
        }
        #endregion

        #region ListChanged
        private ObservableCollection<Promotion> _ListPromotion;
        /// <summary>
        /// The getter builds and binds an empty collection on first use. The setter rebinds
        /// ItemsSource so a replaced collection shows up in the list view.
        /// </summary>
        private ObservableCollection<Promotion> ListPromotion
        {
            get
            {
                if (_ListPromotion == null)
                {
                    _ListPromotion = new ObservableCollection<Promotion>();
                    ListView_Promotion.SetBinding(ItemsControl.ItemsSourceProperty, new Binding()
                    {
                        Source = _ListPromotion,
                    });
                }

                return _ListPromotion;
            }
            set
            {
                _ListPromotion = value;
                ListView_Promotion.SetBinding(ItemsControl.ItemsSourceProperty, new Binding()
                {
                    Source = _ListPromotion,
                });
            }
        }
        private ObservableCollection<PromotionDetail> _ListPromotionDetail;
        /// <summary>
        /// Same lazy-bind and rebind pattern as ListPromotion, for the detail list view.
        /// </summary>
        private ObservableCollection<PromotionDetail> ListPromotionDetail
        {
            get
            {
                if (_ListPromotionDetail == null)
                {
                    _ListPromotionDetail = new ObservableCollection<PromotionDetail>();
                    ListView_PromotionDetail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding()
                    {
                        Source = _ListPromotionDetail,
                    });
                }

                return _ListPromotionDetail;
            }
            set
            {
                _ListPromotionDetail = value;
                ListView_PromotionDetail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding()
                {
                    Source = _ListPromotionDetail,
                });
            }
        }
        #endregion

        #region Load

        /// <summary>
        /// When checked, LoadPromotion hides promotions whose ToTime is before today.
        /// </summary>
        private bool justGetEnable { get { return CheckBox_IsDisplayItem.IsChecked.Value; } }

        void PromotionOnItem_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            // Events and command conditions are set up before data is loaded and before
            // NewCreatePromotion puts the first blank promotion into the form.
            SetupEvent();
            SetupCommandBinding();
            LoadPromotion();

            NewCreatePromotion();
            ControlQueueHelper.Focus(MaterialControl_Sell);
        }

        private void LoadPromotion()
        {
            // Loads promotions that are not disabled, together with their PromotionDetails, so
            // that selecting a row needs no second query. For example, with the box checked and
            // today being the 10th, a promotion ending on the 9th is left out.
            var _ListPromotions = DataContextHelper.GetGenericEntitiesWithExp<Promotion>(p => p != null && p.Disable == false
                && (justGetEnable == false || p.ToTime >= DateTime.Today)
                , new PrefetchPaths().Add<Promotion>(p => p.PromotionDetails))
                .ToList();
            // When the query returns nothing, the list already on screen is kept rather than
            // cleared.
            if (_ListPromotions != null && _ListPromotions.Count > 0)
            {
                ListPromotion = new ObservableCollection<Promotion>(_ListPromotions);
            }
        }

        #endregion

        private void SetupCommandBinding()
        {
            validator.AddRequiredValidator<TextBox>(TextBox_QuantityMin, TextBox_PromotionQuantity);

            // Each action is passed with a CanExecute lambda. The lambda after AddPromotion
            // enables it only when a promotion is selected, no detail row is selected (so the form
            // holds a new line), both quantities pass validation and a promoted material is
            // chosen.
            PromotionCommand.InitCommand(null, (s, e) => e.OnCanExecute_SyncButtonVisibility(false, true),
                () => NewPromotionDetail(),
                (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true),
                () => AddPromotion(),
                (s, e) => e.OnCanExecute_SyncButtonVisibility(true, Current_PromotionOnList != null && Current_PromotionDetailOnList == null && validator.IsValid && Current_MaterialPromotion != null),
                () => EditPromotionDetail(),
                (s, e) => e.OnCanExecute_SyncButtonVisibility(true, Current_PromotionDetailOnList != null),
                () => DeletePromotionDetail(),
                (s, e) => e.OnCanExecute_SyncButtonVisibility(true, Current_PromotionDetailOnList != null && validator.IsValid),
                null,
                (s, e) => e.OnCanExecute_SyncButtonVisibility(false, true),
                () => ViewerHelper.CloseFunction(this),
                (s, e) => e.OnCanExecute_SyncButtonVisibility(true, true));

            // Edit needs a selected promotion and valid quantities. Delete only needs a selected
            // promotion.
            this.AssignCondition(Button_EditPromotion, (sender1, e1) => { EditPromotion(); }, (sender2, e2) => { e2.OnCanExecute_SyncButtonVisibility(true, Current_PromotionOnList != null && validator.IsValid); });
            this.AssignCondition(Button_DeletePromotion, (sender1, e1) => { DeletePromotion(); }, (sender2, e2) => { e2.OnCanExecute_SyncButtonVisibility(true, Current_PromotionOnList != null); });

            // Create needs a sold material and a QuantityMin above zero. CreatePromotion still
            // checks the dates itself.
            this.AssignCondition(Button_CreatePromotion, (sender1, e1) => { CreatePromotion(); }, (sender2, e2) => { e2.OnCanExecute_SyncButtonVisibility(true, Current_Material != null && Current_Promotion.QuantityMin > 0); });
        }

        private void SetupEvent()
        {
            Button_NewPromotion.Click -= Button_NewPromotion_Click;
            Button_NewPromotion.Click += Button_NewPromotion_Click;

            #region ControlQueue
            // Each helper takes a source control and the control after it, some with a condition
            // on the current form state.
            new ControlQueueHelper(() => Current_Promotion != null, MaterialPromotion_Sell, datePicker_StartDate);
            new ControlQueueHelper(datePicker_StartDate, datePicker_EndDate);
            new ControlQueueHelper(datePicker_EndDate, TextBox_QuantityMin);
            new ControlQueueHelper(() => Current_Promotion.QuantityMin > 0, TextBox_QuantityMin, TextBox_PromotionQuantity);
            new ControlQueueHelper(() => Current_Material != null, MaterialControl_Sell, datePicker_StartDate);
            new ControlQueueHelper(() => Current_MaterialPromotion != null, MaterialPromotion_Sell, TextBox_PromotionQuantity);
            #endregion

            #region Event
            TextBox_PromotionQuantity.KeyUp -= TextBox_PromotionQuantity_KeyUp;
            TextBox_PromotionQuantity.KeyUp += TextBox_PromotionQuantity_KeyUp;

            ListView_PromotionDetail.SelectionChanged -= ListView_PromotionDetail_SelectionChanged;
            ListView_PromotionDetail.SelectionChanged += ListView_PromotionDetail_SelectionChanged;

            ListView_Promotion.SelectionChanged -= ListView_Promotion_SelectionChanged;
            ListView_Promotion.SelectionChanged += ListView_Promotion_SelectionChanged;

            ListView_PromotionDetail.KeyUp -= ListView_PromotionDetail_KeyUp;
            ListView_PromotionDetail.KeyUp += ListView_PromotionDetail_KeyUp;


            ListView_Promotion.KeyUp -= ListView_Promotion_KeyUp;
            ListView_Promotion.KeyUp += ListView_Promotion_KeyUp;

            TextBox_QuantityMin.KeyUp -= TextBox_QuantityMin_KeyUp;
            TextBox_QuantityMin.KeyUp += TextBox_QuantityMin_KeyUp;

            CheckBox_IsDisplayItem.Click -= CheckBox_IsDisplayItem_Click;
            CheckBox_IsDisplayItem.Click += CheckBox_IsDisplayItem_Click;

            #endregion
        }

        void CheckBox_IsDisplayItem_Click(object sender, RoutedEventArgs e)
        {
            LoadPromotion();
        }

        /// <summary>
        /// The form is reset first, and then the list is reloaded, which drops promotions that were
        /// created in the form but never saved because no detail line was added.
        /// </summary>
        void Button_NewPromotion_Click(object sender, RoutedEventArgs e)
        {
            NewCreatePromotion();
            LoadPromotion();
        }


        /// <summary>
        /// Stores the chosen material's id on the detail being edited, which AddPromotion and
        /// EditPromotionDetail then save.
        /// </summary>
        private void MaterialPromotion_Sell_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_MaterialPromotion != null && Current_PromotionDetail != null)
            {
                Current_PromotionDetail.ItemId = Current_MaterialPromotion.MaterialId;
            }
        }

        private void TextBox_QuantityMin_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter only creates when the Create button's CanExecute has left it enabled.
            if (e.Key == Key.Return && Button_CreatePromotion.IsEnabled)
                CreatePromotion();
        }

        void ListView_PromotionDetail_KeyUp(object sender, KeyEventArgs e)
        {
            if (Current_PromotionDetailOnList != null && e.Key == Key.Delete)
            {
                DeletePromotionDetail();
            }
        }

        /// <summary>
        /// The Delete key follows DeletePromotion: a promotion that has started is only flagged
        /// Disable; a future one loses its detail lines first and then the promotion row.
        /// </summary>
        void ListView_Promotion_KeyUp(object sender, KeyEventArgs e)
        {
            if (Current_PromotionOnList != null && e.Key == Key.Delete)
            {
                // A promotion whose FromTime is today or earlier counts as started and goes
                // through DeletePromotion's soft delete.
                if (Current_Promotion.FromTime <= DateTime.Now.Date)
                    DeletePromotion();
                else if (DataContextHelper.DeleteGenericEntities<PromotionDetail>(p => p.PromotionId == Current_PromotionOnList.PromotionId))
                {
                    // The detail list is cleared as soon as the detail rows are gone, even if
                    // deleting the promotion row then fails.
                    ListPromotionDetail = new ObservableCollection<PromotionDetail>();
                    if (DataContextHelper.DeleteGenericEntity<Promotion>(p => p.PromotionId == Current_PromotionOnList.PromotionId))
                    {
                        ListPromotion.Remove(Current_PromotionOnList);
                        NewCreatePromotion();
                        MessageBoxHelper.ShowMessageBox_DeleteSucc("Khuyến mãi");
                    }
                    else MessageBoxHelper.ShowMessageBox_DeleteFail("Khuyến mãi");
                }
            }
        }

        private void ListView_Promotion_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Current_PromotionOnList != null)
            {
                // Copies the selected row into the edit object, so typing in the grid does not
                // change the list row until an update succeeds.
                Current_PromotionOnList.CopyDBMLEntityFields(Current_Promotion);
                // Detail lines flagged InValid by a soft delete are left out of the list.
                ListPromotionDetail = new ObservableCollection<PromotionDetail>(Current_PromotionOnList.PromotionDetails.Where(p => !p.InValid));
                NewPromotionDetail();
                ControlQueueHelper.Focus(MaterialPromotion_Sell);
            }
        }

        private void ListView_PromotionDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A null selection, as set by NewPromotionDetail, leaves the edit object untouched.
            if (Current_PromotionDetailOnList != null)
                Current_PromotionDetailOnList.CopyDBMLEntityFields(Current_PromotionDetail);
        }

        void TextBox_PromotionQuantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && PromotionCommand.Button_Add_IsEnable)
                AddPromotion();
        }

        /// <summary>
        /// The checks run in order and the first failure stops the rest. For example, QuantityMin
        /// 2, FromTime tomorrow and ToTime today fail the second check. Nothing is written to the
        /// database here.
        /// </summary>
        private void CreatePromotion()
        {
            if (Current_Promotion.QuantityMin <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Số lượng tối thiểu để khuyến mãi phải lớn hơn 0!", "Contoso thông báo");
                TextBox_QuantityMin.Focus();
            }
            else if (Current_Promotion.FromTime > Current_Promotion.ToTime)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "Contoso thông báo");
            }
            else if (Current_Promotion.FromTime < DateTime.Today)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải lớn hơn hoặc bằng ngày hiện tại", "Contoso thông báo");
            }
            else
            {
                // The promotion is added to the list and selected, and selecting it fills the
                // empty detail list through ListView_Promotion_SelectionChanged, ready for the
                // first line.
                NewPromotionDetail();
                ListPromotion.Add(Current_Promotion);
                ListView_Promotion.SelectedItem = Current_Promotion;
                ControlQueueHelper.Focus(MaterialPromotion_Sell);
            }
        }

        private void AddPromotion()
        {
            if (Current_PromotionDetail.PromotionQuantity <= 0)
            {
                MessageBoxHelper.ShowMessageBox("Số lượng tối thiểu được tặng phải lớn hơn 0!", "Contoso thông báo");
                TextBox_PromotionQuantity.Focus();
            }
            else
            {
                // A promotion is inserted only when it has no detail lines yet and still has
                // PromotionId 0, which is the case after CreatePromotion. If that insert fails,
                // the method returns before any detail is written.
                if ((ListPromotionDetail == null || ListPromotionDetail.Count == 0) && Current_PromotionOnList.PromotionId == 0)
                    if (DataContextHelper.InsertGenericEntity<Promotion>(Current_PromotionOnList)) MessageBoxHelper.ShowMessageBox_InsertSucc("Khuyến mãi");
                    else
                    {
                        MessageBoxHelper.ShowMessageBox_InsertFail("Khuến mãi");
                        return;
                    }
                // Links the detail to the promotion row, using the id that the earlier insert gave
                // it for a new promotion.
                Current_PromotionDetail.PromotionId = Current_PromotionOnList.PromotionId;
                if (DataContextHelper.InsertGenericEntity<PromotionDetail>(Current_PromotionDetail))
                {
                    // The saved object goes into the list, and then NewPromotionDetail swaps a
                    // blank one into the form.
                    ListPromotionDetail.Add(Current_PromotionDetail);
                    NewPromotionDetail();
                    MessageBoxHelper.ShowMessageBox_InsertSucc("Khuyến mãi");
                }
                else MessageBoxHelper.ShowMessageBox_InsertFail("Khuyến mãi");
            }
        }
        
        private void EditPromotionDetail()
        {
            // PromotionDetailId 0 means the line in the form has never been saved, so there is
            // nothing to update.
            if (Current_PromotionDetail.PromotionDetailId == 0) return;
            // This compares against DateTime.Now, including the time of day. A FromTime of today
            // at midnight is already earlier than now, so a promotion starting today cannot be
            // edited.
            if (Current_Promotion.FromTime <= DateTime.Now)
            {
                MessageBoxHelper.ShowMessageBox("Chiết khấu này có thể đã được sử dụng.\nBạn không thể sửa!", "Contoso thông báo");
            }
            else
            {
                if (DataContextHelper.UpdateGenericEntity<PromotionDetail>(Current_PromotionDetail, true, p => p.PromotionDetailId == Current_PromotionDetail.PromotionDetailId))
                {
                    // The copy back to the list row must come before NewPromotionDetail, which
                    // clears the selection and would make Current_PromotionDetailOnList null.
                    Current_PromotionDetail.CopyDBMLEntityFields(Current_PromotionDetailOnList);
                    NewPromotionDetail();
                    MessageBoxHelper.ShowMessageBox_UpdateSucc("Khuyến mãi");
                }
                else MessageBoxHelper.ShowMessageBox_UpdateFail("Khuyến mãi");
            }
        }

        private void EditPromotion()
        {
            // PromotionId 0 is a promotion not yet inserted, which only AddPromotion saves.
            if (Current_Promotion.PromotionId == 0) return;
            if (Current_Promotion.FromTime <= DateTime.Now)
            {
                MessageBoxHelper.ShowMessageBox("Chiết khấu này có thể đã được sử dụng.\nBạn không thể sửa!", "Contoso thông báo");
            }
            else if (Current_Promotion.FromTime > Current_Promotion.ToTime)
            {
                MessageBoxHelper.ShowMessageBox("Ngày bắt đầu phải nhỏ hơn hoặc bằng ngày kết thúc", "Contoso thông báo");
            }
            else
            {
                if (DataContextHelper.UpdateGenericEntity<Promotion>(Current_Promotion, true, p => p.PromotionId == Current_Promotion.PromotionId))
                {
                    // Pushes the saved values back into the selected row so the list shows them.
                    Current_Promotion.CopyDBMLEntityFields(Current_PromotionOnList);
                    MessageBoxHelper.ShowMessageBox_UpdateSucc("Khuyến mãi");
                }
                else MessageBoxHelper.ShowMessageBox_UpdateFail("Khuyến mãi");
            }
        }

        private void DeletePromotion()
        {
            // A promotion that started on or before today is soft-deleted by setting Disable,
            // which LoadPromotion filters out. On this branch no message is shown on success or
            // failure.
            if (Current_Promotion.FromTime <= DateTime.Now.Date)
            {
                Current_Promotion.Disable = true;
                if (DataContextHelper.UpdateGenericEntity<Promotion>(Current_Promotion, true, p => p.PromotionId == Current_Promotion.PromotionId))
                {
                    ListPromotion.Remove(Current_PromotionOnList);
                    NewCreatePromotion();
                }
            }
            else
            {
                // Detail rows are deleted before the promotion row. The first else belongs to the
                // inner if and the second to this one, so each failure shows a message.
                if (DataContextHelper.DeleteGenericEntities<PromotionDetail>(p => p.PromotionId == Current_PromotionOnList.PromotionId))
                    if (DataContextHelper.DeleteGenericEntity<Promotion>(p => p.PromotionId == Current_PromotionOnList.PromotionId))
                    {
                        ListPromotion.Remove(Current_PromotionOnList);
                        NewCreatePromotion();
                        MessageBoxHelper.ShowMessageBox_DeleteSucc("Khuyến mãi");
                    }
                    else MessageBoxHelper.ShowMessageBox_DeleteFail("Khuyến mãi");
                else MessageBoxHelper.ShowMessageBox_DeleteFail("Khuyến mãi");
            }
        }

        private void DeletePromotionDetail()
        {
            // Like DeletePromotion, after the promotion has started a detail line is only flagged
            // InValid and kept in the database.
            if (Current_Promotion.FromTime <= DateTime.Now.Date)
            {
                Current_PromotionDetail.InValid = true;
                if (DataContextHelper.UpdateGenericEntity<PromotionDetail>(Current_PromotionDetail, true, p => p.PromotionDetailId == Current_PromotionDetail.PromotionDetailId))
                {
                    ListPromotionDetail.Remove(Current_PromotionDetailOnList);
                    NewPromotionDetail();
                }
            }
            else
            {
                // Deleting the only detail line removes the whole promotion through
                // DeletePromotion, which takes its not-yet-started branch here. This matches
                // AddPromotion, which inserts the promotion with its first line.
                if (ListPromotionDetail.Count == 1)
                {
                    DeletePromotion();
                }
                else if (DataContextHelper.DeleteGenericEntities<PromotionDetail>(p => Current_PromotionDetailsOnList.Select(d => d.PromotionDetailId).Contains(p.PromotionDetailId)))
                {
                    foreach (var item in Current_PromotionDetailsOnList)
                        ListPromotionDetail.Remove(item);
                    NewPromotionDetail();
                    MessageBoxHelper.ShowMessageBox_DeleteSucc("Khuyến mãi");
                }
                else MessageBoxHelper.ShowMessageBox_DeleteFail("Khuyến mãi");
            }
        }

        private void NewCreatePromotion()
        {
            // The selection is cleared before the form object is replaced. The selection handler
            // ignores null, so no row is copied into the form.
            ListView_Promotion.SelectedItem = null;
            ListPromotionDetail = new ObservableCollection<PromotionDetail>();
            // Defaults pass CreatePromotion's checks, because a one-day promotion today with
            // QuantityMin 1 is valid.
            Current_Promotion = new Promotion()
            {
                FromTime = DateTime.Today,
                ToTime = DateTime.Today,
                QuantityMin = 1,
                Note = string.Empty
            };
            ControlQueueHelper.Focus(MaterialControl_Sell);
        }

        private void NewPromotionDetail()
        {
            ListView_PromotionDetail.SelectedItem = null;
            // Empty strings and a quantity of 1 give the bound fields values to show before a
            // material is picked.
            Current_PromotionDetail = new PromotionDetail()
            {
                Note = string.Empty,
                PromotionQuantity = 1,
                ItemCode = string.Empty,
                Itemname = string.Empty
            };
            ControlQueueHelper.Focus(MaterialPromotion_Sell);
        }
    }
}
