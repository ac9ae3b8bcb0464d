/*
 * A list box filter that lets the user pick several values for one field and turns the selection
 * into OR-joined equality tests, either as parameterised filter text or as a LINQ expression over
 * an entity type. The field name comes from the FilterControl.FieldNameProperty value, and item
 * values are read through SelectedValuePath. The Delete key and a context menu item, built on
 * load, both clear the selection. IsTheSame and GetFuncFilter are not supported and throw
 * NotSupportedException.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Filter {
	using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
	using ALROREX.Infrastructure.Interface;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Reflection;
	using System.Text;
	using System.Windows.Controls;
	using System.Windows.Input;

	/// <summary>
	/// Interaction logic for MultiCategoryFilterControl.xaml
	/// </summary>
	public partial class MultiCategoryFilterControl : ListBox, IFilterListControl {
		public MultiCategoryFilterControl() {
			InitializeComponent();
			
			// The context menu is created on Loaded rather than in the constructor.
			this.Loaded += MultiCategoryFilterControl_Loaded;
			this.KeyDown += MultiCategoryFilterControl_KeyDown;
		}

		private void MultiCategoryFilterControl_KeyDown(object sender, KeyEventArgs e) {
			switch (e.Key) {
				case Key.Delete:
					this.ClearFilter();
					break;
			}
		}

		void MultiCategoryFilterControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
			SetContextMenu();
		}
		void SetContextMenu() {
			var contextMenu = new System.Windows.Controls.ContextMenu();
			var mItemNull = new MenuItem() { Header = "Set null" };
			contextMenu.Items.Add(mItemNull);

			this.ContextMenu = contextMenu;
			mItemNull.Click += new System.Windows.RoutedEventHandler(menuNull_Click);
		}
		void menuNull_Click(object sender, System.Windows.RoutedEventArgs e) {
			ClearFilter();
		}

		#region IFilterControl Members

		public string FilterFieldName {
			get {
				string sFieldName = string.Empty;
				// The dependency property is read through ActionItem.UIThreadCall because
				// dependency property values belong to the UI thread.
				ActionItem.UIThreadCall(() => {
					sFieldName = (string)this.GetValue(FilterControl.FieldNameProperty);
				});
				return sFieldName;
			}
		}

		public bool AddFilter(PageFilterInfo page) {
			Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
			string FieldName = this.FilterFieldName;
			Debug.Assert(FieldName != null, "Please set FieldName for this filterControl");

			string sValuePath = this.SelectedValuePath;

			// With no selection nothing is appended and false is returned, so FilterContainer adds
			// no separator for this control.
			if (this.SelectedItems == null || this.SelectedItems.Count == 0)
				return false;
			StringBuilder filter = new StringBuilder();
			for (int i = 0; i < this.SelectedItems.Count; i++) {
				if (i > 0)
					filter.Append(" || ");

				// Parameter numbers continue from the shared list; with one parameter already
				// present and two items selected the text is "Cat=@1 || Cat=@2".
				filter.AppendFormat("{0}=@{1}", FieldName, page.FilterParams.Count);

				page.FilterParams.Add(SelectorHelper.GetValueFromItem(sValuePath, this.SelectedItems[i]));
			}
			// Parentheses are added when the shared parameter count is at least 2, which also
			// counts parameters from earlier controls.
			page.Filter += page.FilterParams.Count >= 2 ? string.Format("({0})", filter) : filter.ToString();

			return true;
		}

		public void ClearFilter() {
			// Clearing SelectedItem empties the selection, so both filter methods then add
			// nothing.
			this.SelectedItem = null;
		}

		public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) where TEntity : EntityBase2 {
			// With no selection no lambda is added, yet true is still returned.
			if (this.SelectedValue == null)
				return true;

			Debug.Assert(requestInfo != null && requestInfo.Filter != null);
			string FieldName = this.FilterFieldName;
			Debug.Assert(FieldName != null, "Please set FieldName for this filterControl");

			Type fieldType = null, itemType = null;
			Type t = typeof(TEntity);
			// If both a field and a property carry this name, the property's type is used.
			FieldInfo propInfoField = t.GetField(FieldName);
			if (propInfoField != null)
				itemType = fieldType = propInfoField.FieldType;
			PropertyInfo propInfo = t.GetProperty(FieldName);
			if (propInfo != null)
				itemType = fieldType = propInfo.PropertyType;

			Debug.Assert(fieldType != null, "FieldName is not valid");

			var pe = Expression.Parameter(t, "e");
			var fieldExpr = FilterControlHelper.GetExpressionMember(pe, FieldName);
			// For a type exposing HasValue and Value, such as Nullable<int>, the constants are
			// typed as the Value type, int.
			if (fieldType.GetProperty("HasValue") != null) {
				PropertyInfo prop = fieldType.GetProperty("Value");
				if (prop != null) {
					itemType = prop.PropertyType;
				}
			}

			Expression exprValue = null;
			Expression exprEqual = null;
			Expression exprContainer = null;
			foreach (var item in this.SelectedItems) {
				exprValue = null;
				Type type = item.GetType();
				// Value-type items are used directly; other items are read through
				// SelectedValuePath.
				if (type.IsValueType) {
					Debug.Assert(type == itemType);
					exprValue = Expression.Constant(item, itemType);
				} else {
					Debug.Assert(!string.IsNullOrEmpty(this.SelectedValuePath), "MultiFilter must set SelectedValuePath property");
					propInfo = type.GetProperty(this.SelectedValuePath);
					Debug.Assert(propInfo != null);
					var valueProp = propInfo.GetValue(item, null);
					if (valueProp != null)
						exprValue = Expression.Constant(valueProp, itemType);
					else {
						// Items whose value is null add no comparison.
						continue; // next item
					}
				}
				exprEqual = Expression.Equal(fieldExpr, exprValue);
				// Comparisons chain left to right: selected values 1, 2 and 3 give ((e.F == 1 ||
				// e.F == 2) || e.F == 3).
				exprContainer = exprContainer != null ? Expression.OrElse(exprContainer, exprEqual) : exprEqual;
			}

			ParameterExpression[] parameters = new ParameterExpression[] { pe };
			// Wraps the OR chain as a lambda over parameter e and appends it to the request's
			// filter list.
			requestInfo.Filter.Add(
				Expression.Lambda<Func<TEntity, bool>>(
				exprContainer,
				parameters)
			);

			return true;
		}

		/// <summary>
		/// A selection needs no validation, so this control never blocks the container.
		/// </summary>
		public bool IsInputValid {
			get { return true; }
		}

		/// <summary>
		/// Maps to the inverse of IsEnabled; true here means the control is disabled.
		/// </summary>
		public bool IsReadOnly {
			get { return !this.IsEnabled; }
			set { this.IsEnabled = !value; }
		}

		public bool IsTheSame(object objCompare) { throw new NotSupportedException(); }
		public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen) { throw new NotSupportedException(); }

		public Func<object, bool> GetFuncFilter() { throw new NotSupportedException(); }

		#endregion

		#region IFilterListControl Members

		public void SetItemSource(IEnumerable source) {
			// Replaces the items shown; SelectedValuePath is left unchanged.
			this.ItemsSource = source;
		}

		#endregion

	}

}
