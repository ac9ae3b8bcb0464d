/*
 * Multi-value WPF converter that folds several char states into one. It yields 'Y' only when every
 * bound value is the char 'Y', and 'K' when the array or any value is null or anything else.
 */
using System;
using System.Windows.Data;

namespace ALROREX.Infrastructure.Module.Utilities.Converters
{
    public class ConcatAndStateConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(values==null)
                return 'K';
            var count = values.Length;
            for (int i = 0; i < count;i++ )
            {
                if (values[i] != null)
                {
                    // A value that is not a char makes the as-cast null, which differs from 'Y',
                    // so a string "Y" yields 'K' just as the char 'N' does.
                    if (values[i] as char? != 'Y')
                        return 'K';
                }
                else
                {
                    return 'K';
                }

            }

            // Reached when no value broke the rule, which includes an empty values array.
            return 'Y';
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
