/*
 * Provides a WPF date filter that lets the user choose either one exact day or a range with
 * optional inclusive bounds, and turns that choice into filters. The same picker state feeds three
 * outputs: a parameterised string predicate for PageFilterInfo, a LINQ expression for
 * FilterRequest, and in-memory checks through IsTheSame and GetFuncFilter4Date, all comparing
 * whole days. The FilterType property keeps the type combo box and _FilterType in step, and its
 * getter can fill the combo before Loaded has run. Loaded clears both pickers unless a value was
 * assigned earlier, which the IsSetFromValue and IsSetToValue flags record.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using PagingFilter.Filter;
using ThreadHelper;
using Shared;
using Shared.Filter;
using Shared.Focus;
using Xceed.Wpf.Controls;

namespace PagingFilter.Filter
{
    public partial class DateFilterControl : StackPanel, IFilterControl,IFocusAble 
    {
        /// <summary>
        /// Cached filter type, used to seed the combo box before it has a selection and refreshed
        /// on every FilterType read.
        /// </summary>
        DateFilterType _FilterType = DateFilterType.Exactly;
        /// <summary>
        /// Set by the FromValue and ToValue setters so that Loaded does not wipe a date assigned
        /// before the control was shown; ClearFilter also sets both.
        /// </summary>
        bool IsSetFromValue = false;
        bool IsSetToValue = false;
        public DateFilterControl()
        {
            //Must Be Call After InitializeComponent
            InitializeComponent();

            // Range bounds start out inclusive on both ends.
            IncludeFrom = true;
            IncludeTo = true;

            //Add Loaded Event
            this.Loaded += DateFilterControl_Loaded;
         }


        /// <summary>
        /// Chooses how ToString words an Exactly filter; the static field below holds the choice
        /// for every instance.
        /// </summary>
        public enum eToStringDateFilterTypeExactly
        { 
            Ngay_ddmmyyyy,
            Ngay_dd_Thang_mm_Nam_yyyy            
        }
        /// <summary>
        /// Format used by ToString for the Exactly filter type
        /// </summary>
        public static eToStringDateFilterTypeExactly ToStringDateFilterTypeExactly;

        
        /// <summary>
        /// Builds a Vietnamese text description of the current filter. For Range with 05/03 and
        /// 10/03 it yields "Từ ngày 05/03/yyyy đến ngày 10/03/yyyy"; Exactly with no From date, or
        /// any other type, yields an empty string.
        /// </summary>
        public override string ToString()
        {
            DateTime? dValueFrom, dValueTo;
            dValueFrom = FromValue;
            dValueTo = ToValue;

            StringBuilder sb = new StringBuilder();


            if (_FilterType == DateFilterType.Range)
            {
                //From date
                if (dValueFrom.HasValue)
                    sb.AppendFormat("Từ ngày {0}", dValueFrom.Value.Date.ToString("dd/MM/yyyy"));

                // The separator is appended whether or not either bound exists, so a Range with no
                // dates gives a single space.
                sb.Append(" ");
                //To date
                if (dValueTo.HasValue)
                    sb.AppendFormat("đến ngày {0}", dValueTo.Value.Date.ToString("dd/MM/yyyy"));
            }
            else if (_FilterType == DateFilterType.Exactly)
            {
                if (dValueFrom.HasValue)
                {
                    switch (ToStringDateFilterTypeExactly)
                    {
                        case eToStringDateFilterTypeExactly.Ngay_ddmmyyyy:
                            sb.AppendFormat("Ngày {0} ", dValueFrom.Value.Date.ToString("dd/MM/yyyy"));
                            break;
                        case eToStringDateFilterTypeExactly.Ngay_dd_Thang_mm_Nam_yyyy:
                            sb.AppendFormat("Ngày {0} tháng {1} năm {2}", dValueFrom.Value.Date.Day.ToString("00"), dValueFrom.Value.Date.Month.ToString("00"), dValueFrom.Value.Date.Year.ToString("0000"));
                            break;
                    }

                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Runs each time the control is loaded: it clears pickers that were never assigned, fills
        /// the type combo, adds the "Set null" menus and hooks the ordering check to both pickers.
        /// </summary>
        private void DateFilterControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsSetFromValue == false)
                DatePicker_Value_From.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, (DateTime?)null);

            if (IsSetToValue == false)
                DatePicker_Value_To.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, (DateTime?)null);

            LoadData();
            SetContextMenu();

            DatePicker_Value_From.LostFocus += DatePicker_Value_From_To_LostFocus;
            DatePicker_Value_To.LostFocus += DatePicker_Value_From_To_LostFocus;
        }

        /// <summary>
        /// Keeps a range ordered: if From is later than To when a picker loses focus, To is raised
        /// to From, e.g. From 10, To 5 gives To 10. In Exactly mode ToValue already returns From,
        /// so nothing changes.
        /// </summary>
        void DatePicker_Value_From_To_LostFocus(object sender, RoutedEventArgs e)
        {
            DateTime? dCompare = FromValue, dValue = ToValue;

            if (dCompare.HasValue && dValue.HasValue)
                if (dCompare.Value > dValue.Value)
                    ToValue = FromValue;

        }

        private void LoadData()
        {
            // Fills the type combo from every DateFilterType value; the selection is then set by
            // the enum's integer value, the same form FilterType reads and writes.
            ComboBox_Type.ItemsSource = PagingFilter.Filter.FilterType.GetTypesFromObjects(Enum.GetValues(typeof(DateFilterType)));
            Debug.Assert(ComboBox_Type.Items.Count > 0, "Must be exist DateFilterType");

            ComboBox_Type.SelectedValue = (int)_FilterType;
        }

        private void SetContextMenu()
        {
            SetContextMenu(DatePicker_Value_From);
            SetContextMenu(DatePicker_Value_To);
        }
        /// <summary>
        /// Gives a picker a one-item context menu; the picker is stored in the item's Tag so the
        /// shared click handler knows which one to clear.
        /// </summary>
        private void SetContextMenu(Xceed.Wpf.Controls.DatePicker datePicker)
        {
            ContextMenu ctxMenu = new ContextMenu();
            MenuItem menuNull = new MenuItem();
            menuNull.Header = "Set null";
            menuNull.Tag = datePicker;
            ctxMenu.Items.Add(menuNull);

            datePicker.ContextMenu = ctxMenu;
            menuNull.Click += menuNull_Click;
        }
        void menuNull_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = sender as MenuItem;
            if (item != null)
            {
                Xceed.Wpf.Controls.DatePicker datepicker = item.Tag as Xceed.Wpf.Controls.DatePicker;

                if (datepicker != null)
                    datepicker.SetValue(Xceed.Wpf.Controls.DatePicker.SelectedDateProperty, (DateTime?)null);

            }
        }

        /// <summary>
        /// Only Range shows the To picker and the two include checkboxes. Switching to Exactly
        /// copies From into To so both pickers hold the same day.
        /// </summary>
        private void ComboBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Visibility visibility = FilterType == DateFilterType.Range ?
                                    Visibility.Visible : Visibility.Collapsed;

            DatePicker_Value_To.Visibility = CheckBox_Include_From.Visibility = CheckBox_Include_To.Visibility = visibility;

            if (FilterType == DateFilterType.Exactly)
            {
                DatePicker_Value_To.SelectedDate = DatePicker_Value_From.SelectedDate;
            }
        }


        public DateFilterType FilterType
        {
            get
            {
                // The getter may run before Loaded, so it fills the combo itself and falls back to
                // the cached type when nothing is selected.
                if (ComboBox_Type.Items.Count == 0) LoadData();
                if (ComboBox_Type.SelectedValue == null) ComboBox_Type.SelectedValue = (int)_FilterType;

                _FilterType = (DateFilterType)ComboBox_Type.SelectedValue;
                return (DateFilterType)ComboBox_Type.SelectedValue;
            }
            set
            {
                ComboBox_Type.SelectedValue = (int)value;
                _FilterType = value;
            }
        }

        public DateTime? FromValue
        {
            get
            {
                return DatePicker_Value_From.SelectedDate;
            }
            set
            {
                DatePicker_Value_From.SelectedDate = value;
                IsSetFromValue = true;
            }
        }
        public bool IncludeFrom
        {
            get
            {
                return CheckBox_Include_From.IsChecked.Value;
            }
            set
            {
                CheckBox_Include_From.IsChecked = value;
            }
        }
        public DateTime? ToValue
        {
            get
            {
                // In Exactly mode the To picker is overwritten with From as a side effect of
                // reading, and From is returned, so every caller sees a one-day range.
                if (this.FilterType == DateFilterType.Exactly)
                {
                    DatePicker_Value_To.SelectedDate = DatePicker_Value_From.SelectedDate;

                    return this.FromValue;
                }
                else
                {
                    return DatePicker_Value_To.SelectedDate;
                }
            }
            set
            {
                IsSetToValue = true;
                DatePicker_Value_To.SelectedDate = value;
            }
        }

        public bool IncludeTo
        {
            get
            {
                return CheckBox_Include_To.IsChecked.Value;
            }
            set
            {
                CheckBox_Include_To.IsChecked = value;
            }
        }

        #region Implementation of IFilterControl
        public bool AddFilter(PageFilterInfo page)
        {
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);
            string sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
            Debug.Assert(sFieldName != null);

            if (FilterType == DateFilterType.Range)
            {
                bool bExistFrom = FromValue.HasValue, bExistTo = ToValue.HasValue;

                if (!bExistFrom && !bExistTo) return false;

                // Bounds go by whole days, as in the expression filter: an exclusive From starts at
                // the next day, an inclusive To ends where the next day starts.
                string sGreater = ">=", sLess = "<";

                StringBuilder sb = new StringBuilder();
                if (bExistFrom)
                {
                    // The placeholder index is the parameter count before the Add on the next
                    // line, so each @n names exactly the value added for it.
                    sb.AppendFormat("{0}{1}@{2}", sFieldName, sGreater, page.FilterParams.Count);
                    // Example: From 5 Mar with IncludeFrom false sends 6 Mar 00:00 with >=, which
                    // excludes all of 5 Mar.
                    page.FilterParams.Add(FromValue.Value.Date.AddDays(IncludeFrom ? 0 : 1));
                }

                if (bExistFrom && bExistTo) sb.Append(" && ");

                if (bExistTo)
                {
                    sb.AppendFormat("{0}{1}@{2}", sFieldName, sLess, page.FilterParams.Count);
                    // Example: To 10 Mar with IncludeTo true sends 11 Mar 00:00 with <, which
                    // keeps all of 10 Mar.
                    page.FilterParams.Add(ToValue.Value.Date.AddDays(IncludeTo ? 1 : 0));
                }

                // Parentheses are added only when both bounds are joined with &&.
                page.Filter += bExistFrom && bExistTo ? "(" + sb.ToString() + ")" : sb.ToString();
            }
            else
            {

                // The Exactly branch sends the From day as its start and the next day's start, so
                // time of day is ignored, as in the expression filter, which compares only .Date.
                if (!FromValue.HasValue) return false;

                // Both indices are taken before the two Adds below, which must stay in this order:
                // day start first, next day second.
                page.Filter += string.Format("({0}>=@{1} && {0}<@{2})", sFieldName, page.FilterParams.Count, page.FilterParams.Count + 1);
                page.FilterParams.Add(FromValue.Value.Date);
                page.FilterParams.Add(FromValue.Value.Date.AddDays(1));
            }
            return true;
        }
        #endregion

        #region Implementation of IFilterControlEx

        /// <summary>
        /// Reads the FieldName dependency property on the UI thread so the expression filter can be
        /// built from another thread; the result relies on the delegate having finished before the
        /// return.
        /// </summary>
        public string FilterFieldName
        {
            get
            {
                string sFieldName = string.Empty;

                ThreadHelper.Runner.RunInMainThread(delegate()
                {
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });

                return sFieldName;
            }
        }

        /// <summary>
        /// Builds a lambda over filterInfo.Param that compares the field's Date part with the
        /// picked days and adds it to filterInfo; returns false when neither bound is set.
        /// </summary>
        public bool AddExpressionFilter<TEntity>(FilterRequest<TEntity> filterInfo) where TEntity : class
        {
            Debug.Assert(filterInfo != null);
            string sFilterFieldName = FilterFieldName;
            Debug.Assert(sFilterFieldName != null, "Please set FieldName for this filterControl");


            // In Exactly mode ToValue mirrors FromValue, so getting past this check means
            // valueFrom is not null for the Equal branch.
            if (!FromValue.HasValue && !ToValue.HasValue) return false;

            #region Create ParameterExpression
            ParameterExpression pe0 = filterInfo.Param;
            Expression exprMember = null;

            //Create Member
            exprMember = FilterControlHelper.GetExpressionMember(pe0, sFilterFieldName);
            // Compares the member's Date property rather than the full DateTime, so time of day is
            // ignored, matching the constants built below.
            exprMember = Expression.PropertyOrField(exprMember, "Date");//DateTime have field through property Date (Not code Date.Date)

            //Create Constant value
            Expression valueFrom, valueTo;

            valueFrom = FromValue == null ? null : Expression.Constant(FromValue.Value.Date, typeof(DateTime));
            valueTo = ToValue == null ? null : Expression.Constant(ToValue.Value.Date, typeof(DateTime));
            #endregion End create ParameterExpr

            #region Create Expression Filter
            Expression exprFilter = null;
            switch (FilterType)
            {
                case DateFilterType.Exactly:
                    exprFilter = Expression.Equal(exprMember, valueFrom);
                    break;
                case DateFilterType.Range:
                    // The include flags decide whether each bound is inclusive; a null bound is
                    // passed as null.
                    exprFilter = FilterControlHelper.GetExpressionRange(exprMember, valueFrom, valueTo, IncludeFrom, IncludeTo);
                    break;
            }
            #endregion

            //Add Filter
            filterInfo.Add(
                               Expression.Lambda<Func<TEntity, bool>>(exprFilter, new ParameterExpression[] { pe0 })
                          );
            return true;
        }
        #endregion

        #region Implementation of IFilterControl2
        public void ClearFilter()
        {
            // Both setters run, so both flags end up true and a later Loaded leaves the pickers
            // empty.
            this.FromValue =
            this.ToValue = null;
        }

        public bool IsTheSame(object objCompare)
        {
            return IsTheSame(objCompare, null);
        }

        /// <summary>
        /// Tests one date against the current pickers by day. The pickers are read directly, not
        /// through ToValue. When the predicate holds for both bounds the result is always false.
        /// With no bounds set every date matches, and a null date never matches a set bound.
        /// Example: Range From 5 exclusive, To 10 inclusive gives false for 5 and true for 10.
        /// </summary>
        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen)
        {
            DateTime? dateCompare = (DateTime?)objCompare, dValueFrom, dValueTo;

            dValueFrom = (DateTime?)DatePicker_Value_From.SelectedDate;
            dValueTo = (DateTime?)DatePicker_Value_To.SelectedDate;

            if (funcAlwayFalseWhen != null
                && funcAlwayFalseWhen(dValueFrom)
                && funcAlwayFalseWhen(dValueTo)) return false;


            if (!dValueFrom.HasValue && !dValueTo.HasValue) return true;
            if (!dateCompare.HasValue) return false;

            //ko quan tâm giờ
            dateCompare = dateCompare.Value.Date;
            if (dValueFrom.HasValue) dValueFrom = dValueFrom.Value.Date;
            if (dValueTo.HasValue) dValueTo = dValueTo.Value.Date;

            switch (this.FilterType)
            {
                case DateFilterType.Exactly:
                    {
                        // In Exactly mode only From counts; an empty From matches every date.
                        if (!dValueFrom.HasValue) return true;
                        return IsEqualDate(dateCompare.Value, dValueFrom.Value);
                    }
                case DateFilterType.Range:
                    {
                        return (!dValueFrom.HasValue || dateCompare.Value > dValueFrom.Value || (IncludeFrom && IsEqualDate(dateCompare.Value, dValueFrom.Value)))
                            && (!dValueTo.HasValue || dateCompare.Value < dValueTo.Value || (IncludeTo && IsEqualDate(dateCompare.Value, dValueTo.Value)));
                    }
            }
            
            return false;
        }

        /// <summary>
        /// Compares by calendar day only, ignoring time.
        /// </summary>
        private bool IsEqualDate(DateTime d1, DateTime d2)
        {
            return d1.Year == d2.Year && d1.Month == d2.Month && d1.Day == d2.Day;
        }
        #endregion

        #region Implementation of IFillterControl3
        /// <summary>
        /// Takes a snapshot of the pickers, include flags and type into locals, so the returned
        /// delegate never touches UI controls and later edits do not change it. It uses the same
        /// day-level rules as IsTheSame; unknown filter types throw NotSupportedException.
        /// </summary>
        public Func<DateTime, bool> GetFuncFilter4Date()
        {
            Debug.Assert(Thread.CurrentThread.IsBackground, "Please call this method in Main thread");

            DateTime? dValueFrom = DatePicker_Value_From.SelectedDate, dValueTo = DatePicker_Value_To.SelectedDate;
            bool bIncludeFrom = IncludeFrom, bIncludeTo = IncludeTo;

            DateFilterType filterType = FilterType;

            if (dValueFrom.HasValue) dValueFrom = dValueFrom.Value.Date;
            if (dValueTo.HasValue) dValueTo = dValueTo.Value.Date;

            switch (filterType)
            {
                case DateFilterType.Exactly:
                    // A missing From lets every date pass.
                    return dCompare => !dValueFrom.HasValue || IsEqualDate(dCompare.Date, dValueFrom.Value);
                case DateFilterType.Range:
                    return dCompare =>
                             (!dValueFrom.HasValue || (dCompare.Date > dValueFrom || (bIncludeFrom && IsEqualDate(dCompare.Date, dValueFrom.Value))))
                          && (!dValueTo.HasValue || dCompare.Date < dValueTo || (bIncludeTo && IsEqualDate(dCompare.Date, dValueTo.Value)));
                default:
                    throw new NotSupportedException();
            }
        }

        public Func<object, bool> GetFuncFilter()
        {
            // This control offers no predicate over plain objects; only the DateTime version above
            // is supported.
            throw new NotSupportedException();
        }
        #endregion

        #region Implementation of IFocusAble

        /// <summary>
        /// Puts focus on the From picker, the first input of the filter.
        /// </summary>
        public void Focus()
        {
            this.DatePicker_Value_From.Focus();
        }

        #endregion
    }


}
