/*
 * Declares data_detail, a field-only row with a document number, date, note, amount, AccountDebt
 * and SupCusName, and no behaviour of its own.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Windows;
using System.Windows.Controls;
using WelviNix;
using ReportShared.UserControls;
using ReportShared;
using System.Linq.Expressions;

namespace SuperMartReport.ThuChi
{
    public class data_detail
    {
        public string Number;//documentnumber
        public DateTime date;
        public string Note;//documentdescription
        public decimal Money;
        public string AccountDebt;
        public string SupCusName;
    }
}
