using System;
using System.ComponentModel;
using System.Linq.Expressions;
using StringAuto;
using SuperMartShared.Constants;
using WelviNix;

namespace SuperMartShared.CreateNewNumber
{
    /// <summary>
    /// Numbers of new vouchers. A number is a prefix naming the voucher kind (and its stocks), the
    /// year and month of the voucher date, and a four-digit counter that starts at 0001 each month
    /// and follows the highest number of that prefix and month already stored:
    /// "DHN0001-2403-0002" is the second purchase order of stock 0001 in March 2024.
    /// A stock's inventory sheet has one number a month and no counter: "TK0001-2403".
    /// </summary>
    public class CreateNewNumber
    {
        public const int DigitAuto = 4;

        #region Vouchers
        /// <summary>
        /// Order of goods in ("N", from a supplier) or out ("X", for a customer).
        /// </summary>
        public virtual string OrderStockNum(string type, StockInfo stock, DateTime date)
        {
            string prefix = Prefix("DH" + type + StockCode(stock), date);
            return NewNumber<OrderStock>(prefix, o => o.OrderNumber, o => o.OrderNumber.StartsWith(prefix));
        }

        /// <summary>
        /// Request for goods from another stock.
        /// </summary>
        public virtual string RequireNum(StockInfo stock, DateTime date)
        {
            string prefix = Prefix("YC" + StockCode(stock), date);
            return NewNumber<RequireChangeStock>(prefix, r => r.RequireNum, r => r.RequireNum.StartsWith(prefix));
        }

        /// <summary>
        /// Transfer from the source stock to the target stock.
        /// </summary>
        public virtual string ChangeStockNum(StockInfo stockSource, StockInfo stockTarget, DateTime date)
        {
            string prefix = Prefix("CK" + StockCode(stockSource) + "-" + StockCode(stockTarget), date);
            return NewNumber<ChangeStock>(prefix, c => c.EntNumber, c => c.EntNumber.StartsWith(prefix));
        }

        /// <summary>
        /// Inventory sheet of the stock for the month of the date.
        /// </summary>
        public virtual string InventoryNum(StockInfo stock, DateTime date)
        {
            return string.Format("TK{0}-{1:yyMM}", StockCode(stock), date);
        }

        /// <summary>
        /// Payment to a supplier ("PC") or receipt from a customer ("PT"); typeId is the partner
        /// type of the voucher screen.
        /// </summary>
        public virtual string SupCusDebtNum(int typeId, DateTime date)
        {
            string prefix = Prefix(typeId == Supplier_Type.Supplier.TypeId ? "PC" : "PT", date);
            return NewNumber<SupplierDebt>(prefix, s => s.EntNumber, s => s.EntNumber.StartsWith(prefix));
        }

        /// <summary>
        /// Opening debt carried to a new month; the caller names the prefix (suppliers or
        /// customers).
        /// </summary>
        public virtual string BeginDebtNum(DateTime date, string startNum)
        {
            string prefix = Prefix(startNum, date);
            return NewNumber<SupplierDebt>(prefix, s => s.EntNumber, s => s.EntNumber.StartsWith(prefix));
        }
        #endregion Vouchers

        #region Counter
        /// <summary>
        /// Highest counter at the end of the stored numbers the filter selects; 0 when there are
        /// none or the database cannot be read.
        /// </summary>
        protected virtual long GetMaxNumber<TEntity>(Func<TEntity, string> field, Expression<Func<TEntity, bool>> filter)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            return StringAutoHelper.GetMaxNumAtEndTheStringInDB<TEntity>(field, filter, DigitAuto);
        }

        private string NewNumber<TEntity>(string prefix, Func<TEntity, string> field, Expression<Func<TEntity, bool>> filter)
            where TEntity : class, INotifyPropertyChanged, INotifyPropertyChanging
        {
            long next = GetMaxNumber<TEntity>(field, filter) + 1L;
            return prefix + next.ToString(new string('0', DigitAuto));
        }

        private static string Prefix(string kind, DateTime date)
        {
            return string.Format("{0}-{1:yyMM}-", kind, date);
        }

        private static string StockCode(StockInfo stock)
        {
            return stock == null ? string.Empty : stock.StockCode;
        }
        #endregion Counter
    }
}
