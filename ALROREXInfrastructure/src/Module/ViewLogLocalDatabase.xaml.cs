/*
 * A smart part that hosts a local-database log viewer. The injected presenter receives this view
 * as its View, and on load the embedded viewer is set up with the shared AND/OR combiner for
 * log-entry predicates.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using System.Windows.Controls;
using System.Windows;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.LogDAL.EntityClasses;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface.Log.Viewers;

namespace ALROREX.Infrastructure.Module {
    [SmartPart]
    public partial class ViewLogLocalDatabase : ALROREX_UserControl
    {
        private ViewLogLocalDatabasePresenter _presenter;

        /// <summary>
        /// With CreateNew, ObjectBuilder creates a new presenter and passes it through this
        /// write-only setter, which links it back to the view.
        /// </summary>
        [CreateNew]
        public ViewLogLocalDatabasePresenter Presenter
        {
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }
        
        public ViewLogLocalDatabase()
        {
            InitializeComponent();
        }


        public override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);

            // Setup runs after the base load handling, and again each time OnLoaded is called.
            MyInitialize();
        }

        public override void OnShowup(object sender, RoutedEventArgs e)
        {
            base.OnShowup(sender, e);
        }

        public override void OnUnloaded(object sender, RoutedEventArgs e)
        {
            base.OnUnloaded(sender, e);
        }

        private void MyInitialize()
        {
            UserControlLogViewerLocalDatabase.Setup(BinaryCombineExpression.Instance);
        }
    }
}
