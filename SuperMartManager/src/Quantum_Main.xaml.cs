/*
 * Maintains combined service materials (MaterialType MaGop) and the component rows (Quantum
 * records) that make up each one, where each row pairs a HangHoa material with a conversion,
 * quantity and price. On first load, every service that has saved rows goes into
 * ListView_MaterialQuantum. Selecting a service reloads its rows into ListView_Detail. Selecting a
 * row copies it into a separate form object bound to Grid_QuantumDetail. Add, edit and delete
 * write through DataContextHelper and then reload, so each service's PriceAfterVAT stays the sum
 * of its rows' TotalPrice. Both lists are bound to specific collection instances, so they must be
 * replaced through their property setters.
 */
#region using
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using System.Windows.Input;

using DBMLHelper;
using WelviNix;
using ThreadHelper;
using Controls.ControlsHelper;
using Utilities.CommandBinding;
using Utilities.Validation;
using Viewer;
using System.ComponentModel;
using System.Collections.ObjectModel;
using SuperMartShared.DatatCache;
using SuperMartShared.Constants;
using CloneHelper;
using System.Windows.Data;
using SuperMartShared;

#endregion


namespace SuperMartManager
{
    /// <summary>
    /// Interaction logic for Quantum_Main.xaml
    /// </summary>
    public partial class Quantum_Main : UserControl, IView
    {

        #region ====== Fields - Khởi tạo ======

        /// <summary>
        /// Guards the Loaded handler, since WPF raises Loaded again each time the control is
        /// re-added to the visual tree.
        /// </summary>
        bool isload = false;
        private Validator validator = new Validator();

        public Quantum_Main()
        {
            InitializeComponent();

            #region === Init ===

            this.Loaded -= this.Quantum_Main_Loaded;
            this.Loaded += this.Quantum_Main_Loaded;

            #endregion === Init ===
        }

        /// <summary>
        /// Order matters here: the item filters and unit source are set before any data is shown,
        /// and LoadData runs before SetupBinding and SetupEvent. As a result, the items it adds do
        /// not pass through the selection handlers wired later.
        /// </summary>
        void Quantum_Main_Loaded(object sender, RoutedEventArgs e)
        {
            if (isload) return;
            isload = true;
            #region === Init UI ===

            // Restricts the service picker to MaGop materials and the component picker to HangHoa
            // materials.
            MaterialControl_Quantum.FilterCondition4ItemSource = ma => ma.MaterialType == (int)Enum_MaterialType.MaGop;
            MaterialControl_Detail.FilterCondition4ItemSource = ma => ma.MaterialType == (int)Enum_MaterialType.HangHoa;
            ComboBox_UnitConvert.ItemsSource = DataContextHelper.GetGenericEntities<UnitInfo>();
            LoadData(string.Empty);

            SetupValidator();

            SetupBinding();

            SetupEvent();
            MaterialControl_Quantum.Focus();

            #endregion === Init UI ===
        }

        /// <summary>
        /// An empty code loads every Quantum row, because the predicate's IsNullOrEmpty branch is
        /// then true for all rows. Each distinct ServiceCode that matches a cached material is
        /// added once, priced at the sum of its rows. For example, rows (S1, 10), (S1, 5) and (S2,
        /// 7) add S1 at 15 and S2 at 7; the second S1 row is skipped by the Any check. With no rows
        /// it returns before touching the selection.
        /// </summary>
        private void LoadData(string sServiceCode)
        {
            var quantums = DataContextHelper.GetGenericEntitiesWithExp<Quantum>(m => m.ServiceCode == sServiceCode || string.IsNullOrEmpty(sServiceCode)).ToList();
            if (quantums == null || quantums.Count == 0) return;

            foreach (var q in quantums)
            {
                // PriceAfterVAT is set on the instance taken from DatatCaches.Shared_MaterialInfos
                // itself, and that same instance is added to the list.
                var material = DatatCaches.Shared_MaterialInfos.FirstOrDefault(m => m.MaterialCode == q.ServiceCode);
                if (material != null && !ListMaterialQuantum.Any(m => m.MaterialCode == material.MaterialCode))
                {
                    material.PriceAfterVAT = quantums.Where(m => m.ServiceCode == q.ServiceCode).Sum(m => m.TotalPrice);
                    ListMaterialQuantum.Add(material);
                }
            }

            // A code that is already in the list is not re-added, so this call only reselects and
            // scrolls to that entry.
            if (!string.IsNullOrEmpty(sServiceCode))
                CurrentMaterialQuantumOnList = ListMaterialQuantum.FirstOrDefault(m => m.MaterialCode == sServiceCode);
        }


        #endregion ====== Fields - Khởi tạo ======

        #region ====== Properties -  ======

        private ObservableCollection<MaterialInfo> _ListMaterialQuantum;
        private ObservableCollection<Quantum> _ListQuantumDetail;

        /// <summary>
        /// The getter creates the collection lazily and binds the ListView to it on first use. The
        /// setter rebinds, because the view holds the instance it was bound to, and assigning the
        /// field alone would leave the view showing the old collection.
        /// </summary>
        private ObservableCollection<MaterialInfo> ListMaterialQuantum
        {
            get
            {
                if (_ListMaterialQuantum == null)
                {
                    _ListMaterialQuantum = new ObservableCollection<MaterialInfo>();
                    ListView_MaterialQuantum.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = _ListMaterialQuantum });
                }
                return _ListMaterialQuantum;
            }

            set
            {
                _ListMaterialQuantum = value;
                ListView_MaterialQuantum.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = _ListMaterialQuantum });
            }
        }

        private ObservableCollection<Quantum> ListQuantumDetail
        {
            get
            {
                if (_ListQuantumDetail == null)
                {
                    _ListQuantumDetail = new ObservableCollection<Quantum>();
                    ListView_Detail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = _ListQuantumDetail });
                }
                return _ListQuantumDetail;
            }

            set
            {
                _ListQuantumDetail = value;
                ListView_Detail.SetBinding(ItemsControl.ItemsSourceProperty, new Binding() { Source = _ListQuantumDetail });
            }
        }

        /// <summary>
        /// Setting this selects the item and scrolls it into view. The SelectionChanged handler
        /// then reloads the detail rows for the new selection.
        /// </summary>
        private MaterialInfo CurrentMaterialQuantumOnList
        {
            get { return (MaterialInfo)ListView_MaterialQuantum.SelectedItem; }
            set
            {
                if (value == null) ListView_MaterialQuantum.SelectedItem = null;
                ListView_MaterialQuantum.SelectedItem = value;
                ListView_MaterialQuantum.ScrollIntoView(ListView_MaterialQuantum.SelectedItem);
            }
        }

        private MaterialInfo CurrentMaterial
        {
            get { return MaterialControl_Quantum.Current_MaterialInfo; }
        }

        private MaterialInfo CurrentMaterialDetail
        {
            get { return MaterialControl_Detail.Current_MaterialInfo; }
        }

        /// <summary>
        /// This is the editing form's object, which is separate from the selected list row. The
        /// getter returns null until the setter has run once. The setter shows the row's material
        /// and hooks the recalculation handler; the remove-then-add keeps one subscription even
        /// when the same object is assigned twice.
        /// </summary>
        private Quantum CurrentQuantumDetail
        {
            get { return (Quantum)Grid_QuantumDetail.DataContext; }
            set
            {
                Grid_QuantumDetail.DataContext = value;
                MaterialControl_Detail.DisplayMaterialWithId(value.MaterialId);
                value.PropertyChanged -= CurrentQuantumDetail_PropertyChanged;
                value.PropertyChanged += CurrentQuantumDetail_PropertyChanged;
            }

        }

        /// <summary>
        /// Recomputes TotalPrice as Price times the ratio Quantity / Converts, with that ratio
        /// computed before the decimal cast. For example, Price 15, Quantity 2 and Converts 1 give
        /// 30. Converts 0 yields 0 instead of dividing.
        /// </summary>
        private void CurrentQuantumDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var temp = (Quantum)sender;
            if (e.PropertyName == "Converts" || e.PropertyName == "Quantity" || e.PropertyName == "Price")
                temp.TotalPrice = temp.Converts == 0 ? 0 : temp.Price * (decimal)(temp.Quantity / temp.Converts);
        }

        private Quantum CurrentQuantumDetailOnList
        {
            get { return (Quantum)ListView_Detail.SelectedItem; }
            set { ListView_Detail.SelectedItem = value; }
        }

        private UnitInfo CurrentUnitConvert
        {
            get { return (UnitInfo)ComboBox_UnitConvert.SelectedItem; }
        }

        #endregion ====== Properties -  ======

        #region ====== Methods - SetupValidator ======
        private void SetupValidator()
        {
        }
        #endregion ====== Methods - SetupValidator ======

        #region ====== Methods - SetupBinding ======

        /// <summary>
        /// Each handler pair is an action plus a can-execute check. Add passes only when a service
        /// is selected, no detail row is selected, and both a component material and a unit are
        /// chosen, so Add and Edit are never available together. Edit and Delete each need both a
        /// selected service and a selected row.
        /// </summary>
        private void SetupBinding()
        {
            #region === Button ===

            CommandBindingHelper.AssignCondition(this, Button_DeleteQuantum,
                (s, e) =>
                {
                    DeleteQuantum();
                },
                (s, e) =>
                {
                    CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterialQuantumOnList != null);
                });

            QuantumCommand.InitCommand(null, (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                                      () => NewCalcularQuantum(), (s, e) =>
                                      {
                                          CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterialQuantumOnList != null);
                                      },
                                      () => AddNewQuantumDetail(), (s, e) =>
                                      {
                                          CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterialQuantumOnList != null && CurrentQuantumDetailOnList == null && CurrentMaterialDetail != null && CurrentUnitConvert != null);
                                      },
                                      () => EditQuantumDetail(), (s, e) =>
                                      {
                                          CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterialQuantumOnList != null && CurrentQuantumDetailOnList != null);
                                      },
                                      () => DeleteQuantumDetail(), (s, e) =>
                                      {
                                          CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, true, CurrentMaterialQuantumOnList != null && CurrentQuantumDetailOnList != null);
                                      },
                                      null, (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true),
                                      null, (s, e) => CommandBindingHelper.OnCanExecute_SyncButtonVisibility(e, false, true)
                    );

            #endregion === Button ===
        }

        /// <summary>
        /// Replaces the form object with a fresh one instead of clearing the old one. After an add,
        /// the old object is the row just placed in ListQuantumDetail, so further typing must not
        /// change that row. Converts and Quantity defaults come from QuantumContant.Instance.
        /// </summary>
        private void NewCalcularQuantum()
        {
            CurrentQuantumDetail = new Quantum()
            {
                Converts = QuantumContant.Instance.QuantumConvert,
                Quantity = QuantumContant.Instance.QuantumQuantity,
                Price = 0,
                TotalPrice = 0
            };
            MaterialControl_Detail.Clear();
            MaterialControl_Detail.Focus();
        }
        /// <summary>
        /// Resets the whole screen: both pickers, the form, the detail list and the unit. It then
        /// returns focus to the service picker.
        /// </summary>
        private void NewQuantum()
        {
            MaterialControl_Quantum.Clear();
            MaterialControl_Detail.Clear();
            NewCalcularQuantum();
            ListQuantumDetail = new ObservableCollection<Quantum>();
            ComboBox_UnitConvert.SelectedItem = null;

            MaterialControl_Quantum.Focus();
        }
        #endregion ====== Methods - SetupBinding ======

        #region ====== Methods - SetupEvent ======

        /// <summary>
        /// Every handler is removed before it is added, so a repeated call never subscribes the
        /// same handler twice.
        /// </summary>
        private void SetupEvent()
        {
            Button_Exit.Click -= Button_Exit_Click;
            Button_Exit.Click += Button_Exit_Click;

            Button_NewQuantum.Click -= this.Button_NewQuantum_Click;
            Button_NewQuantum.Click += this.Button_NewQuantum_Click;

            #region === Hot keys UI ===

            // Chains the component picker to TextBox_Converts and TextBox_Converts to
            // TextBox_Quantity. Each link is gated by its condition: a material must be chosen,
            // and Converts must be positive.
            new ControlQueueHelper(() => CurrentMaterialDetail != null, MaterialControl_Detail, TextBox_Converts);

            new ControlQueueHelper(() => CurrentQuantumDetail.Converts > 0, TextBox_Converts, TextBox_Quantity);

            TextBox_Quantity.KeyDown -= this.TextBox_Quantity_KeyUp;
            TextBox_Quantity.KeyDown += this.TextBox_Quantity_KeyUp;

            ListView_MaterialQuantum.SelectionChanged -= new SelectionChangedEventHandler(this.ListView_MaterialQuantum_SelectionChanged);
            ListView_MaterialQuantum.SelectionChanged += new SelectionChangedEventHandler(this.ListView_MaterialQuantum_SelectionChanged);

            ListView_MaterialQuantum.KeyUp -= new KeyEventHandler(this.ListView_MaterialQuantum_KeyUp);
            ListView_MaterialQuantum.KeyUp += new KeyEventHandler(this.ListView_MaterialQuantum_KeyUp);

            ListView_Detail.SelectionChanged -= new SelectionChangedEventHandler(this.ListView_Detail_SelectionChanged);
            ListView_Detail.SelectionChanged += new SelectionChangedEventHandler(this.ListView_Detail_SelectionChanged);

            MaterialControl_Quantum.KeyUp -= this.MaterialControl_Quantum_KeyUp;
            MaterialControl_Quantum.KeyUp += this.MaterialControl_Quantum_KeyUp;

            MaterialControl_Detail.SelectionChanged -= this.MaterialControl_Detail_SelectionChanged;
            MaterialControl_Detail.SelectionChanged += this.MaterialControl_Detail_SelectionChanged;

            ComboBox_UnitConvert.KeyUp -= this.ComboBox_UnitConvert_KeyUp;
            ComboBox_UnitConvert.KeyUp += this.ComboBox_UnitConvert_KeyUp;

            #endregion === Hot keys UI ===

        }

        void Button_NewQuantum_Click(object sender, RoutedEventArgs e)
        {
            NewQuantum();
        }

        /// <summary>
        /// Copies the chosen material's PriceAfterVAT into the form. When Quantum raises
        /// PropertyChanged for Price, the handler above recomputes TotalPrice.
        /// </summary>
        void MaterialControl_Detail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CurrentMaterialDetail != null) CurrentQuantumDetail.Price = CurrentMaterialDetail.PriceAfterVAT;
        }

        /// <summary>
        /// Pressing Enter on a chosen unit performs Add when no detail row is selected and Edit
        /// when one is. Each action also needs its command's enabled flag, and it is dispatched
        /// through Runner.RunInMainThread.
        /// </summary>
        void ComboBox_UnitConvert_KeyUp(object sender, KeyEventArgs e)
        {
            if (CurrentUnitConvert != null && e.Key == Key.Return)
            {
                if (QuantumCommand.Button_Add_IsEnable && CurrentQuantumDetailOnList == null)
                {
                    ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        AddNewQuantumDetail();
                    });
                }

                else if (QuantumCommand.Button_Edit_IsEnable && CurrentQuantumDetailOnList != null)
                {
                    ThreadHelper.Runner.RunInMainThread(() =>
                    {
                        this.EditQuantumDetail();
                    });
                }
            }
        }

        /// <summary>
        /// Copies the selected row's fields into the form object rather than binding the row
        /// itself, so edits stay off the list until EditQuantumDetail saves them. MaterialCode and
        /// MaterialName are filled from the material cache by MaterialId.
        /// </summary>
        private void ListView_Detail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            if (CurrentQuantumDetailOnList != null)
            {
                CloneHelper.CloneHelper.CopyDBMLEntityFields<Quantum>(CurrentQuantumDetailOnList, CurrentQuantumDetail);
                var temp = DatatCaches.Shared_MaterialInfos.Where(m => m.MaterialId == CurrentQuantumDetailOnList.MaterialId).FirstOrDefault();
                CurrentQuantumDetail.MaterialCode = temp.MaterialCode;
                CurrentQuantumDetail.MaterialName = temp.MaterialName;
            }
        }
        /// <summary>
        /// On Enter with a service chosen, a service not yet listed is added as a copy with a zero
        /// price. Because it is a copy, the picker's MaterialInfo is left unchanged. Selecting the
        /// copy fires SelectionChanged, which loads any saved rows for it. A service already in the
        /// list is reselected through LoadData instead of being added again.
        /// </summary>
        private void MaterialControl_Quantum_KeyUp(object sender, KeyEventArgs e)
        {
            if (CurrentMaterial != null && e.Key == Key.Return)
            {
                if (ListMaterialQuantum.Any(m => m.MaterialCode == CurrentMaterial.MaterialCode) == false)
                {
                    var service = new MaterialInfo();
                    CloneHelper.CloneHelper.CopyDBMLEntityFields<MaterialInfo>(CurrentMaterial, service);
                    service.PriceAfterVAT = 0;
                    ListMaterialQuantum.Add(service);
                    ListView_MaterialQuantum.SelectedItem = service;
                    NewCalcularQuantum();
                }
                else
                {
                    this.LoadData(CurrentMaterial.MaterialCode);
                }
            }
        }
        void Button_New_Click(object sender, RoutedEventArgs e)
        {
            this.NewCalcularQuantum();
        }
        void ListView_MaterialQuantum_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete) this.DeleteQuantum();
        }
        /// <summary>
        /// Deletes every Quantum row for the selected service. Only if that succeeds is the service
        /// removed from the list and the screen reset. The Remove argument is read before removal,
        /// while the item is still selected.
        /// </summary>
        void DeleteQuantum()
        {
            if (CurrentMaterialQuantumOnList != null && DataContextHelper.DeleteGenericEntities<Quantum>(q => q.ServiceCode == CurrentMaterialQuantumOnList.MaterialCode))
            {
                ListMaterialQuantum.Remove(CurrentMaterialQuantumOnList);
                ListQuantumDetail = new ObservableCollection<Quantum>();
                this.NewQuantum();
            }
        }

        void ListView_MaterialQuantum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.DisplayQuantumDetailAndNewIt();
        }

        /// <summary>
        /// Rows are reread from the database, not taken from the in-memory list, so the service's
        /// PriceAfterVAT is recomputed from the stored TotalPrice values after every add, edit or
        /// delete that calls this.
        /// </summary>
        private void DisplayQuantumDetailAndNewIt()
        {
            if (CurrentMaterialQuantumOnList == null)
            {
                ListQuantumDetail = new ObservableCollection<Quantum>();
            }
            else
            {
                var aQuantum = DataContextHelper.GetGenericEntitiesWithExp<Quantum>(q => q.ServiceCode == CurrentMaterialQuantumOnList.MaterialCode);
                ListQuantumDetail = new ObservableCollection<Quantum>(aQuantum);
                CurrentMaterialQuantumOnList.PriceAfterVAT = ListQuantumDetail.Sum(q => q.TotalPrice);
            }
            NewCalcularQuantum();
        }

        /// <summary>
        /// Moves focus on to the unit combo only once a positive quantity is entered. The next
        /// Enter there triggers the add or edit.
        /// </summary>
        private void TextBox_Quantity_KeyUp(object sender, KeyEventArgs e)
        {
            if (CurrentQuantumDetail.Quantity > 0 && e.Key == Key.Return) ComboBox_UnitConvert.Focus();
        }

        void Button_Exit_Click(object sender, RoutedEventArgs e)
        {
            ViewManager.CloseView(this);
        }

        /// <summary>
        /// A service may hold a given component material only once, so a second row with the same
        /// MaterialId is ignored without a message. The form object itself is inserted and appended
        /// to the list. NewCalcularQuantum then detaches the form from it. On a failed insert, the
        /// form is kept and a message is shown.
        /// </summary>
        private void AddNewQuantumDetail()
        {
            if (CurrentMaterialDetail == null || CurrentMaterialQuantumOnList == null) return;
            if (ListQuantumDetail.Count > 0 && ListQuantumDetail.Any(s => s.MaterialId == CurrentMaterialDetail.MaterialId)) return;
            CurrentQuantumDetail.ServiceCode = CurrentMaterialQuantumOnList.MaterialCode;

            CurrentQuantumDetail.MaterialId = CurrentMaterialDetail.MaterialId;
            CurrentQuantumDetail.UnitConvert = CurrentUnitConvert.UnitId;

            if (DataContextHelper.InsertGenericEntity<Quantum>(CurrentQuantumDetail))
            {
                ListQuantumDetail.Add(CurrentQuantumDetail);
                // The running service price is increased by the line's TotalPrice, matching the
                // sum LoadData computes on the next load.
                CurrentMaterialQuantumOnList.PriceAfterVAT = CurrentMaterialQuantumOnList.PriceAfterVAT + CurrentQuantumDetail.TotalPrice;
                NewCalcularQuantum();
            }
            else
                MessageBoxHelper.ShowMessageBox("Mã gộp");
        }

        /// <summary>
        /// Deletes by the form's QuantumId, which the row-selection handler copied from the
        /// selected row. When the deleted row is the service's only row, the service entry is also
        /// dropped from the list and the screen is reset. Otherwise, the rows are reloaded.
        /// </summary>
        private void DeleteQuantumDetail()
        {
            if (CurrentMaterialQuantumOnList == null) return;
            if (ListQuantumDetail.Count == 1)
            {
                DataContextHelper.DeleteGenericEntity<Quantum>(q => q.QuantumId == CurrentQuantumDetail.QuantumId);
                ListMaterialQuantum.Remove(CurrentMaterialQuantumOnList);
                ListQuantumDetail.Remove(CurrentQuantumDetailOnList);
                NewQuantum();
            }
            else
            {
                DataContextHelper.DeleteGenericEntity<Quantum>(q => q.QuantumId == CurrentQuantumDetail.QuantumId);
                DisplayQuantumDetailAndNewIt();
            }
        }

        /// <summary>
        /// Saves the form object matched by QuantumId, copies the saved fields back onto the
        /// selected list row, and then reloads the rows so the service total reflects the change.
        /// </summary>
        private void EditQuantumDetail()
        {
            if (CurrentQuantumDetail == null) return;
            if (DataContextHelper.UpdateGenericEntity<Quantum>(CurrentQuantumDetail, true, c => c.QuantumId == CurrentQuantumDetail.QuantumId))
            {
                CloneHelper.CloneHelper.CopyDBMLEntityFields<Quantum>(CurrentQuantumDetail, CurrentQuantumDetailOnList);
                this.DisplayQuantumDetailAndNewIt();
            }
        }

        #endregion ====== Methods - SetupEvent ======
    }
}
