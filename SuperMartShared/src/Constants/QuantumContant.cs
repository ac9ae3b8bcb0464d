namespace SuperMartShared.Constants
{
    /// <summary>
    /// Defaults of a new line of a combined-code recipe (dbo.Quantum): one unit of the component,
    /// converted one to one.
    /// </summary>
    public class QuantumContant
    {
        private static readonly QuantumContant _Instance = new QuantumContant();

        public static QuantumContant Instance
        {
            get { return _Instance; }
        }

        private QuantumContant()
        {
            QuantumConvert = 1;
            QuantumQuantity = 1;
        }

        public double QuantumConvert { get; private set; }

        public double QuantumQuantity { get; private set; }
    }
}
