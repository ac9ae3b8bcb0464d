namespace SuperMartManager.StockInputs
{
    using System;
    using WelviNix;

    /// <summary>
    /// What a goods-in or goods-out slip screen offers its popups: the warehouse, slip type, date
    /// and direction ("N" in, "X" out) on the form, and opening a slip by its number.
    /// </summary>
    public interface IStockInput
    {
        StockInfo Current_StockInfo { get; }
        IOTypeInfo Current_IOTypeInfo { get; }
        DateTime Current_Date { get; }
        string Current_LoaiNX { get; }
        void FindIOStock(string BillNum);
    }
}
