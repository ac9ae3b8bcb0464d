/*
 * Builds a one-line description of the report filters in effect from whichever branch, counter,
 * stock, trade goods, goods type, material group, material and user objects are non-null. Each
 * non-null filter becomes a piece labelled in Vietnamese. The pieces, including empty ones for
 * null filters, are passed to StringHelper.ConcatString with ". " as the separator.
 */
using ValueTypeShared;

namespace SuperMartShared.DataReports
{
    public class ReportSharedInfo
    {
        #region Some common method
        public static string GetFilterDescription(WelviNix.BranchInfo Current_BranchInfo,
            WelviNix.CounterInfo Current_CounterInfo,
            WelviNix.StockInfo Current_StockInfo,
            WelviNix.TradeGoodInfo Current_TradeGoodInfo,
            WelviNix.TypeGoodInfo Current_TypeGoodInfo,
            WelviNix.GrpMaterialInfo Current_GrpMaterialInfo,
            WelviNix.MaterialInfo Current_MaterialInfo,
            WelviNix.LoginUserListInfo Current_User)
        {
            // This separator goes between the pieces. For a branch "A" and user "Lan", the pieces
            // are "Khu A" and "Nhân viên Lan".
            string sprt = ". ";
            // Every piece starts as an empty string, so a null filter sends "" to ConcatString
            // instead of null.
            string branch = string.Empty;
            string counter = string.Empty;
            string stock = string.Empty;
            string tradegood = string.Empty;
            string typegood = string.Empty;
            string grpmaterial = string.Empty;
            string material = string.Empty;
            string user = string.Empty;
            if (Current_BranchInfo != null)
            {
                // For example, a branch named "A" becomes "Khu A".
                branch = string.Format("Khu {0}", Current_BranchInfo.BranchName);
            }

            if (Current_CounterInfo != null)
            {
                counter = string.Format("Quầy {0}", Current_CounterInfo.CounterName);
            }

            if (Current_StockInfo != null)
            {
                stock = string.Format("Kho {0}", Current_StockInfo.StockName);
            }

            if (Current_TradeGoodInfo != null)
            {
                tradegood = string.Format("Ngành hàng {0}", Current_TradeGoodInfo.TradeGoodsName);
            }

            if (Current_TypeGoodInfo != null)
            {
                typegood = string.Format("Loại hàng {0}", Current_TypeGoodInfo.TypeGoodsName);
            }

            if (Current_GrpMaterialInfo != null)
            {
                grpmaterial = string.Format("Nhóm hàng {0}", Current_GrpMaterialInfo.GrpMaterialName);
            }

            if (Current_MaterialInfo != null)
            {
                // The material piece shows both code and name joined by a dash. Code "M01" and
                // name "Milk" give "Hàng hóa M01-Milk".
                material = string.Format("Hàng hóa {0}-{1}", Current_MaterialInfo.MaterialCode, Current_MaterialInfo.MaterialName);
            }
            if (Current_User != null)
            {
                // Only the user's UserName is shown, prefixed with the staff label.
                user = string.Format("Nhân viên {0}", Current_User.UserName);
            }
            // Pieces appear in this order whatever order the filters were set.
            return StringHelper.ConcatString(sprt, true, branch, counter, stock, tradegood, typegood, grpmaterial, material, user);
        }
        #endregion Some common method
    }
}
