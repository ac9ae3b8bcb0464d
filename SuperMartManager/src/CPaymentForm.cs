namespace SuperMartManager
{
    /// <summary>
    /// Pairs an integer payment form value with a name; both properties store and return values
    /// unchanged, with no validation or range check.
    /// </summary>
    public class CPaymentForm
    {
        private int _PaymentForm;
        public int PaymentForm
        {
            get
            {
                return _PaymentForm;
            }
            set
            {
                _PaymentForm = value;
            }
        }

        /// <summary>
        /// Null until assigned; the setter accepts any string, including null or empty.
        /// </summary>
        private string _PaymentFormName;
        public string PaymentFormName
        {
            get
            {
                return _PaymentFormName;
            }
            set
            {
                _PaymentFormName = value;
            }
        }
    }
}
