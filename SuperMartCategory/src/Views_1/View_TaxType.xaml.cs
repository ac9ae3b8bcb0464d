/*
 * Manages a list/detail screen for TaxType records. On first load it checks that the tax box is
 * filled and parses as an integer, then builds the generic list/detail controller. The controller
 * calls back into the interface methods here to list, fetch, create, insert, update and delete
 * rows through the shared data-context helper and to report results. On a client configuration the
 * command bar is hidden.
 */
using System.Windows;
using System.Windows.Controls;


using Utilities.Validation;
using System.Diagnostics;

using DBMLHelper;

using WelviNix;
using Viewer;
using Utilities;
using SuperMartShared.Utilities;
using XceedGrid;
using BarCodeHelper;
using ExpressionHelper;
using SuperMartConfig;

namespace SuperMartCategory.Views_1
{
	/// <summary>
	/// Interaction logic for View_TaxType.xaml
	/// </summary>
	public partial class View_TaxType : VMUserControls.VMUserControl, IViewCategory_1<TaxType, TaxTypeInfo>
	{
		/// <summary>
		/// Guards the one-time setup, since Loaded can fire more than once.
		/// </summary>
		bool Isload = false;
		Validator validator = new Validator();
		public View_TaxType()
		{
			this.InitializeComponent();

			this.Loaded -= new RoutedEventHandler(View_TaxType_Loaded);
			this.Loaded += new RoutedEventHandler(View_TaxType_Loaded);
		}

		#region IViewCategory_1<TaxType,TaxTypeInfo> Members

		public bool IsReadOnly
		{
			// The detail grid and the command bar get the same visibility, and true collapses
			// both.
			set { Grid_Detail.Visibility = this.Command_Category_View.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
		}
		#endregion


		void View_TaxType_Loaded(object sender, RoutedEventArgs e)
		{
			if (Isload)
				return;
			Isload = true;

			// Toàn bộ mã View_Load vào đây
			ViewerHelper.ViewLoadAction(this, () =>
			{
				SetupValidaton();

				// The controller is keyed by TaxTypeId, has no control lockers and puts focus on
				// TextBox_TaxType first.
				new ViewCategory_1_2<TaxType, TaxTypeInfo>(this
				, this
				, this.ListView_Sumary
				, this.Grid_Detail
				, this.Command_Category_View
				, info => info.TaxTypeId
				, new Assergs.Windows.Controls.ControlLocker[0]
				)

				{
					UI_FirstControl = this.TextBox_TaxType

				};

				if (Config.Instance.IsClient)
				{
					this.Command_Category_View.Visibility = Visibility.Collapsed;
				}
			});
		}

		void SetupValidaton()
		{
			validator.AddRequiredValidator(this.TextBox_TaxType);
			// The required and int checks target the same box, so Condition_Apply fails both for
			// empty text and for text such as 5.5.
			validator.AddTypeValidator<int>(this.TextBox_TaxType);
		}

		#region IViewCategory_1<TaxType,TaxTypeInfo> Members

		public bool Condition_Apply(TaxTypeInfo data)
		{
			return validator.IsValid;
		}
		public bool Condition_Delete(TaxTypeInfo data)
		{
			return true;
		}
		public bool Condition_Edit(TaxTypeInfo data)
		{
			return true;
		}
		public bool? FuntionData_DeleteData(TaxType data)
		{
			// Null marks a declined prompt. The prompt shows the tax percent as text.
			if (MessageBoxHelper.QuesionWhenDelete("Đơn vị tính", data.TaxPercent.ToString()) == false)
				return null;

			return DataContextHelper.DeleteGenericEntity<TaxType>(b => b.TaxTypeId == data.TaxTypeId);
		}
		public long? FuntionData_InsertData(TaxType data)
		{
			// The id is read from data after the insert call, and a failed insert yields null.
			return ( DataContextHelper.InsertGenericEntity<TaxType>(data) ? (int?)data.TaxTypeId : (int?)null );
		}
		public long? FuntionData_UpdateData(TaxType data)
		{
			return ( DataContextHelper.UpdateGenericEntity<TaxType>(data) ? (int?)data.TaxTypeId : (int?)null );
		}
		public TaxType Funtion_GetData(TaxTypeInfo info)
		{
			// These assertions run only in debug builds.
			Debug.Assert(info != null);
			return DataContextHelper.GetGenericEntity<TaxType>(
				b => b.TaxTypeId == info.TaxTypeId);
		}
		public TaxTypeInfo Funtion_GetDataInfo(TaxType data)
		{
			Debug.Assert(data != null);
			return DataContextHelper.GetGenericEntity<TaxTypeInfo>(
				b => b.TaxTypeId == data.TaxTypeId);
		}
		public TaxTypeInfo[] Funtion_GetDataInfos()
		{
			// No sort is applied, so rows keep the order the helper returns.
			return DataContextHelper.GetGenericEntities<TaxTypeInfo>();
		}
		public TaxType Funtion_GetNewData()
		{
			// Starts from the type's default field values, with nothing prefilled.
			return new TaxType();
		}
		public void ShowResult_DeleteData(TaxType data, bool result)
		{
			ViewManager.ShowResult_Delete("Đơn vị tính", data.TaxPercent, result);
		}
		public void ShowResult_InsertData(TaxType data, bool result)
		{
			ViewManager.ShowResult_Insert("Đơn vị tính", data.TaxPercent, result);
		}
		public void ShowResult_UpdateData(TaxType data, bool result)
		{
			ViewManager.ShowResult_Update("Đơn vị tính", data.TaxPercent, result);
		}
		#endregion
	}
}
