/*
 * Attached property that holds one Validator per ALROREX_UserControl and creates it on demand.
 */
using System.Windows;

namespace ALROREX.Infrastructure.Module.Utilities.Validation
{
    public class FU_ValidatorProperties
    {
        /// <summary>
        /// Registered with ALROREX_UserControl as owner and with no default, so GetValidator
        /// returns null until a value is set.
        /// </summary>
        public static readonly DependencyProperty ValidatorProperty = DependencyProperty.RegisterAttached("Validator", typeof(Validator), typeof(ALROREX.Infrastructure.Interface.ALROREX_UserControl), new UIPropertyMetadata());

        public static Validator GetValidator(DependencyObject obj)
        {
            return (Validator)obj.GetValue(ValidatorProperty);
        }

        public static void SetValidator(DependencyObject obj, Validator value)
        {
            obj.SetValue(ValidatorProperty, value);
        }

        /// <summary>
        /// Creates a Validator for the control on the first request and stores it, so later calls
        /// return the same instance.
        /// </summary>
        internal static Validator SafeGetValidator(ALROREX.Infrastructure.Interface.ALROREX_UserControl _FU)
        {
            Validator _Validator = GetValidator(_FU);
            if (_Validator == null)
            {
                _Validator = new Validator(_FU, false);
                SetValidator(_FU, _Validator);
            }
            return _Validator;
        }
    }
}
