/*
 * Defines a button whose click updates its Tag according to SplitButtonType: Orientation and
 * FullOnePanel set it to true, and MasterToDetail flips its current bool. A static NeedTextUpdated
 * event lets UpdateText make every subscribed button re-read the binding on its Content. Buttons
 * subscribe in EndInit, leave the event when unloaded and join it again when loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.MasterDetail
{
    public class SplitButton : Button
    {
        public static readonly DependencyProperty MasterToDetailProperty =
            DependencyProperty.Register("MasterToDetail",
                typeof(bool),
                typeof(SplitButton),
                new UIPropertyMetadata(false));
        public bool MasterToDetail
        {
            get { return (bool)GetValue(MasterToDetailProperty); }
            set { SetValue(MasterToDetailProperty, value); }
        }

        /// <summary>
        /// A plain field-backed property rather than a dependency property, so it can be set as a
        /// value but cannot be bound or styled.
        /// </summary>
        private SplitButtonType _SplitButtonType;
        public SplitButtonType SplitButtonType
        {
            get { return _SplitButtonType; }
            set { _SplitButtonType = value; }
        }

        private void SplitButton_Click(object sender, RoutedEventArgs e)
        {
            switch (SplitButtonType)
            {
                case SplitButtonType.Orientation:
                    this.SetValue(Button.TagProperty, true);
                    break;
                case SplitButtonType.MasterToDetail:
                    // Tag must already hold a bool here: it is cast and negated, so true becomes
                    // false and false becomes true.
                    bool Flag = (bool)this.GetValue(Button.TagProperty);
                    this.SetValue(Button.TagProperty, !Flag);
                    break;
                case SplitButtonType.FullOnePanel:
                    this.SetValue(Button.TagProperty, true);
                    break;
            }
        }

        public override void EndInit()
        {
            base.EndInit();
            this.Click += new RoutedEventHandler(SplitButton_Click);
            this.Unloaded += new RoutedEventHandler(SplitButton_Unloaded);
            this.Loaded += new RoutedEventHandler(SplitButton_Loaded);
            // While subscribed, the static event keeps this button reachable; the Unloaded handler
            // ends that.
            SplitButton.NeedTextUpdated += new EventHandler(SplitButton_NeedTextUpdated);
        }

        private void SplitButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            switch (SplitButtonType)
            {
                case SplitButtonType.Orientation:
                    this.SetValue(Button.TagProperty, true);
                    break;
                case SplitButtonType.MasterToDetail:
                    bool Flag = (bool)this.GetValue(Button.TagProperty);
                    this.SetValue(Button.TagProperty, !Flag);
                    break;
                case SplitButtonType.FullOnePanel:
                    this.SetValue(Button.TagProperty, true);
                    break;
            }
        }

        private void SplitButton_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a newly built delegate works because delegates compare equal when they
            // share the same target and method.
            SplitButton.NeedTextUpdated -= new EventHandler(SplitButton_NeedTextUpdated);
        }

        private void SplitButton_Loaded(object sender, RoutedEventArgs e)
        {
            // Detach first so a button that is already subscribed is not subscribed twice.
            SplitButton.NeedTextUpdated -= new EventHandler(SplitButton_NeedTextUpdated);
            SplitButton.NeedTextUpdated += new EventHandler(SplitButton_NeedTextUpdated);
        }

        public static event EventHandler NeedTextUpdated;
        internal static void UpdateText()
        {
            if (NeedTextUpdated != null)
            {
                // Handlers receive a null sender and null args, so each handler acts only on its
                // own button.
                NeedTextUpdated(null, null);
            }
        }
        void SplitButton_NeedTextUpdated(object sender, EventArgs e)
        {
            // If Content has no binding there is nothing to refresh; otherwise UpdateTarget reads
            // the source again and reruns any converter.
            var be = this.GetBindingExpression(ContentProperty);
            if (be != null) be.UpdateTarget();
        }
    }
}
