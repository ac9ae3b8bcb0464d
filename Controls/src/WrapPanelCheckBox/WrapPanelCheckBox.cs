/*
 * Builds one CheckBox per entity inside a given WrapPanel and tracks which entities are checked.
 * Setting Entiries, WrapPanel or DisplayData redraws the boxes once both WrapPanel and DisplayData
 * are present. Each check or uncheck first updates the checked list and then raises CheckChanged
 * with the entity and its new state. EntitiesChecked, SetChecked and ClearCheck set the boxes from
 * code, and this goes through the same handler.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Controls.WrapPanelCheckBox
{
    public class WrapPanelCheckBox<TEntity> where TEntity : class
    {
        public delegate void CheckHandler(object sender, CheckEventArgs e);
        /// <summary>
        /// Data and Check can be set only inside this assembly, so subscribers get them read-only.
        /// </summary>
        public class CheckEventArgs : System.EventArgs
        {
            private TEntity _Data;
            public TEntity Data
            {
                get { return _Data; }
                internal set { _Data = value; }
            }

            private bool? _Check;
            public bool? Check
            {
                get { return _Check; }
                internal set { _Check = value; }
            }
            public CheckEventArgs() { }
        }
        public event CheckHandler CheckChanged;

        private TEntity[] _Entiries;
        public TEntity[] Entiries
        {
            get { return _Entiries; }
            set
            {
                _Entiries = value;
                // Every setter redraws, so the three can be assigned in any order; boxes appear
                // once WrapPanel and DisplayData are both set.
                DrawCheck();
            }
        }
        private WrapPanel _WrapPanel;
        public WrapPanel WrapPanel
        {
            get
            {
                return _WrapPanel;
            }
            set
            {
                _WrapPanel = value;
                DrawCheck();
            }
        }
        public System.Func<TEntity, string> _DisplayData;
        public System.Func<TEntity, string> DisplayData
        {
            get { return _DisplayData; }
            set
            {
                _DisplayData = value;
                DrawCheck();
            }
        }

        /// <summary>
        /// A redraw discards all boxes and creates unchecked ones without touching the checked
        /// list. Entities checked before the redraw stay in EntitiesChecked, while their new boxes
        /// show unchecked.
        /// </summary>
        private void DrawCheck()
        {
            if (DisplayData == null) return;
            if (WrapPanel == null) return;

            WrapPanel.Children.Clear();
            if (Entiries == null) return;
            foreach (TEntity e in Entiries)
            {
                CheckBox chk = new CheckBox()
                {
                    DataContext = e,
                    Content = DisplayData(e),
                    Margin = new Thickness(5)
                };
                // Both events go to one handler, which reads IsChecked to tell them apart; the
                // indeterminate state raises neither event.
                chk.Checked += new RoutedEventHandler(chk_CheckedChange);
                chk.Unchecked += new RoutedEventHandler(chk_CheckedChange);

                WrapPanel.Children.Add(chk);
            }
        }

        void chk_CheckedChange(object sender, RoutedEventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            if (chk == null) return;

            EntityCheckedChange(chk);

            if (CheckChanged != null)
                CheckChanged(this, new CheckEventArgs() { Data = (TEntity)chk.DataContext, Check = chk.IsChecked });
        }
        private List<TEntity> _listEntityChecked = new List<TEntity>();
        /// <summary>
        /// Adds an entity only if it is not already in the list, so there are no duplicates, and a
        /// null IsChecked leaves the list unchanged.
        /// </summary>
        private void EntityCheckedChange(CheckBox chk)
        {
            TEntity entity = (TEntity)chk.DataContext;
            if (chk.IsChecked == true)
            {
                if (!_listEntityChecked.Contains(entity))
                    _listEntityChecked.Add(entity);
            }
            else if (chk.IsChecked == false)
                _listEntityChecked.Remove(entity);
        }
        public TEntity[] EntitiesChecked
        {
            // Returns a copy, so callers cannot change the tracked list through it.
            get { return _listEntityChecked.ToArray(); }
            set
            {
                // Replaces the list, then sets each box from it. Each box whose state changes
                // fires the handler, which finds the entity already in place or removes it, so the
                // list ends equal to the value. WrapPanel must be set first.
                _listEntityChecked = value == null ? new List<TEntity>() : value.ToList();
                foreach (object o in WrapPanel.Children)
                {
                    CheckBox chk = (CheckBox)o;
                    chk.IsChecked = _listEntityChecked.Contains((TEntity)chk.DataContext);
                }
            }
        }

        /// <summary>
        /// Đặt giá trị đối với các đối tượng đáp ứng với điều kiện
        /// </summary>
        /// <param name="condition"></param>
        public void SetChecked(System.Func<TEntity, bool> condition)
        {
            // Sets every box from the condition and unchecks the ones it rejects. The list updates
            // through the check handlers, and CheckChanged fires for each box whose state changes.
            if (condition == null) return;
            if (WrapPanel == null) return;

            foreach (object o in WrapPanel.Children)
            {
                CheckBox chk = o as CheckBox;
                if (chk != null)
                {
                    TEntity entity = chk.DataContext as TEntity;
                    chk.IsChecked = entity != null && condition(entity);
                }
            }
        }

        /// <summary>
        /// Clear toàn bộ đối tượng được chọn
        /// </summary>
        public void ClearCheck()
        {
            // The list is emptied before the boxes are unchecked, so the handlers find nothing to
            // remove but still raise CheckChanged for each box that was checked.
            _listEntityChecked.Clear();
            foreach (object o in WrapPanel.Children)
            {
                CheckBox chk = o as CheckBox;
                if (chk != null)
                {
                    chk.IsChecked = false;
                }
            }
        }
    }
}
