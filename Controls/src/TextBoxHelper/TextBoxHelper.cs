/*
 *  String formatting information
 * http://msdn.microsoft.com/en-us/library/fht0f5be(v=VS.100).aspx
*/
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Threading;

namespace Controls.TextBoxHelper
{
    /// <summary>
    /// The static setup methods create one instance per text box or template. Each instance keeps
    /// its own number type, cloned number format, group-separator string and post-update callback,
    /// and the event handlers it attaches share them.
    /// </summary>
    public class TextBoxHelper
    {
        /// <summary>
        /// Uses the Default trigger, which RunSetup treats like LostFocus, and passes no callback.
        /// </summary>
        public static void SetupTextBoxTypeNumber<T>(TextBox textbox)
        {
            SetupTextBoxTypeNumber<T>(textbox, UpdateSourceTrigger.Default, null);
        }
        public static void SetupTextBoxTypeNumber<T>(DataTemplate DataTemplate)
        {
            FrameworkElementFactory FEF = DataTemplate.VisualTree;
            // The root of the template's visual tree must be a TextBox factory, and this is
            // checked only in debug builds.
            Debug.Assert(FEF != null && typeof(TextBox).IsAssignableFrom(FEF.Type));

            TextBoxHelper tbh = new TextBoxHelper();
            // Only key filtering and reformatting are attached here; unlike the TextBox overload,
            // no source-update handlers are added.
            tbh.RunSetup(FEF, typeof(T));
        }
        public static void SetupTextBoxTypeNumber<T>(TextBox textbox, UpdateSourceTrigger updateSourceTrigger, Action actionAfterUpdate)
        {
            TextBoxHelper tbh = new TextBoxHelper();
            // A new instance per call means every text box set up this way gets its own format
            // state.
            tbh.RunSetup(textbox, typeof(T), updateSourceTrigger, actionAfterUpdate);
        }

       /// <summary>
       /// Changing the type to int, short, long or byte sets the decimal digits of the cloned
       /// format to zero, so "N" formatting of those types shows no fraction. Reading nfiGarsaRex
       /// here also clones the culture format on first use. Assigning the same type again does
       /// nothing.
       /// </summary>
       private System.Type TypeOfNum
        {
            get
            {
                return _TypeOfTextBox;
            }

            set
            {
                if (value != _TypeOfTextBox)
                {
                    _TypeOfTextBox = value;

                    if (typeof(int).IsAssignableFrom(this.TypeOfNum) || typeof(short).IsAssignableFrom(this.TypeOfNum) ||
                        typeof(int).IsAssignableFrom(this.TypeOfNum) || typeof(long).IsAssignableFrom(this.TypeOfNum) ||
                        typeof(long).IsAssignableFrom(this.TypeOfNum) || typeof(byte).IsAssignableFrom(this.TypeOfNum))
                    {
                        nfiGarsaRex.CurrencyDecimalDigits = nfiGarsaRex.NumberDecimalDigits = 0;
                    }
                }

            }
        }

       /// <summary>
       /// Attaches key filtering and reformatting. If Text has a binding at this moment, it also
       /// pushes the source on LostFocus (for Default or LostFocus) or on every TextChanged (for
       /// PropertyChanged), then runs actionAfterUpdate. An Explicit trigger adds no push handler,
       /// and a binding set after this call is not checked again.
       /// </summary>
       internal void RunSetup(TextBox textbox, Type typeOfNum, UpdateSourceTrigger updateSourceTrigger, Action actionAfterUpdate)
       {
           this.TypeOfNum = typeOfNum;
           this.ActionAfterUpdate = actionAfterUpdate;

           textbox.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(textbox_PreviewTextInput);
           textbox.KeyUp += new System.Windows.Input.KeyEventHandler(textbox_KeyUp);

           //force source update on text changing
           BindingExpression be = textbox.GetBindingExpression(TextBox.TextProperty);
           if (be != null && be.ParentBinding != null)
           {
               // Default is handled like LostFocus here, whatever default the binding itself would
               // use.
               if (updateSourceTrigger == UpdateSourceTrigger.LostFocus || updateSourceTrigger == UpdateSourceTrigger.Default)
                   textbox.LostFocus +=(sender,e)=> { UpdateSource((TextBox)sender); if (ActionAfterUpdate != null) ActionAfterUpdate(); };
               else if (updateSourceTrigger == UpdateSourceTrigger.PropertyChanged)
                   textbox.TextChanged +=(sender,e)=> { UpdateSource((TextBox)sender); if (ActionAfterUpdate != null) ActionAfterUpdate(); };
           }
       }
        /// <summary>
        /// The handlers are registered on the factory, so every TextBox the template creates shares
        /// this single instance and its format state.
        /// </summary>
        internal void RunSetup(FrameworkElementFactory FEF, Type typeOfNum)
        {
            this.TypeOfNum = typeOfNum;
            FEF.AddHandler(UIElement.PreviewTextInputEvent, new System.Windows.Input.TextCompositionEventHandler(textbox_PreviewTextInput));
            FEF.AddHandler(UIElement.KeyUpEvent, new System.Windows.Input.KeyEventHandler(textbox_KeyUp));
        }

        /// <summary>
        /// Saves the displayed text and the caret, sets Text to what RemoveAllSign4Number returns,
        /// pushes that text to the source, then restores the saved text and caret. The text and
        /// caret end as they were before the push.
        /// </summary>
        private void UpdateSource(TextBox textbox)
        {
            BindingExpression be = textbox.GetBindingExpression(TextBox.TextProperty);
            if (be != null)
            {
                string s_with_number_format = textbox.Text;
                string s_without_number_format = RemoveAllSign4Number(textbox.Text);
                int si = textbox.CaretIndex;
                textbox.Text = s_without_number_format;
                if(be != null)be.UpdateSource();
                textbox.Text = s_with_number_format;
                textbox.CaretIndex = si;
            }
        }
        /// <summary>
        /// Reformats after each key release, when the keystroke is already part of the text, so the
        /// grouping is recomputed from the full number.
        /// </summary>
        private void textbox_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            TextBox textbox = (TextBox)sender;
            FormatText(textbox);
        }
        private System.Action ActionAfterUpdate = null;
        private System.Type _TypeOfTextBox = null;
        /// <summary>
        /// Filled with the group separator the first time nfiGarsaRex is read.
        /// </summary>
        private string sGroupChar = "";
        NumberFormatInfo _nfiGarsaRex = null;
        /// <summary>
        /// On first access, clones the current thread's culture format, so changes such as zero
        /// decimal digits stay local to this instance. The culture is taken from whichever thread
        /// reads it first.
        /// </summary>
        NumberFormatInfo nfiGarsaRex
        {
            get
            {
                if (_nfiGarsaRex == null)
                {
                    _nfiGarsaRex = (NumberFormatInfo)System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone();
                    sGroupChar = nfiGarsaRex.NumberGroupSeparator;
                }

                return _nfiGarsaRex;
            }
        }
        /// <summary>
        /// Parses the text with the cloned format and NumberStyles.Number. On success it writes the
        /// number back in "N" format with group separators, for example "1234567" becomes
        /// "1,234,567" where the separator is a comma. Text that fails to parse is left as typed.
        /// </summary>
        private void FormatText(TextBox textbox)
        {
            // Setting Text moves the caret, so this puts it back after the character it followed,
            // shifted by the separators added. For example, caret 4 in "1234" gives index 3;
            // "1,234" has one more separator, so the caret goes to 3 + 1 + 1 = 5, the end.
            Action<string> SetText = (str) =>
            {
                int caretIndex = GetIndex(textbox.Text, textbox.CaretIndex);
                string oldText = textbox.Text;
                textbox.Text = str;
                // The first move runs only if setting Text left the caret at 0 with nothing
                // selected. The second runs whenever separators were added and gives the same
                // position.
                if (textbox.CaretIndex == 0 && textbox.SelectedText == string.Empty)
                    textbox.CaretIndex = caretIndex + 1 + CountChar(textbox.Text, sGroupChar) - CountChar(oldText, sGroupChar);

                int oldLen = CountChar(oldText, sGroupChar);
                int newLen = CountChar(textbox.Text, sGroupChar);
                if (newLen > oldLen)
                    textbox.CaretIndex = caretIndex + 1 + newLen - oldLen;
            };
            // The "N" format keeps at least as many decimal digits as were typed.
            Func<string> TypedDigitsFormat = () =>
            {
                int iDec = textbox.Text.IndexOf(nfiGarsaRex.NumberDecimalSeparator);
                // Everything after the separator counts as a digit. For example, with "." as the
                // separator, "12.345" has it at index 2, so 6 − 2 − 1 = 3 digits and the format is
                // "N3" when the default is below 3.
                int iDigits = iDec < 0 ? 0 : textbox.Text.Length - iDec - nfiGarsaRex.NumberDecimalSeparator.Length;
                return "N" + Math.Max(nfiGarsaRex.NumberDecimalDigits, iDigits);
            };

            // The first matching branch wins. Types other than int, short, long, double and
            // decimal match no branch, so their text stays as typed.
            if (typeof(int).IsAssignableFrom(TypeOfNum))
            {
                int sn;
                if (int.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString("N", nfiGarsaRex));
                }
            }
            else if (typeof(short).IsAssignableFrom(TypeOfNum))
            {
                short sn;
                if (short.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString("N", nfiGarsaRex));
                }
            }
            else if (typeof(int).IsAssignableFrom(TypeOfNum))
            {
                int sn;
                if (int.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString("N", nfiGarsaRex));
                }
            }
            else if (typeof(long).IsAssignableFrom(TypeOfNum))
            {
                long sn;
                if (long.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString("N", nfiGarsaRex));
                }
            }
            else if (typeof(double).IsAssignableFrom(TypeOfNum))
            {
                double sn;
                if (double.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString(TypedDigitsFormat(), nfiGarsaRex));
                }
            }
            else if (typeof(decimal).IsAssignableFrom(TypeOfNum))
            {
                decimal sn;
                if (decimal.TryParse(textbox.Text, System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                {
                    SetText(sn.ToString(TypedDigitsFormat(), nfiGarsaRex));
                }
            }
        }
        /// <summary>
        /// Runs before typed text reaches the box, and setting Handled drops the keystroke.
        /// </summary>
        private void textbox_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Input is dropped unless it is all digits or one whole format symbol, but the
            // branches below still run even when it is dropped.
            if (!AreAllValidNumericChars(e.Text)) e.Handled = true;

            TextBox textbox = (System.Windows.Controls.TextBox)sender;
            if (textbox == null) return;
            int caretIndex = textbox.CaretIndex;
            if (caretIndex < 0) return;
            // Typing a group separator just before an existing one steps the caret past it instead
            // of inserting a second one.
            if (e.Text == nfiGarsaRex.NumberGroupSeparator && textbox.SelectionLength == 0 && textbox.SelectionStart + nfiGarsaRex.NumberGroupSeparator.Length <= textbox.Text.Length && textbox.Text.Substring(textbox.SelectionStart, nfiGarsaRex.NumberGroupSeparator.Length) == nfiGarsaRex.NumberGroupSeparator)
            {
                if (caretIndex > 0) textbox.CaretIndex = caretIndex + 1;
                e.Handled = true;
            }
            else if (e.Text == nfiGarsaRex.NumberDecimalSeparator && textbox.SelectionLength == 0 && textbox.Text.Contains(nfiGarsaRex.NumberDecimalSeparator))
            {
                // A second decimal separator is never inserted; the caret jumps to just after the
                // existing one.
                textbox.CaretIndex = textbox.Text.IndexOf(nfiGarsaRex.NumberDecimalSeparator) + 1;
                e.Handled = true;
            }
            else if (!textbox.Text.Contains(nfiGarsaRex.NegativeSign) && e.Text == nfiGarsaRex.NegativeSign)
            {
                // A minus sign typed anywhere is put at the start, and the caret moves right by
                // one so it stays beside the same digit.
                textbox.Text = nfiGarsaRex.NegativeSign + textbox.Text;
                if (caretIndex > 0) textbox.CaretIndex = caretIndex + 1;
                e.Handled = true;
            }
            else if (textbox.Text.Contains(nfiGarsaRex.NegativeSign) && (e.Text == nfiGarsaRex.NegativeSign || e.Text == nfiGarsaRex.PositiveSign))
            {
                // Typing minus or plus while a minus is present removes every minus sign, which
                // makes the number positive.
                textbox.Text = textbox.Text.Replace(nfiGarsaRex.NegativeSign, "");
                if (caretIndex > 0) textbox.CaretIndex = caretIndex - 1;
                e.Handled = true;
            }
            else
            {
                // Builds the text as it would be after the input, replacing any selection, and
                // drops the input if that text does not parse as the target type. For a short,
                // typing "9" at the end of "32767" gives "327679", which overflows and is dropped.
                string sNew = string.Empty;
                if (textbox.SelectionLength > 0)
                    sNew = textbox.Text.Substring(0, textbox.SelectionStart) + e.Text + textbox.Text.Substring(textbox.SelectionStart + textbox.SelectionLength);
                else
                    sNew = textbox.Text.Substring(0, caretIndex) + e.Text + textbox.Text.Substring(caretIndex);

                if (typeof(int).IsAssignableFrom(TypeOfNum))
                {
                    // Parse here, as for short and long, uses the cloned format with
                    // NumberStyles.Number; the double and decimal branches use the thread
                    // culture's default style.
                    nfiGarsaRex.NumberDecimalDigits = 0;
                    int sn;
                    if (!int.TryParse(RemoveAllSign4Number(sNew), System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                        e.Handled = true;
                }
                else if (typeof(short).IsAssignableFrom(TypeOfNum))
                {
                    short sn;
                    if (!short.TryParse(RemoveAllSign4Number(sNew), System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                        e.Handled = true;
                }
                else if (typeof(int).IsAssignableFrom(TypeOfNum))
                {
                    int sn;
                    if (!int.TryParse(RemoveAllSign4Number(sNew), out sn))
                        e.Handled = true;
                }
                else if (typeof(long).IsAssignableFrom(TypeOfNum))
                {
                    long sn;
                    if (!long.TryParse(RemoveAllSign4Number(sNew), System.Globalization.NumberStyles.Number, nfiGarsaRex, out sn))
                        e.Handled = true;
                }
                else if (typeof(double).IsAssignableFrom(TypeOfNum))
                {
                    double sn;
                    if (!double.TryParse(RemoveAllSign4Number(sNew), out sn))
                        e.Handled = true;
                }
                else if (typeof(decimal).IsAssignableFrom(TypeOfNum))
                {
                    decimal sn;
                    if (!decimal.TryParse(RemoveAllSign4Number(sNew), out sn))
                        e.Handled = true;
                }
            }
        }

        private string RemoveAllSign4Number(string s)
        {
            return s;
        }

        private void textbox_TextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {

        }

        /// <summary>
        /// Accepts the input if it equals, as a whole, any one of the format's separators, signs,
        /// currency, percent, per-mille or infinity symbols. Otherwise every character must pass
        /// char.IsDigit, which also accepts decimal digits from other scripts.
        /// </summary>
        bool AreAllValidNumericChars(string str)
        {
            bool ret = true;
            if (str == nfiGarsaRex.CurrencyDecimalSeparator | str == nfiGarsaRex.CurrencyGroupSeparator |
                str == nfiGarsaRex.CurrencySymbol | str == nfiGarsaRex.NegativeSign |
                str == nfiGarsaRex.NegativeInfinitySymbol | str == nfiGarsaRex.NumberDecimalSeparator |
                str == nfiGarsaRex.NumberGroupSeparator | str == nfiGarsaRex.PercentDecimalSeparator |
                str == nfiGarsaRex.PercentGroupSeparator | str == nfiGarsaRex.PercentSymbol |
                str == nfiGarsaRex.PerMilleSymbol | str == nfiGarsaRex.PositiveInfinitySymbol | str == nfiGarsaRex.PositiveSign)
                return ret;

            foreach (char ch in str)
            {
                ret &= char.IsDigit(ch);
            }
            return ret;
        }

        /// <summary>
        /// Returns the number of characters removed, which equals the count of occurrences only for
        /// a one-character separator. For example, "1,234,567" with "," gives 9 − 7 = 2.
        /// </summary>
        private int CountChar(string s, string c)
        {
            string s2 = s.Replace(c, "");
            return s.Length - s2.Length;
        }
        /// <summary>
        /// Returns the index just before the caret, which is the caret minus one: caret 4 gives 3,
        /// and caret 0 gives −1.
        /// </summary>
        private int GetIndex(string s, int oldIndex)
        {
            s = s.Substring(0, oldIndex);
            return s.Length - 1;
        }
    }
}
