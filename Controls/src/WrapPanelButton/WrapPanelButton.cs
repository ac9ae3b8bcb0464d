/*
 * Fills a WrapPanel with one Button per entity and reports clicks and double-clicks with that
 * entity attached. Setting Entiries, WrapPanel or DisplayData rebuilds all the buttons. Nothing is
 * drawn until both WrapPanel and DisplayData are set, so the three can be assigned in any order.
 * Style is read when buttons are built, but setting it does not redraw, so it has to be set before
 * the last of the other three.
 */
using System;
using System.Windows.Controls;
using System.Windows;

namespace Controls.WrapPanelButton
{
    public class WrapPanelButton<TEntity> where TEntity : class
    {
        private TEntity[] _Entiries;
        public TEntity[] Entiries
        {
            get { return _Entiries; }
            set { _Entiries = value; DrawButton(); }
        }
        private WrapPanel _WrapPanel;

        public WrapPanel WrapPanel
        {
            get { return _WrapPanel; }
            set { _WrapPanel = value; DrawButton(); }
        }
        public Func<TEntity, string> _DisplayData;
        public Func<TEntity, string> DisplayData
        {
            get { return _DisplayData; }
            set { _DisplayData = value; DrawButton(); }
        }

        public Style _Style;
        public Style Style
        {
            get
            {
                if (_Style == null)
                {
                    // Falls back to the application's implicit Button style, the resource keyed by
                    // the Button type. A style that is found is cached; if none is found, the
                    // lookup runs again on the next read.
                    _Style = (Style)Application.Current.Resources[typeof(Button)];
                }
                return _Style;
            }
            set
            {
                _Style = value;
            }
        }

        public class ClickEventArgs : EventArgs
        {
            private TEntity data;
            public TEntity Data
            {
                get { return data; }
                internal set { data = value; }
            }
        }
        public delegate void ClickHandler(object sender, ClickEventArgs e);
        public event ClickHandler Clicked;
        public delegate void DoubleClickHandler(object sender, ClickEventArgs e);
        public event ClickHandler DoubleClicked;

        private void DrawButton()
        {
            if (this._DisplayData == null) return;
            if (this.WrapPanel == null) return;
            // Old buttons are removed before the entities are checked, so setting Entiries to null
            // empties the panel.
            this.WrapPanel.Children.Clear();
            if (this.Entiries == null) return;
            foreach (TEntity entity in this.Entiries)
            {
                Button btn = new Button()
                {
                    DataContext = entity,
                    Content = this.DisplayData(entity),
                    Margin = new Thickness(5),
                    Style = this.Style,
                };
                // Each handler captures its own button and entity, so the sender is the button
                // that was clicked and Data is the entity it displays.
                btn.Click += (s1, e1) => { if (this.Clicked != null)Clicked(btn, new ClickEventArgs() { Data = entity }); };
                btn.MouseDoubleClick += (s1, e1) => { if (this.DoubleClicked != null) DoubleClicked(btn, new ClickEventArgs() { Data = entity }); };
                WrapPanel.Children.Add(btn);
            }
        }
    }
}
