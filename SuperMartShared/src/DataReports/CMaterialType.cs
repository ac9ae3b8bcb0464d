namespace SuperMartShared.DataReports
{
    /// <summary>
    /// Material kind offered as a report filter: Code is the MaterialType value the report
    /// procedures take (0 for all), Name is shown.
    /// </summary>
    public class CMaterialType
    {
        public int Code { get; set; }
        public string Name { get; set; }
    }
}
