/*
 * Adds type-ahead filtering to a WPF ComboBox. It makes the box editable, hooks key, focus,
 * selection and toggle-button events, and rebuilds ItemsSource from a source sequence. That
 * sequence is narrowed by an optional entity predicate and by the typed text, matched through a
 * string selector. Without a search field name the filtering runs synchronously in FilterCombo;
 * with one, matching runs on a new thread and a newer keystroke makes older work stop or be
 * discarded through the shared Text4Searching field. Results are capped at MAXLEN items, and
 * bindings on SelectedValue, SelectedItem and Text are detached and reattached around most
 * wholesale ItemsSource swaps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Threading;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Input;

namespace Controls.ComboBoxHelper
{
    /// <summary>
    /// Filtering helper bound to one ComboBox; TEntity is the source item type and must be a
    /// reference type.
    /// </summary>
    public class ComboBoxFilterSupport<TEntity> where TEntity : class
    {
        /// <summary>
        /// Links several helpers so that a selection made in the focused box is copied into the
        /// others. Null helpers and helpers without a combo box are skipped both when hooking
        /// events and when copying.
        /// </summary>
        public static void SyncComboBox<T>(params ComboBoxFilterSupport<T>[] combos) where T : class
        {
            foreach (var combo in combos)
            {
                if (combo != null)
                {
                    if (combo.combobox != null)
                    {

                        combo.combobox.LostFocus += (s1, e1) => { ComboBoxFilterExt.SetIsFocusing((DependencyObject)s1, false); };
                        combo.combobox.GotFocus += (s1, e1) => { ComboBoxFilterExt.SetIsFocusing((DependencyObject)s1, true); };
                        combo.combobox.SelectionChanged += (s1, e1) =>
                        {
                            // Only changes raised while the sender has focus are copied. A box
                            // receiving a copied selection is not focused, so its own
                            // SelectionChanged returns here, and the copies cannot bounce back and
                            // forth.
                            if (ComboBoxFilterExt.GetIsFocusing((DependencyObject)s1) == false) return;
                            if (e1.AddedItems != null && e1.AddedItems.Count > 0)
                            {
                                foreach (ComboBoxFilterSupport<T> c in combos)
                                {
                                    if (c != null && c.combobox != null && (object)c != s1)
                                    {
                                        c.combobox.SelectedItem = e1.AddedItems[0];
                                        // If the added item is not in the target's current
                                        // ItemsSource (for example it was filtered out), setting
                                        // SelectedItem does not take. This check detects that and
                                        // shows just the added items so the selection can be
                                        // displayed.
                                        if (c.combobox.SelectedItem != e1.AddedItems[0])
                                        {
                                            c.combobox.ItemsSource = e1.AddedItems;
                                            c.combobox.SelectedItem = e1.AddedItems[0];
                                        }
                                    }
                                }
                            }

                        };
                    }
                }
            }
        }


        /// <summary>
        /// Unfiltered item sequence; every filter pass starts again from it, so it may be
        /// enumerated many times and from the search thread.
        /// </summary>
        private IEnumerable<TEntity> source;

        private System.Windows.Controls.ComboBox combobox;

        /// <summary>
        /// Optional predicate applied before any text matching; null lets every item through.
        /// Filter maps an item to the string compared with the typed text.
        /// </summary>
        private Func<TEntity, bool> FilterEnitity;
        private Func<TEntity, string> Filter;

        /// <summary>
        /// Write-only. When the value is not among the current items, the list is replaced by a
        /// one-item array holding it, so a value outside the filtered or MAXLEN-capped list can
        /// still be shown.
        /// </summary>
        public object SelectedItem
        {
            set
            {
                if (combobox == null) return;

                combobox.SelectedItem = value;
                if (combobox.SelectedItem != value)
                {
                    combobox.ItemsSource = new object[] { value };
                    combobox.SelectedItem = value;
                }
            }

        }

        /// <summary>
        /// The setter does nothing when there is no combo box, not even storing the value.
        /// Otherwise it detaches the three bindings, rebuilds the list through ShowFullItemSource,
        /// and then reattaches the same Binding objects, so the swap is not written back to the
        /// bound source.
        /// </summary>
        public IEnumerable<TEntity> Source
        {
            get { return source; }
            set
            {
                if (combobox == null) return;

                BindingExpression bindSelectedValue = combobox.GetBindingExpression(Selector.SelectedValueProperty);
                if (bindSelectedValue != null && bindSelectedValue.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, Selector.SelectedValueProperty);
                BindingExpression bindSelectedItem = combobox.GetBindingExpression(Selector.SelectedItemProperty);
                if (bindSelectedItem != null && bindSelectedItem.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, Selector.SelectedItemProperty);

                BindingExpression bindText = combobox.GetBindingExpression(ComboBox.TextProperty);
                if (bindText != null && bindText.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, ComboBox.TextProperty);



                source = value;
                ShowFullItemSource();
                if (bindSelectedValue != null && bindSelectedValue.ParentBinding != null)
                    combobox.SetBinding(Selector.SelectedValueProperty, bindSelectedValue.ParentBinding);
                if (bindSelectedItem != null && bindSelectedItem.ParentBinding != null)
                    combobox.SetBinding(Selector.SelectedItemProperty, bindSelectedItem.ParentBinding);
                if (bindText != null && bindText.ParentBinding != null)
                    combobox.SetBinding(ComboBox.TextProperty, bindText.ParentBinding);


            }
        }

        private System.Windows.Controls.Primitives.Popup _Popup;
        /// <summary>
        /// Looked up from the control template under two part names and cached after the first hit.
        /// A null result is not cached, so the lookup is tried again on the next access.
        /// </summary>
        private System.Windows.Controls.Primitives.Popup Popup
        {
            get
            {
                if (_Popup == null)
                    _Popup = combobox.Template.FindName("PART_Popup", combobox) as Popup;
                if (_Popup == null)
                    _Popup = combobox.Template.FindName("Popup", combobox) as Popup;
                return _Popup;
            }
        }

        private System.Windows.Controls.TextBox _TextBox;
        /// <summary>
        /// Cached once found; ClearSelect, TextFilter and TextFilterNoSelected look the same part
        /// up afresh on each call instead.
        /// </summary>
        private System.Windows.Controls.TextBox TextBox
        {
            get
            {
                if (_TextBox == null)
                {

                    _TextBox = combobox.Template.FindName("PART_EditableTextBox", combobox) as System.Windows.Controls.TextBox;
                }
                return _TextBox;
            }
        }



        /// <summary>
        /// Upper bound on how many items any filter pass puts into ItemsSource.
        /// </summary>
        public int MAXLEN = 200;
        public int MinLenText4Search = 2;

        /// <summary>
        /// True when a search field name was given. It selects the threaded search path and the
        /// matching set of event handlers in Init.
        /// </summary>
        bool IsSearchAble = false;

        Enum_ComboBoxFilterType ComboBoxFilterType = Enum_ComboBoxFilterType.StartWith;

        /// <summary>
        /// Need Implement to Change SelectedValue
        /// </summary>
        public Action actionSelectedItemChanged = null;

        /// <summary>
        /// IsToggleImplement turns true once the template's ToggleButton has been hooked, so the
        /// Loaded retry is registered only if the first attempt failed. IsFirst keeps Init from
        /// attaching handlers twice.
        /// </summary>
        bool IsToggleImplement = false;
        bool IsFirst = false;

        /// <summary>
        /// Keys that never trigger filtering: arrows, confirm and cancel keys, modifiers, Insert,
        /// paging (Next and Prior are PageDown and PageUp), Home, End and the function keys. Down
        /// is listed too, so its handling in ComboBoxFilter_PreviewKeyUp never also runs a filter.
        /// </summary>
        Key[] listKeyNoFilter = new Key[] {
            Key.Left,Key.Right,Key.Up,Key.Down,Key.Return, Key.Tab, Key.Escape,
            Key.LeftAlt,Key.LeftCtrl,Key.LeftShift, Key.RightAlt,Key.RightCtrl,Key.RightShift,

        Key.Insert,  Key.Next,  Key.Prior,  Key.Home,  Key.End,  Key.F1,  Key.F2,  Key.F3,  Key.F4,  Key.F5,  Key.F6,
        Key.F7,  Key.F8,  Key.F9,  Key.F10,  Key.F11,  Key.F12

        };






        /// <summary>
        /// Optional callback run just before the popup takes focus after Down in search mode.
        /// </summary>
        public Action actionFocusWhenKeyDown;

        /// <summary>
        /// The overloads differ only in which arguments they supply; each forwards to Constructor,
        /// with StartWith matching unless a filter type is passed.
        /// </summary>
        public ComboBoxFilterSupport(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField, string displayPath)
        {
            Constructor(combobox, source, filterField, FilterEnitity, displayPath, Enum_ComboBoxFilterType.StartWith);

        }

        public ComboBoxFilterSupport(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField)
        {
            Constructor(combobox, source, filterField, FilterEnitity, string.Empty, Enum_ComboBoxFilterType.StartWith);
        }

        public ComboBoxFilterSupport(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField, Func<TEntity, bool> FilterEnitity)
        {
            Constructor(combobox, source, filterField, FilterEnitity, string.Empty, Enum_ComboBoxFilterType.StartWith);
        }

        public ComboBoxFilterSupport(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField, Func<TEntity, bool> filters, string displayPath)
        {
            Constructor(combobox, source, filterField, filters, displayPath, Enum_ComboBoxFilterType.StartWith);
        }

        /// <summary>
        /// A non-empty fiedNameSearch becomes the TextSearch path and switches the helper to the
        /// threaded search path.
        /// </summary>
        public ComboBoxFilterSupport(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField, Func<TEntity, bool> FilterEnitity, string fiedNameSearch, Enum_ComboBoxFilterType FilterType)
        {

            Constructor(combobox, source, filterField, FilterEnitity, fiedNameSearch, FilterType);

        }

        /// <summary>
        /// IsSearchAble must be set before Init runs, because Init picks its handlers from it. The
        /// initial list is the predicate-filtered source without the MAXLEN cap. SelectedValue is
        /// saved and restored around the swap because replacing ItemsSource can clear the
        /// selection.
        /// </summary>
        void Constructor(ComboBox combobox, IEnumerable<TEntity> source, Func<TEntity, string> filterField, Func<TEntity, bool> FilterEnitity, string fieldName, Enum_ComboBoxFilterType FilterType)
        {
            this.source = source;
            this.Filter = filterField;
            this.combobox = combobox;
            this.FilterEnitity = FilterEnitity;
            this.ComboBoxFilterType = FilterType;
            IsSearchAble = !string.IsNullOrEmpty(fieldName);
            if (string.IsNullOrEmpty(fieldName) == false)
            {
                combobox.IsTextSearchEnabled = true;
                TextSearch.SetTextPath(combobox, fieldName);
            }
            Object selected = combobox.SelectedValue;
            combobox.ItemsSource = (this.FilterEnitity == null ? source : source.Where(this.FilterEnitity));
            combobox.SelectedValue = selected;
            Init();
        }


        /// <summary>
        /// Depth-first search of the visual tree that returns the first descendant of type T, or
        /// null if there is none. Before the template is applied the box has no visual children,
        /// which is why Init retries the toggle-button lookup on Loaded.
        /// </summary>
        private T FindChildControl<T>(DependencyObject outerDepObj)
            where T : System.Windows.DependencyObject
        {
            T outObj = default(T);

            int numDepObjsInEscapeTree = VisualTreeHelper.GetChildrenCount(outerDepObj);
            for (int i = 0; i < numDepObjsInEscapeTree; i++)
            {
                DependencyObject v = VisualTreeHelper.GetChild(outerDepObj, i);
                if (v is T)
                {
                    outObj = v as T;
                }
                // If the item in the visual tree is not something you're looking for,
                // look through all of its children.
                else if (VisualTreeHelper.GetChildrenCount(v) > 0)
                {
                    outObj = FindChildControl<T>(v);
                }

                if (outObj != null)
                {
                    break;
                }
            }

            return outObj;
        }

        void Init()
        {
            // Every filter path reads the editable text part, which the ComboBox template uses
            // only in editable mode.
            combobox.IsEditable = true;
            if (DesignerProperties.GetIsInDesignMode(combobox) == false)
                if (!IsFirst)
                {


                    combobox.PreviewKeyUp += new KeyEventHandler(ComboBoxFilter_PreviewKeyUp);

                    if (IsSearchAble)
                    {
                        // In search mode, a filtering key pressed while the list is closed opens
                        // the dropdown at zero height. The list is therefore open but invisible
                        // while typing, and it becomes visible only when the search thread's
                        // callback calls OpenPopup with isVisible true.
                        combobox.PreviewKeyDown += (sender, e) =>
                        {
                            if (!combobox.IsDropDownOpen && !listKeyNoFilter.Any(c => (c == e.Key)))
                                OpenPopup(true, false);
                        };
                        combobox.LostFocus += new RoutedEventHandler(ComboBoxFilter_LostFocus);
                        // Return and Escape close the dropdown and reset the popup height to
                        // automatic, so the next opening is full size.
                        combobox.KeyUp += (sender, e) =>
                        {
                            if (e.Key == Key.Return)
                                OpenPopup(false, true);
                            if (e.Key == Key.Escape)
                                OpenPopup(false, true);
                        };

                        // The template's toggle button normally drives IsDropDownOpen through its
                        // IsChecked binding. With that binding cleared, a click instead rebuilds
                        // the list and makes the popup visible, passing null so IsDropDownOpen is
                        // left as it is.
                        Action Action_Toggle = () =>
                        {
                            ToggleButton _ToggleButton = FindChildControl<ToggleButton>(combobox);
                            if (_ToggleButton != null)
                            {
                                IsToggleImplement = true;
                                BindingOperations.ClearBinding(_ToggleButton, ToggleButton.IsCheckedProperty);
                                _ToggleButton.Click += (s1, e2) =>
                                {
                                    ShowFullItemSource();
                                    OpenPopup(null, true);
                                };
                            }
                        };
                        Action_Toggle();
                        if (!IsToggleImplement)
                            combobox.Loaded += (s1, e1) => { Action_Toggle(); };
                    }
                    // Without a search field, F4 is intercepted and selection changes are
                    // forwarded to actionSelectedItemChanged.
                    if (IsSearchAble == false)
                    {
                        combobox.PreviewKeyDown += new KeyEventHandler(combobox_PreviewKeyDown);
                        combobox.SelectionChanged += new SelectionChangedEventHandler(ComboBoxFilter_SelectionChanged);
                        combobox.LostFocus += new RoutedEventHandler(ComboBoxFilter_LostFocus);
                    }
                    IsFirst = true;
                }
        }

        /// <summary>
        /// With empty text it shows the first MAXLEN items. Otherwise it lengthens the typed prefix
        /// one character at a time. Example with MAXLEN 200 and text "abc": 1000 items match "a",
        /// so those become the matches; only 150 match "ab", fewer than 200, so the first 200 "a"
        /// matches are shown. If every prefix still yields more than MAXLEN items, the list is left
        /// unchanged.
        /// </summary>
        void ShowFullItemSource()
        {
            if (TextBox == null || string.IsNullOrEmpty(TextBox.Text))
            {
                combobox.ItemsSource = (FilterEnitity == null ? source.Take(MAXLEN) : source.Where(FilterEnitity).Take(MAXLEN));
            }
            else
            {
                IEnumerable<TEntity> matches = FilterEnitity == null ? source : source.Where(FilterEnitity);
                IEnumerable<TEntity> narrowed;
                for (int i = 1; i <= TextBox.Text.Length; i++)
                {
                    // FilterExtWithAllText compares against the trimmed TextFilter while the loop
                    // runs over the raw text length, so a prefix length past the trimmed text
                    // matches nothing and counts as fewer than MAXLEN.
                    narrowed = FilterEnitity == null ? matches.Where(t => FilterExtWithAllText(t, i))
                                                 : matches.Where(FilterEnitity).Where(t => FilterExtWithAllText(t, i));
                    if (narrowed.Count() == MAXLEN)
                    {
                        combobox.ItemsSource = narrowed.Take(MAXLEN);
                        break;
                    }
                    else if (narrowed.Count() < MAXLEN)
                    {
                        combobox.ItemsSource = matches.Take(MAXLEN);
                        break;
                    }
                    else matches = narrowed.ToList();
                }
            }
        }

        /// <summary>
        /// F4 only closes the list here, and marking it handled stops the ComboBox from toggling it
        /// open again.
        /// </summary>
        void combobox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F4)
            {
                this.combobox.IsDropDownOpen = false;
                e.Handled = true;
            }
        }


        /// <summary>
        /// On leaving the box, the full predicate-filtered list comes back without the MAXLEN cap,
        /// so the bound selection can be found among the items. The bindings are detached around
        /// the swap and reattached afterwards, so the swap itself is not written back.
        /// </summary>
        void ComboBoxFilter_LostFocus(object sender, RoutedEventArgs e)
        {
            {
                BindingExpression bindSelectedValue = combobox.GetBindingExpression(Selector.SelectedValueProperty);
                if (bindSelectedValue != null && bindSelectedValue.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, Selector.SelectedValueProperty);
                BindingExpression bindSelectedItem = combobox.GetBindingExpression(Selector.SelectedItemProperty);
                if (bindSelectedItem != null && bindSelectedItem.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, Selector.SelectedItemProperty);

                BindingExpression bindText = combobox.GetBindingExpression(ComboBox.TextProperty);
                if (bindText != null && bindText.ParentBinding != null)
                    BindingOperations.ClearBinding(combobox, ComboBox.TextProperty);


                combobox.ItemsSource = (FilterEnitity == null ? source : source.Where(FilterEnitity));

                if (bindSelectedValue != null && bindSelectedValue.ParentBinding != null)
                    combobox.SetBinding(Selector.SelectedValueProperty, bindSelectedValue.ParentBinding);
                if (bindSelectedItem != null && bindSelectedItem.ParentBinding != null)
                    combobox.SetBinding(Selector.SelectedItemProperty, bindSelectedItem.ParentBinding);
                if (bindText != null && bindText.ParentBinding != null)
                    combobox.SetBinding(ComboBox.TextProperty, bindText.ParentBinding);
            }
        }
        /// <summary>
        /// Hooked only in non-search mode.
        /// </summary>
        void ComboBoxFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (actionSelectedItemChanged != null) actionSelectedItemChanged();
        }

        /// <summary>
        /// Any key outside listKeyNoFilter refilters and is marked handled. In non-search mode,
        /// Down opens the visible list and picks the first item if nothing is selected. In search
        /// mode it either picks the first item or sets the current item to null and back, raising
        /// selection changes for the same item. It then opens the list and moves focus into the
        /// popup.
        /// </summary>
        void ComboBoxFilter_PreviewKeyUp(object sender, KeyEventArgs e)
        {

            if (IsCanFilter(e.Key))
            {

                FilterCombo(true);
                e.Handled = true;

            }
            if (e.Key == Key.Down)
            {

                if (IsSearchAble == false)
                {
                    OpenPopup(true, true);
                    if (combobox.Items.Count >= 1 && combobox.SelectedIndex == -1)
                    {
                        combobox.SelectedItem = combobox.Items[0];        // gan de datarow
                    }
                    e.Handled = true;

                }
                else
                {
                    if (combobox.Items.Count >= 1 && combobox.SelectedIndex == -1)
                    {
                        combobox.SelectedItem = combobox.Items[0];        // gan de datarow
                    }
                    else if (combobox.Items.Count >= 1)
                    {
                        object selecteditem = combobox.SelectedItem;
                        combobox.SelectedItem = null;
                        combobox.SelectedItem = selecteditem;
                    }
                    OpenPopup(true, true);
                    if (Popup != null)
                    {
                        if (actionFocusWhenKeyDown != null) actionFocusWhenKeyDown();
                        Popup.Focus();

                    }
                }
            }
        }

        private bool IsCanFilter(Key k)
        {
            return !listKeyNoFilter.Contains(k);
        }

        /// <summary>
        /// An empty filter text matches every item. StartWith and EndWith ignore case under the
        /// current culture; Contain lowercases both strings. Example: "Ab" against "abc" is true
        /// for StartWith and Contain and false for EndWith. An unknown filter type matches
        /// everything.
        /// </summary>
        private bool FilterExtWithTextNoSelect(TEntity t, string sTextFilterNoSelected)
        {
            if (string.IsNullOrEmpty(sTextFilterNoSelected)) return true;
            sTextFilterNoSelected = sTextFilterNoSelected.ToLower();
            string s = Filter(t);
            switch (ComboBoxFilterType)
            {
                case Enum_ComboBoxFilterType.StartWith:
                    return (s != null && s.StartsWith(sTextFilterNoSelected, StringComparison.CurrentCultureIgnoreCase));
                case Enum_ComboBoxFilterType.Contain:
                    return (s != null && sTextFilterNoSelected != null && s.ToLower().Contains(sTextFilterNoSelected));
                case Enum_ComboBoxFilterType.EndWith:
                    return (s != null && s.EndsWith(sTextFilterNoSelected, StringComparison.CurrentCultureIgnoreCase));
            }
            return true;
        }

        /// <summary>
        /// Matches against the first lenText characters of TextFilter and returns false when
        /// TextFilter is shorter than that. A null Filter accepts every item. Unlike
        /// FilterExtWithTextNoSelect, the Contain case here compares with case. Example: TextFilter
        /// "abc" with lenText 2 tests whether s starts with "ab".
        /// </summary>
        private bool FilterExtWithAllText(TEntity t, int lenText)
        {
            if (Filter == null) return true;
            string s = Filter(t);
            if (TextFilter.Length < lenText) return false;
            switch (ComboBoxFilterType)
            {
                case Enum_ComboBoxFilterType.StartWith:
                    return (s != null && s.StartsWith(TextFilter.Substring(0, lenText), StringComparison.CurrentCultureIgnoreCase));
                case Enum_ComboBoxFilterType.Contain:
                    return (s != null && s.Contains(TextFilter.Substring(0, lenText)));
                case Enum_ComboBoxFilterType.EndWith:
                    return (s != null && s.EndsWith(TextFilter.Substring(0, lenText), StringComparison.CurrentCultureIgnoreCase));
            }
            return true;
        }



        /// <summary>
        /// A null dropdown leaves IsDropDownOpen unchanged. When isVisible is false, the dropdown
        /// state is set first and the popup is then collapsed to height 0. When isVisible is true,
        /// the height is reset to NaN, meaning auto-size, before opening, so the list opens at full
        /// size. Nothing happens when the template has no popup part.
        /// </summary>
        private void OpenPopup(bool? dropdown, bool isVisible)
        {
            if (this.Popup != null)
            {
                if (isVisible == false)
                {
                    if (dropdown.HasValue)
                        if (combobox.IsDropDownOpen != dropdown.Value)
                            combobox.IsDropDownOpen = (dropdown.Value);
                    if (Popup.Height != 0)
                        Popup.Height = 0;
                }
                else
                {
                    if (Popup.Height != double.NaN)
                        Popup.Height = double.NaN;
                    if (dropdown.HasValue)
                        if (combobox.IsDropDownOpen != dropdown.Value)
                            combobox.IsDropDownOpen = (dropdown.Value);
                }
            }
        }
        /// <summary>
        /// Moves the caret to the end of the text with no selection, so the next keystroke appends
        /// rather than replacing highlighted text.
        /// </summary>
        private void ClearSelect()
        {
            System.Windows.Controls.TextBox TextBox = combobox.Template.FindName("PART_EditableTextBox", combobox) as System.Windows.Controls.TextBox;
            TextBox.Select(TextBox.Text.Length, 0);
        }

        /// <summary>
        /// The text with its selected part removed, trimmed and passed through LastRepairText. The
        /// selected part is typically the completion the editable ComboBox appends. Example:
        /// "Apple" with "ple" selected (start 2, length 3) gives "Ap".
        /// </summary>
        private string TextFilterNoSelected
        {
            get
            {
                System.Windows.Controls.TextBox TextBox = combobox.Template.FindName("PART_EditableTextBox", combobox) as System.Windows.Controls.TextBox;
                string s = TextBox.Text.Remove(TextBox.SelectionStart, TextBox.SelectionLength).Trim();
                if (LastRepairText != null) return LastRepairText(s);
                else return s;
            }
        }

        /// <summary>
        /// The whole text, trimmed and passed through LastRepairText, including any selected part.
        /// </summary>
        private string TextFilter
        {
            get
            {
                System.Windows.Controls.TextBox TextBox = combobox.Template.FindName("PART_EditableTextBox", combobox) as System.Windows.Controls.TextBox;
                string s = TextBox.Text.Trim();
                if (LastRepairText != null) return LastRepairText(s);
                else return s;
            }
        }


        /// <summary>
        /// Optional hook that normalizes the typed text before matching; when it is null the
        /// trimmed text is used as it is.
        /// </summary>
        public Func<string, string> LastRepairText;

        /// <summary>
        /// Lets callers rerun the filter for the current text, for example after changing the
        /// source contents.
        /// </summary>
        public void RefreshFilter(bool bOpenDropdown)
        {
            FilterCombo(bOpenDropdown);
        }
        /// <summary>
        /// Non-search mode filters synchronously. If there is any match, the list is replaced and
        /// the caret is moved to the end; if there is none, the previous list stays and the
        /// dropdown is closed. Search mode stores the latest text in Text4Searching before starting
        /// a thread, so any earlier search still running sees a mismatch and stops.
        /// </summary>
        private void FilterCombo(bool bOpenDropdown)
        {
            if (IsSearchAble == false)
            {
                var filterlist = FilterEnitity == null ? source : source.Where(FilterEnitity);
                var listdata = filterlist.Where(t => FilterExtWithTextNoSelect(t, TextFilterNoSelected)).Take(MAXLEN).ToArray();
                if (listdata != null && listdata.Length > 0)
                {
                    combobox.ItemsSource = listdata;
                    OpenPopup(bOpenDropdown, true);
                    this.ClearSelect();
                }
                else
                    OpenPopup(false, true);
            }
            else
            {
                var filterlist = FilterEnitity == null ? source : source.Where(FilterEnitity);
                Text4Searching = TextFilterNoSelected;
                Searching4ComboBox(combobox, filterlist, Text4Searching, this.FilterExtWithTextNoSelect, () => { OpenPopup(bOpenDropdown, true); });

            }

        }

        /// <summary>
        /// Latest search text, written on the UI thread and compared by search threads and their UI
        /// callbacks to tell whether their work is still current.
        /// </summary>
        string Text4Searching = "";

        /// <summary>
        /// Each call starts a new thread that enumerates sourceFilter and collects up to MAXLEN
        /// matches, stopping early once Text4Searching no longer equals its text. The source is
        /// therefore enumerated off the UI thread. The result is applied through Dispatcher.Invoke
        /// at Send priority, which blocks the worker until the UI runs it. A search whose text
        /// became stale meanwhile is discarded there, so only the newest search sets ItemsSource
        /// and runs actionUI.
        /// </summary>
        public void Searching4ComboBox(ComboBox comboBox, IEnumerable<TEntity> sourceFilter, string text, Func<TEntity, string, bool> condition, Action actionUI)
        {

            Thread t = new Thread(delegate()
            {
                int i = 0;
                List<TEntity> listTEntity = new List<TEntity>();
                foreach (TEntity x in sourceFilter)
                {
                    if (text != Text4Searching)
                    {
                        break;
                    }
                    if (condition(x, text))
                    {
                        listTEntity.Add(x);
                        i++;
                        if (i >= MAXLEN) break;
                    }
                }
                comboBox.Dispatcher.Invoke(DispatcherPriority.Send,
                                           new DispatcherOperationCallback((c) =>
                                           {
                                               if (text != Text4Searching) return null;
                                               comboBox.ItemsSource = listTEntity;
                                               actionUI();
                                               return null;
                                           }
                                           ), null);
            });

            t.Start();

        }
    }
}
