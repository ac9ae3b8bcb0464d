namespace SuperMartManager
{
    /// <summary>
    /// Settings a slip screen keeps in its XML file between sessions: the warehouse last chosen
    /// (null when none).
    /// </summary>
    public class StockInputConfig
    {
        public long? ConfigStockId { get; set; }
    }
}
