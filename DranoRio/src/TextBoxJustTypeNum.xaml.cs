/*
 * A TextBox that lets typed text through only when every character is a digit, or, with
 * CanTypeDecimalSeparator set, one of the current culture's number or currency separators. The
 * constructor reads those separators once through InitCulture, and OnPreviewTextInput checks each
 * text composition against them before the base TextBox handles it.
 */
using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DranoRio
{
    /// <summary>
    /// Interaction logic for TextBoxJustTypeNum.xaml
    /// </summary>
    public partial class TextBoxJustTypeNum : TextBox
    {
        #region variables

        /// <summary>
        /// False by default, so only digits pass; when true, group separators pass as well as
        /// decimal ones.
        /// </summary>
        public bool CanTypeDecimalSeparator { get; set; }
        string sCurrencyDecimalSeparator = string.Empty;
        string sCurrencyGroupSeparator = string.Empty;
        string sNumberDecimalSeparator = string.Empty;
        string sNumberGroupSeparator = string.Empty;

        #endregion // variables

        #region constructors
        public TextBoxJustTypeNum()
        {
            this.InitializeComponent();
            InitCulture();
        } // constructor


        /// <summary>
        /// Marking the preview event handled also marks the paired TextInput event, so a rejected
        /// composition is never inserted; it is rejected whole, and "12a" inserts nothing.
        /// </summary>
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            e.Handled = !AreAllValidNumericChars(e.Text);
            base.OnPreviewTextInput(e);
        } // OnPreviewTextInput

        private void InitCulture()
        {
            CultureInfo culture;
            // Replaces the calling thread's CurrentCulture with a writable clone on every
            // construction, so all later culture-dependent code on that thread sees the clone.
            Thread.CurrentThread.CurrentCulture = culture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            NumberFormatInfo numInfo = culture.NumberFormat;
            sCurrencyDecimalSeparator = numInfo.CurrencyDecimalSeparator;
            sCurrencyGroupSeparator = numInfo.CurrencyGroupSeparator;
            sNumberDecimalSeparator = numInfo.NumberDecimalSeparator;
            sNumberGroupSeparator = numInfo.NumberGroupSeparator;
        }

        private bool IsNumberSeparatorChar(char c)
        {
            // Compares whole strings, so a separator longer than one character never matches a
            // single typed character.
            string cStr = c.ToString();
            return cStr == sCurrencyDecimalSeparator ||
                   cStr == sCurrencyGroupSeparator ||
                   cStr == sNumberDecimalSeparator ||
                   cStr == sNumberGroupSeparator;
        }


        /// <summary>
        /// An empty string returns true. After a failure the loop keeps running, but the result
        /// stays false. char.IsDigit accepts any Unicode decimal digit, not only 0 to 9.
        /// </summary>
        private bool AreAllValidNumericChars(string str)
        {
            bool ret = true;

            int length = str.Length;
            for (int i = 0; i < length; i++)
            {
                char c = str[i];
                bool valid = char.IsDigit(c) || (CanTypeDecimalSeparator && IsNumberSeparatorChar(c));
                ret = ret && valid;
            }

            return ret;
        }
        #endregion // constructors
    }
}
