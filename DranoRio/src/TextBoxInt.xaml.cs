/*
 * Wraps an inner input box (TextBoxInput) for int values and shows a culture-formatted and a
 * spelled-out form of the number in text blocks inside a popup. The constructor wires focus
 * forwarding. On Loaded, the code first sets the inner box's value type to int and then attaches
 * its key, text and focus handlers. Each text change recomputes NumFormat and NumInText and copies
 * them into the text blocks via UpdateBinding, and the Text property's callback refreshes the same
 * read-outs from a parsed string. Also declares the ValidationInput enum that both numeric
 * controls use for their mode setting.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Utilities.Validation;

namespace DranoRio
{
    /// <summary>
    /// Interaction logic for TextBoxInt.xaml
    /// </summary>
    #region IntInText
    public partial class TextBoxInt : UserControl, Shared.Focus.IFocusAble
    {
        Validator validator = new Validator();

        private bool _IsReadOnly;
        ValidationInput _ValidationInput = ValidationInput.JustNum;
        /// <summary>
        /// Writing these public fields directly changes the flag, but only the property setters
        /// also change the text block's Visibility.
        /// </summary>
        public bool _IsShowNumFormat = true;
        public bool _IsShowNumInText = true;

        public TextBoxInt()
        {
            this.InitializeComponent();
            // In the designer no focus or Loaded handlers are attached, so nothing is computed at
            // design time.
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // GotFocus bubbles, so the attached handler moves focus to the inner box whenever any
            // GotFocus passes through, including one raised by the inner box itself.
            this.GotFocus += TextBoxDecimal_GotFocus;
            this.Loaded += TextBoxInt_Loaded;
        }

        private void TextBoxDecimal_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBoxInput.Focus();
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            // Forwards only when the UserControl itself is the source, leaving focus that landed
            // on a child element in place.
            if (e.OriginalSource == this)
                TextBoxInput.Focus();

            base.OnGotFocus(e);
        }

        private void TextBoxInt_Loaded(object sender, RoutedEventArgs e)
        {
            // Set before the handlers are attached, so the first TextChanged handled here already
            // sees values of type int, which the (int) unbox in that handler requires.
            TextBoxInput.ValueDataType = typeof(int);
            SetupEvent();
        }
        private void SetupValidation()
        {
            validator.AddTypeValidator<int>(TextBoxInput);
        }

        private void SetupEvent()
        {
            TextBoxInput.PreviewKeyDown += TextBoxInput_PreviewKeyDown;
            TextBoxInput.KeyUp += TextBoxInput_KeyUp;
            TextBoxInput.TextChanged += TextBoxInput_TextChanged;
            TextBoxInput.LostFocus += TextBoxInput_LostFocus;
        }

        /// <summary>
        /// The default is a boxed int 0 so that it matches the registered type; bindings are
        /// two-way and update their source on lost focus unless they set their own trigger.
        /// </summary>
        public static readonly DependencyProperty ValueProperty
                                                         = DependencyProperty.Register("Value",
                                                        typeof(int),
                                                        typeof(TextBoxInt),
                                                        new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, null, null, true, System.Windows.Data.UpdateSourceTrigger.LostFocus));
        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        /// <summary>
        /// Captured once per type from the initialising thread's culture; later replacement of the
        /// thread culture does not reach this instance.
        /// </summary>
        static readonly NumberFormatInfo nfiViMa = Thread.CurrentThread.CurrentCulture.NumberFormat;

        private void TextBoxInput_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (_ValidationInput)
            {
                case ValidationInput.Validator:
                    break;

                case ValidationInput.JustNum:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Closing here keeps the popup from staying open while another control has focus.
        /// </summary>
        private void TextBoxInput_LostFocus(object sender, RoutedEventArgs e)
        {
            PopupShow.IsOpen = false;
        }

        /// <summary>
        /// Example: Hồ Chí Minh
        /// </summary>
        public string SuffixWhenTranlate2Text
        {
            get; set;
        }

        /// <summary>
        /// Formats with "N", which adds decimals even to an int: with ',' as group separator and
        /// NumberDecimalDigits of 2, 1234567 becomes "1,234,567.00".
        /// </summary>
        private void TextBoxInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // With no value the text blocks keep their previous text; only the popup closes.
            if (TextBoxInput.Value == null)
            {
                PopupShow.IsOpen = false;
                return;
            }
            var curentValue = (int)TextBoxInput.Value;
            NumFormat = curentValue.ToString("N", nfiViMa);
            if (SuffixWhenTranlate2Text != null)
            {
                // Stored on VietnameseHelper.Converter, outside this control, so it stays in
                // effect for later conversions; a null suffix leaves the stored value as it was.
                VietnameseHelper.Converter.suffix = SuffixWhenTranlate2Text;
            }
            // Every int fits in a long, so no range check is needed before spelling, unlike the
            // decimal control.
            NumInText = VietnameseHelper.Converter.IntTextToText(curentValue);

            // The text blocks are filled by copying, so skipping this leaves the old text on
            // screen.
            UpdateBinding();
        }

        private void TextBoxInput_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release except Escape opens the popup; Escape closes it until the next key.
            if (e.Key == Key.Escape)
                PopupShow.IsOpen = false;
            else
                PopupShow.IsOpen = true;
        }



        public ValidationInput ValidationInput
        {
            get { return _ValidationInput; }
            set { _ValidationInput = value; }
        }

        public bool IsReadOnly
        {
            get { return _IsReadOnly; }
            set
            {
                _IsReadOnly = value;
            }
        }

        /// <summary>
        /// Null if the inner box is not a TextBox.
        /// </summary>
        public TextBox TextBox
        {
            get { return TextBoxInput as TextBox; }
        }

        /// <summary>
        /// Needs TextBlock_Format to exist, which InitializeComponent in the constructor guarantees
        /// before any external assignment.
        /// </summary>
        public bool IsShowNumFormat
        {
            get { return _IsShowNumFormat; }
            set
            {
                _IsShowNumFormat = value;
                TextBlock_Format.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public bool IsShowNumInText
        {
            get { return _IsShowNumInText; }
            set
            {
                _IsShowNumInText = value;
                TextBlock_IntText.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #region HienThiSoLam
        /// <summary>
        /// Bindings update their source on every change, and each change runs TextPropertyChanged.
        /// </summary>
        public static readonly DependencyProperty TextProperty
                          = DependencyProperty.Register("Text",
                                                        typeof(string),
                                                        typeof(TextBoxInt),
                                                       new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
                                                        new PropertyChangedCallback(TextPropertyChanged),
                                                        null, true, System.Windows.Data.UpdateSourceTrigger.PropertyChanged));
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            private set { SetValue(TextProperty, value); }
        }
        /// <summary>
        /// Uses int.TryParse with the current culture, so "12.5" or "3000000000" (beyond int range)
        /// fail and leave the read-outs unchanged. On success NumFormat uses plain ToString, so
        /// 1234 shows as "1234" with no grouping.
        /// </summary>
        static void TextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TextBoxInt txt = (TextBoxInt)d;
            int iValue;
            if (int.TryParse(txt.Text, out iValue))
            {
                txt.NumFormat = iValue.ToString();
                txt.NumInText = VietnameseHelper.Converter.IntTextToText((long)iValue);
                txt.UpdateBinding();
            }
        }


        #region NumFormat
        /// <summary>
        /// Private CLR setter: outside code can read or bind NumFormat but changes it only through
        /// SetValue.
        /// </summary>
        public static readonly DependencyProperty NumFormatProperty =
                            DependencyProperty.Register("NumFormat",
                                                        typeof(string),
                                                        typeof(TextBoxInt),
                                                        new UIPropertyMetadata(string.Empty));
        public string NumFormat
        {
            get { return (string)GetValue(NumFormatProperty); }
            private set { SetValue(NumFormatProperty, value); }
        }
        #endregion

        #region NumInText
        public static readonly DependencyProperty NumInTextProperty =
                            DependencyProperty.Register("NumInText",
                                                        typeof(string),
                                                        typeof(TextBoxInt),
                                                        new UIPropertyMetadata(string.Empty));
        public string NumInText
        {
            get { return (string)GetValue(NumInTextProperty); }
            private set { SetValue(NumInTextProperty, value); }
        }
        #endregion

        /// <summary>
        /// Copies both strings whatever the IsShowNum flags say; the flags only change Visibility.
        /// </summary>
        private void UpdateBinding()
        {
            TextBlock_Format.Text = NumFormat;
            TextBlock_IntText.Text = NumInText;
        }
        #endregion

        #region IFocusAble members
        /// <summary>
        /// Hides UIElement.Focus: calls through a TextBoxInt or IFocusAble reference land here, and
        /// calls through a UIElement reference reach the base method.
        /// </summary>
        public void Focus()
        {
            TextBoxInput.Focus();
        }
        #endregion

    }
    #endregion


    #region Doi Decimal
    /// <summary>
    /// Mode flag read by the PreviewKeyDown handlers of both numeric controls; each control starts
    /// in JustNum.
    /// </summary>
    public enum ValidationInput
    {
        Validator,
        JustNum,
    }
    #endregion
}
