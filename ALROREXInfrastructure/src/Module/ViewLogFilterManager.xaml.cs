/*
 * Hosts a log-filter storage manager control as a composite UI smart part. The framework injects a
 * presenter, and the setter links it back to this view. On load the hosted control is set up, and
 * its Close event closes this view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Interface.Log.Viewers;

namespace ALROREX.Infrastructure.Module {
    /// <summary>
    /// ViewLogFilterManager.xaml 的互動邏輯
    /// </summary>
    [SmartPart]
    public partial class ViewLogFilterManager : ALROREX_UserControl {
        private ViewLogFilterManagerPresenter _presenter;

        [CreateNew]
        public ViewLogFilterManagerPresenter Presenter {
            // A new presenter is created by the framework and linked back to this view through its
            // View property.
            set {
                this._presenter = value;
                _presenter.View = this;
            }
        }

        public ViewLogFilterManager() {
            InitializeComponent();
        }

        /// <summary>
        /// Setup of the hosted control waits for Loaded, after base handling, rather than running
        /// in the constructor.
        /// </summary>
        public override void OnLoaded(object sender, RoutedEventArgs e) {
            base.OnLoaded(sender, e);
            MyInitialize();
        }

        public override void OnShowup(object sender, RoutedEventArgs e) {
            base.OnShowup(sender, e);
        }

        public override void OnUnloaded(object sender, RoutedEventArgs e) {
            base.OnUnloaded(sender, e);
        }

        private void MyInitialize() {
            this.UserControlLogFilterStorageManager.Setup();
            // The control's Close event calls CloseView with a null sender and empty arguments.
            this.UserControlLogFilterStorageManager.Close += () => this.CloseView(null, EventArgs.Empty);
        }
    }
}
