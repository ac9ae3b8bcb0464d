/*
 * Holds an ordered list of filter controls and combines them into one query, either as filter text
 * with positional parameters written into a PageFilterInfo or as lambda expressions added to an
 * LLBL table request. Controls are added without duplicates, and lookups match them by the field
 * name read through FilterControl.GetFieldName. SetFilter resets the page's filter text and
 * parameter list before every control appends its part, so each call rebuilds the whole filter
 * from the current control state.
 */
namespace ALROREX.Infrastructure.Module.Utilities.Filter {
	using ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud.Request;
	using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;
	using System.Collections;
	using System;

	public class FilterContainer {
		/// <summary>
		/// Returns a new array, so callers cannot add or remove controls through it.
		/// </summary>
		internal IFilterControl[] FilterControls {
			get { return _listFilter.ToArray(); }
		}

		List<IFilterControl> _listFilter = new List<IFilterControl>();

		/// <summary>
		/// True only when every control reports valid input; an empty container counts as valid.
		/// </summary>
		internal bool IsInputValid {
			get {
				foreach (var filter in _listFilter)
					if (!filter.IsInputValid)
						return false;
				return true;
			}
		}

		internal void AddChildFilter(IFilterControl filter) {
			// Adding the same control twice has no effect, so it never contributes its filter
			// twice.
			if (_listFilter.IndexOf(filter) == -1)
				_listFilter.Add(filter);
		}
		internal void ClearChildFilter() {
			_listFilter.Clear();
		}
		internal IFilterControl GetFilterControl(string FieldName) {
			foreach (var filter in _listFilter) {
				var filterFieldName = FilterControl.GetFieldName(filter);
				// Controls without a field name are skipped; the first match in insertion order
				// wins.
				if (filterFieldName != null && filterFieldName == FieldName)
					return filter;
			}
			return null;
		}
		internal IFilterListControl GetFilterListControl(string FieldName) {
			var query = _listFilter.Where(f => f is IFilterListControl);
			foreach (var filter in query) {
				var filterFieldName = FilterControl.GetFieldName(filter);
				if (filterFieldName != null && filterFieldName == FieldName)
					return (IFilterListControl)filter;
			}
			return null;
		}

		internal void SetupFilter<TEntity>(LLBLGetTableRequest<TEntity> request) where TEntity : EntityBase2 {
			Debug.Assert(request != null);
			Debug.Assert(request.Filter != null);

			int count = _listFilter.Count;
			for (int iFilter = 0; iFilter < count; iFilter++) {
				// Controls flagged by FilterControl.GetNoFilter are skipped; each other control
				// appends its own lambda to request.Filter.
				if (!FilterControl.GetNoFilter(_listFilter[iFilter]))
					_listFilter[iFilter].AddExpressionFilter(request);
			}
		}

		public void ClearFilter() {
			for (int i = _listFilter.Count, iFilter = 0; iFilter < i; iFilter++) {
				_listFilter[iFilter].ClearFilter();
			}
		}
		public void SetFilter(PageFilterInfo page) {
			page.Filter = string.Empty;
			if (page.FilterParams == null)
				page.FilterParams = new ArrayList();
			page.FilterParams.Clear();

			int count = _listFilter.Count;
			string s = string.Empty;
			// Every control but the last gets a separator only when AddFilter returned true and
			// the text actually grew; for controls A, B and C where only B is empty, A gives "X=@0
			// && ", B adds nothing, and C then appends "Y=@1" after the loop.
			for (int iFilter = 0; iFilter < count - 1; iFilter++) {
				s = page.Filter;
				if (_listFilter[iFilter].AddFilter(page)) {
					if (s != page.Filter)
						page.Filter += " && ";
				}
			}
			if (count > 0)
				_listFilter[count - 1].AddFilter(page);

			// trim the filter to ensure no extra &&
			if (page.Filter.StartsWith(" && "))
				page.Filter = page.Filter.Remove(0, " && ".Length);
			// Removes the one trailing separator left when the last control adds nothing.
			if (page.Filter.EndsWith(" && "))
				page.Filter = page.Filter.Remove(page.Filter.Length - " && ".Length);
		}
	}
}
