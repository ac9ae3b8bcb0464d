/*
 * Fills a WrapPanel with one CheckBox per entity, labelled by DisplayData, and keeps a list of the
 * entities whose boxes are checked. Setting Entiries, WrapPanel or DisplayData rebuilds the boxes.
 * Each box's DataContext holds its entity, and its Checked and Unchecked events update the list
 * and raise CheckChanged. EnititesChecked either reads that list or replaces it and pushes the new
 * state onto the boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Controls
{
    public class WrapPanelCheckBox<TEntity>
    {

        #region DependencyProperty
        private TEntity[] _Entiries;

        public TEntity[] Entiries
        {
            get { return _Entiries; }
            set 
            {
                _Entiries = value;
                DrawCheck();
            }
        }

        private WrapPanel _WrapPanel;

        public WrapPanel WrapPanel
        {
            get { return _WrapPanel; }
            set 
            { 
                _WrapPanel = value;
                DrawCheck();
            }
        }

        private Func<TEntity, string> _DisplayData;

        public Func<TEntity, string> DisplayData
        {
            get { return _DisplayData; }
            set { _DisplayData = value;
            DrawCheck();
            }
        }
        #endregion

        public delegate void CheckHandler(Object sender, CheckEventArgs e);

        public event CheckHandler CheckChanged;
        public class CheckEventArgs : EventArgs
        {
            public TEntity Data { internal set; get; }
            public bool? Check { internal set; get; }
        }

        /// <summary>
        /// Does nothing until both DisplayData and WrapPanel are set. Once they are, the panel is
        /// emptied even when Entiries is null, so a null array leaves it with no boxes.
        /// </summary>
        void DrawCheck()
        {
            if (DisplayData==null) return;
            if (WrapPanel == null) return;
            WrapPanel.Children.Clear();
            if (Entiries == null) return;
            foreach (TEntity entity in Entiries)
            {
                var cb = new  CheckBox
                {
                    DataContext = entity,
                    Content = (DisplayData(entity)),
                    Margin = new Thickness(2) 
                };
                cb.Checked+=chk_CheckedChange;
                cb.Unchecked+=chk_CheckedChange;
                WrapPanel.Children.Add(cb);

            }

        }

        private List<TEntity> _EnititesChecked = new List<TEntity>();

        void chk_CheckedChange(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk == null) return;

            if (chk.IsChecked == true)
            {
                // Contains and Remove use TEntity's default equality, so two equal entities share
                // one entry.
                if (!_EnititesChecked.Contains((TEntity)chk.DataContext))
                    _EnititesChecked.Add((TEntity)chk.DataContext);
            }
            else
                _EnititesChecked.Remove((TEntity)chk.DataContext);
            // Raised for every change after the list is updated, so handlers reading
            // EnititesChecked see the new state.
            if (CheckChanged != null)
                CheckChanged(this, new CheckEventArgs { Data = (TEntity)chk.DataContext, Check = chk.IsChecked });
        }

        public TEntity[] EnititesChecked
        {
            set
            {
                // A null array empties the list. Each box's IsChecked is then set from the new
                // list. A box whose state flips runs chk_CheckedChange and so raises CheckChanged,
                // while the list already agrees with it. This setter expects WrapPanel to be set
                // and to hold only CheckBoxes.
                _EnititesChecked = value == null ? new List<TEntity>() : value.ToList();
                foreach (object control in WrapPanel.Children)
                {
                    var ck = control as CheckBox; ;
                    ck.IsChecked = _EnititesChecked.Contains((TEntity)ck.DataContext);
                }
            }
            get
            {
                return _EnititesChecked.ToArray();
            }
        }
    }
}
