using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ALROREX.Infrastructure.Library.Controls
{
    /// <summary>
    /// A box for a Y/N answer stored as a char: Yes ('Y'), No ('N'), not answered ('X', what
    /// YNToCheckStatus writes back for an indeterminate box) or empty (null). A click moves to the
    /// next state in that order.
    /// </summary>
    public class CheckBox4State : Control
    {
        /// <summary>
        /// Values are compared upper-cased, so 'y' and 'n' also count as Yes and No.
        /// </summary>
        public const char State_Yes = 'Y';
        public const char State_No = 'N';
        public const char State_NotAnswer = 'X';
        /// <summary>
        /// Static readonly rather than const, because a nullable char cannot be a constant.
        /// </summary>
        public static readonly char? State_Null = null;

        /// <summary>
        /// Binds two-way by default, so a plain binding writes each click back to its source. The
        /// callback redraws the glyph on every change, whether it comes from a click or from the
        /// source.
        /// </summary>
        public static readonly DependencyProperty CurrentStateProperty =
            DependencyProperty.Register("CurrentState", typeof(char?), typeof(CheckBox4State),
                new FrameworkPropertyMetadata(State_Null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((CheckBox4State)d).ShowState()));

        private readonly TextBlock _Glyph = new TextBlock
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            FontWeight = FontWeights.Bold
        };

        public CheckBox4State()
        {
            BorderThickness = new Thickness(1);
            BorderBrush = Brushes.Gray;
            Background = Brushes.White;
            Template = CreateTemplate();
            // The change callback does not run for the default value, so the glyph for the initial
            // empty state is set here.
            ShowState();
        }

        public char? CurrentState
        {
            get { return (char?)GetValue(CurrentStateProperty); }
            set { SetValue(CurrentStateProperty, value); }
        }

        /// <summary>
        /// The state after <paramref name="state"/>: Y, N, X, empty, then Y again.
        /// </summary>
        public static char? NextState(char? state)
        {
            if (state == null) return State_Yes;
            switch (char.ToUpper(state.Value))
            {
                case State_Yes: return State_No;
                case State_No: return State_NotAnswer;
                default: return State_Null;
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            // A disabled box keeps its state, although the base handler has already run.
            if (!IsEnabled) return;
            CurrentState = NextState(CurrentState);
            // Marked handled, so containers above do not act on the same click.
            e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Only Space cycles the state. Key up is raised once per press, even when the key is
            // held.
            if (e.Key != Key.Space || !IsEnabled) return;
            CurrentState = NextState(CurrentState);
            e.Handled = true;
        }

        private void ShowState()
        {
            char? state = CurrentState;
            if (state == null) _Glyph.Text = " ";
            else switch (char.ToUpper(state.Value))
            {
                case State_Yes: _Glyph.Text = "\u2714"; break;
                case State_No: _Glyph.Text = "\u2718"; break;
                // Any char other than Y or N, 'X' included, shows '?'.
                default: _Glyph.Text = "?"; break;
            }
        }

        private ControlTemplate CreateTemplate()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(FrameworkElement.MinWidthProperty, 16.0);
            border.SetValue(FrameworkElement.MinHeightProperty, 16.0);
            var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            // The template wraps this instance's own _Glyph, so it is built for each box and
            // cannot be shared. The glyph text is set directly rather than through a binding.
            presenter.SetValue(ContentPresenter.ContentProperty, _Glyph);
            border.AppendChild(presenter);
            return new ControlTemplate(typeof(CheckBox4State)) { VisualTree = border };
        }
    }
}
