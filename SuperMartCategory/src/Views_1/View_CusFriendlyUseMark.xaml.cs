/*
 * Manages records of customers spending loyalty points, by implementing the IViewCategory_1
 * callbacks that a ViewCategory_1_2 instance uses for this view's list, detail grid and command
 * panel. Insert and update are allowed only when a stored procedure reports enough usable points
 * for the customer. Delete asks for confirmation first. The only validation rule is that the mark
 * field is filled.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DBMLHelper;
using WelviNix;
using Viewer;
using System.Diagnostics;
using WelviNix.Data;
namespace SuperMartCategory.Views_1
{
    public partial class View_CusFriendlyUseMark : IViewCategory_1<CusFriendlyUseMark, CusFriendlyUseMarkInfo>
	{
		private bool bIsload = false;
		private Controls.ComboBoxHelper.ComboBoxFilterSupport<TypeGoodInfo> cboHelper_TypeGood = null;
		Utilities.Validation.Validator validator = new Utilities.Validation.Validator();

        public View_CusFriendlyUseMark()
        {
            InitializeComponent();
			this.Loaded -= View_CusFriendlyUseMark_Loaded;
			this.Loaded += View_CusFriendlyUseMark_Loaded;
        }

        /// <summary>
        /// Read-only mode hides both the detail form and the command panel, leaving only the
        /// summary list.
        /// </summary>
        public bool IsReadOnly { set { Grid_Detail.Visibility = Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; } }

        #region Event Control

		private void View_CusFriendlyUseMark_Loaded(object sender, RoutedEventArgs e)
		{
			if (bIsload) return;
			bIsload = true;

			// The view passes itself twice to ViewCategory_1_2, as the view and as the data
			// callbacks, together with a selector that gives each record's id.
			SuperMartShared.Utilities.ViewerHelper.ViewLoadAction(this, () =>
				{

					SetupValidator();
					ViewCategory_1_2<CusFriendlyUseMark, CusFriendlyUseMarkInfo> viewCategory_1_2 = new ViewCategory_1_2<CusFriendlyUseMark, CusFriendlyUseMarkInfo>(
						this, this, ListView_Sumary, Grid_Detail, Command_Category_View,
						data => data.CusFriendlyUseMarkId);
					viewCategory_1_2.UI_FirstControl = CusFriendlyControl;
					// Client configurations get no command panel even when the view is not
					// read-only.
					if (SuperMartConfig.Config.Instance.IsClient) Command_Category_View.Visibility = Visibility.Collapsed;
				}
				);
			
			
		}

		private void SetupValidator()
		{
			validator.AddRequiredValidator(TextBox_MarkUse);
		}

		#endregion

		#region IView_Category_1 Member

		public bool Condition_Apply(CusFriendlyUseMarkInfo data)
		{
			// Ignores the record and depends only on the required-field validator.
			return validator.IsValid;
		}

		public bool Condition_Delete(CusFriendlyUseMarkInfo data) { return true; }

		public bool Condition_Edit(CusFriendlyUseMarkInfo data){return true;}

		public bool? FuntionData_DeleteData(CusFriendlyUseMark data)
		{
			// Returns null when the user declines, which is distinct from false for a failed
			// delete.
			if (!MessageBoxHelper.QuesionWhenDelete("Điểm khách hàng", data.MarkUse.ToString())) return null;
			return DataContextHelper.DeleteGenericEntity<CusFriendlyUseMark>(p => p.CusFriendlyUseMarkId == data.CusFriendlyUseMarkId);
		}

		public long? FuntionData_InsertData(CusFriendlyUseMark data) {
			// A null result means either too few points or a failed insert; neither case shows a
			// message here.
			if (CheckMarkCusCanUse(data.CusFriendlyId, data.MarkUse))
			{
				return DataContextHelper.InsertGenericEntity(data) ? (int)data.CusFriendlyUseMarkId : (int?)null;
			}
			else
				return null;
		}

		private bool CheckMarkCusCanUse(long cusid, int mark)
		{
			int markcanuse=0;
			using(SuperMartProcDataContext sm= new SuperMartProcDataContext(DataConfigurations.SQLServerAddress))
			{
				// Only the first result row is read, and an empty result counts as 0 usable
				// points.
				var result=sm.sp_CheckMarkCusFriendlyCanUse(cusid).FirstOrDefault();
				markcanuse = result == null ? 0 : (int)result.MarkCanUser;
			}
			// Equality passes: with 100 usable points, spending 100 is allowed and 101 is not.
			if (markcanuse >= mark) return true;
			return false;
		}

		public long? FuntionData_UpdateData(CusFriendlyUseMark data)
		{
			// The points already held by this record are counted back before the balance check.
			long nId = data.CusFriendlyUseMarkId;
			CusFriendlyUseMark old = DataContextHelper.GetGenericEntity<CusFriendlyUseMark>(p => p.CusFriendlyUseMarkId == nId);
			int oldMark = old != null && old.CusFriendlyId == data.CusFriendlyId ? old.MarkUse : 0;
			// With an old value of 30 and a new value of 50 for the same customer, only 20 must be
			// available. Lowering the value skips the check entirely. If the customer changed,
			// oldMark is 0, so the full 50 is checked against the new customer.
			if (data.MarkUse > oldMark && !CheckMarkCusCanUse(data.CusFriendlyId, data.MarkUse - oldMark)) return null;
			return DataContextHelper.UpdateGenericEntity(data) ? (int)data.CusFriendlyUseMarkId : (int?)null;
		}
        
		public CusFriendlyUseMark Funtion_GetData(CusFriendlyUseMarkInfo info)
		{
			Debug.Assert(info != null);
			long nId = info.CusFriendlyUseMarkId;
			return DataContextHelper.GetGenericEntity<CusFriendlyUseMark>(p => p.CusFriendlyUseMarkId == nId);
		}

		public CusFriendlyUseMarkInfo Funtion_GetDataInfo(CusFriendlyUseMark data)
		{
			Debug.Assert(data != null);
			long nId = data.CusFriendlyUseMarkId;
			return DataContextHelper.GetGenericEntity<CusFriendlyUseMarkInfo>(p => p.CusFriendlyUseMarkId == nId);
		}

		public CusFriendlyUseMarkInfo[] Funtion_GetDataInfos() { return DataContextHelper.GetGenericEntities<CusFriendlyUseMarkInfo>(); }

		public CusFriendlyUseMark Funtion_GetNewData()
        {
            // A CusFriendlyId of 0 means no customer is chosen yet, and DateUse defaults to the
            // current time.
            CusFriendlyUseMark data = new CusFriendlyUseMark()
            {
				CusFriendlyId = 0,
				DateUse = DateTime.Now,
				MarkUse = 0,
				Contents = String.Empty,
				Note = String.Empty
            };
            return data;
        }

		public void ShowResult_DeleteData(CusFriendlyUseMark data, bool result) { ViewManager.ShowResult_Delete("Khách hàng sử dụng điểm", data.MarkUse, result); }

		public void ShowResult_InsertData(CusFriendlyUseMark data, bool result) { ViewManager.ShowResult_Insert("Khách hàng sử dụng điểm", data.MarkUse, result); }

		public void ShowResult_UpdateData(CusFriendlyUseMark data, bool result) { ViewManager.ShowResult_Update("Khách hàng sử dụng điểm", data.MarkUse, result); }

		#endregion
	}
}
