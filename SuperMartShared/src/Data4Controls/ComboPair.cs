using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;

namespace SuperMartShared.Data4Controls
{
    /// <summary>
    /// A code box and a name box picking one entry of a list: typing filters the box's list after
    /// a short pause (PickFilter's rules), Enter takes the entry whose code is typed in full (or
    /// the only entry left), and picking in one box shows the same entry in the other.
    /// </summary>
    internal class ComboPair<T> where T : class
    {
        /// <summary>
        /// Keys that move, confirm or modify without changing the text. They never start a filter.
        /// </summary>
        private static readonly Key[] KeysNoFilter = new Key[] {
            Key.Left, Key.Right, Key.Up, Key.Down, Key.Return, Key.Tab, Key.Escape,
            Key.LeftAlt, Key.LeftCtrl, Key.LeftShift, Key.RightAlt, Key.RightCtrl, Key.RightShift,
            Key.Insert, Key.Next, Key.Prior, Key.Home, Key.End, Key.F1, Key.F2, Key.F3, Key.F4, Key.F5, Key.F6,
            Key.F7, Key.F8, Key.F9, Key.F10, Key.F11, Key.F12 };

        private readonly ComboBox codeBox;
        private readonly ComboBox nameBox;
        private readonly Func<T, string> code;
        private readonly Func<T, string> nameUnsign;
        private readonly Func<int> delay;
        /// <summary>
        /// One timer serves both boxes; pendingBox tells the tick which box to filter.
        /// </summary>
        private readonly DispatcherTimer timer;
        private ComboBox pendingBox;
        private T[] items = new T[0];
        private T selected;
        private bool syncing;

        /// <summary>
        /// Raised when the picked entry changes, with the arguments of the box it was picked in.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged;

        internal ComboPair(ComboBox codeBox, ComboBox nameBox, string codePath, string namePath,
            Func<T, string> code, Func<T, string> nameUnsign, Func<int> delay)
        {
            this.codeBox = codeBox;
            this.nameBox = nameBox;
            this.code = code;
            this.nameUnsign = nameUnsign;
            this.delay = delay;
            // Bound to the code box's dispatcher, so ticks run on the UI thread.
            timer = new DispatcherTimer(DispatcherPriority.Input, codeBox.Dispatcher);
            // Stopped at each tick so one pause filters once and not again at every interval.
            timer.Tick += (s, e) => { timer.Stop(); FilterBox(pendingBox); };
            Setup(codeBox, codePath);
            Setup(nameBox, namePath);
        }

        private void Setup(ComboBox box, string path)
        {
            box.IsEditable = true;
            // Built-in text search would pick entries while the user types and fight the filter.
            box.IsTextSearchEnabled = false;
            box.DisplayMemberPath = path;
            box.PreviewKeyUp += Box_PreviewKeyUp;
            box.SelectionChanged += Box_SelectionChanged;
            // When nothing is picked, the box keeps what was typed; otherwise leaving it shows the
            // picked entry again.
            box.LostFocus += (s, e) => ShowSelected(box);
        }

        /// <summary>
        /// The entries to pick from; both boxes list them again from the start.
        /// </summary>
        internal IEnumerable<T> Items
        {
            get { return items; }
            set
            {
                // Copied to an array, so later changes to the source do not change the list. Null
                // gives an empty list.
                items = value == null ? new T[0] : value.ToArray();
                syncing = true;
                // Both boxes share one list of at most PickFilter.MaxItems entries. syncing keeps
                // the reset from counting as a pick.
                codeBox.ItemsSource = items.Take(PickFilter.MaxItems).ToArray();
                nameBox.ItemsSource = codeBox.ItemsSource;
                syncing = false;
                // A picked entry that is no longer in the list is dropped and reported. Otherwise
                // it is shown again in both boxes.
                if (selected != null && !items.Contains(selected)) Select(null, null);
                else ShowSelected(null);
            }
        }

        internal T SelectedItem
        {
            get { return selected; }
            set { Select(value, null); }
        }

        internal void Clear()
        {
            Select(null, null);
            // The texts are cleared under syncing so the boxes raise no pick of their own.
            syncing = true;
            codeBox.Text = string.Empty;
            nameBox.Text = string.Empty;
            syncing = false;
        }

        internal bool IsReadOnly
        {
            set
            {
                codeBox.IsEnabled = !value;
                nameBox.IsEnabled = !value;
            }
        }

        private void Box_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            if (e.Key == Key.Return)
            {
                timer.Stop();
                // Only the code box matches the typed text exactly; in the name box, Enter needs a
                // single entry left.
                T found = box == codeBox ? PickFilter.FindExact(items, box.Text, code) : null;
                if (found == null && box.Items.Count == 1) found = box.Items[0] as T;
                // Enter on the entry already picked raises nothing.
                if (found != null && found != selected) Select(found, null);
                box.IsDropDownOpen = false;
                return;
            }
            if (KeysNoFilter.Contains(e.Key)) return;
            pendingBox = box;
            // With no delay function or a delay of zero or less, every key filters at once.
            int ms = delay == null ? 0 : delay();
            // Each key restarts the wait, so only the pause after the last key filters.
            timer.Stop();
            if (ms <= 0) FilterBox(box);
            else
            {
                timer.Interval = TimeSpan.FromMilliseconds(ms);
                timer.Start();
            }
        }

        /// <summary>
        /// Typing starts a new search: the box lists what matches its text and the entry picked
        /// before is dropped.
        /// </summary>
        private void FilterBox(ComboBox box)
        {
            if (box == null) return;
            string text = box.Text ?? string.Empty;
            T[] found = box == codeBox ? PickFilter.Find(items, text, code, true) : PickFilter.FindByName(items, text, nameUnsign);
            ComboBox other = box == codeBox ? nameBox : codeBox;
            // Only when something was picked is the other box cleared and a change raised.
            bool dropped = selected != null;
            // syncing covers the list and text changes below, so SelectionChanged does not take
            // them for a pick.
            syncing = true;
            selected = null;
            box.ItemsSource = found;
            box.SelectedItem = null;
            if (dropped)
            {
                other.SelectedItem = null;
                other.Text = string.Empty;
            }
            // Changing the list and clearing the selection can wipe the editable text, so the
            // typed text is put back.
            box.Text = text;
            syncing = false;
            TextBox editor = box.Template == null ? null : box.Template.FindName("PART_EditableTextBox", box) as TextBox;
            // The caret goes to the end with nothing selected, so the next key adds to the text
            // instead of replacing it.
            if (editor != null) editor.Select(text.Length, 0);
            box.IsDropDownOpen = found.Length > 0;
            if (dropped) Raise(null);
        }

        private void Box_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes this class makes itself are ignored.
            if (syncing) return;
            T item = ((ComboBox)sender).SelectedItem as T;
            if (item != selected) Select(item, e);
        }

        private void Select(T item, SelectionChangedEventArgs e)
        {
            bool changed = item != selected;
            selected = item;
            ShowSelected(null);
            if (changed) Raise(e);
        }

        private void Raise(SelectionChangedEventArgs e)
        {
            // Without the box's arguments, as after a filter or a pick set from code, new ones are
            // made. They have nothing removed and the pick, if any, as added.
            if (SelectionChanged != null)
                SelectionChanged(this, e ?? new SelectionChangedEventArgs(Selector.SelectionChangedEvent,
                    new object[0], selected == null ? new object[0] : new object[] { selected }));
        }

        /// <summary>
        /// Both boxes (or all but the one given) show the picked entry.
        /// </summary>
        private void ShowSelected(ComboBox except)
        {
            syncing = true;
            foreach (ComboBox box in new[] { codeBox, nameBox })
            {
                // With nothing picked, the given box keeps its text and list.
                if (box == except && selected == null) continue;
                // A filtered list that lacks the picked entry is replaced by a list of just that
                // entry, so the box can show it.
                if (selected != null && (box.ItemsSource == null || !box.ItemsSource.Cast<object>().Contains(selected)))
                    box.ItemsSource = new T[] { selected };
                if (box.SelectedItem != selected) box.SelectedItem = selected;
            }
            syncing = false;
        }
    }
}
