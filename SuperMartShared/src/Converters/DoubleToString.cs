namespace SuperMartShared.Converters
{
    /// <summary>
    /// Quantity as printed on reports: thousands grouped, decimals only as far as the value has
    /// them (up to three), so 1500 gives "1,500" and 2.5 gives "2.5" in an English culture.
    /// </summary>
    public class DoubleToString
    {
        public static string ConvertDoubleToString(double value)
        {
            return value.ToString("#,##0.###");
        }
    }
}
