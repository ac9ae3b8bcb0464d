namespace SuperMartManager.PhieuNX
{
    /// <summary>
    /// One line of a goods-in or goods-out slip print: the order slip line plus the goods group,
    /// the planned quantity and the warehouse id.
    /// </summary>
    public class Data_Detail : PhieuDat.Data_Detail
    {
        public string GrpMaterialCode;
        public double PlanQuantity;
        public long StockId;
    }
}
