using System.Collections.Generic;

namespace SuperMartReport.CustomerDetail
{
    /// <summary>
    /// Carries each partner's balance through the ledger rows.
    /// </summary>
    public static class LedgerHelper
    {
        /// <summary>
        /// Rows come in ledger order, each holding its partner's opening balance in StartDebit
        /// and StartCredit. The first row of a partner starts from that opening balance, every
        /// later row from the closing balance of the partner's row before it; the closing balance
        /// is the start plus the debit less the credit, shown on the debit side when positive and
        /// on the credit side when negative.
        /// </summary>
        public static List<Data_Detail> CarryBalances(IEnumerable<Data_Detail> rows)
        {
            var balances = new Dictionary<long, decimal>();
            var result = new List<Data_Detail>();
            foreach (var row in rows)
            {
                decimal start;
                if (!balances.TryGetValue(row.PersonId, out start))
                    start = row.StartDebit - row.StartCredit;
                decimal end = start + row.DebitMoney - row.CreditMoney;
                balances[row.PersonId] = end;

                row.StartDebit = start > 0 ? start : 0;
                row.StartCredit = start < 0 ? -start : 0;
                row.EndDebit = end > 0 ? end : 0;
                row.EndCredit = end < 0 ? -end : 0;
                result.Add(row);
            }
            return result;
        }
    }
}
