/*
 * A WPF filter panel with four check boxes (Y, N, Not, Null) plus four CheckBox4State controls
 * that are set on first load to the matching states. Each ticked box adds one alternative, and the
 * alternatives are joined by OR. AddFilter builds them as filter text with numbered parameters,
 * and AddExpressionFilter builds them as an expression tree lambda. The compared field is read
 * from FilterControl.FieldNameProperty on this control, so it must be set before either method
 * runs. The IsCheck_ properties go through ActionItem.UIThreadCall, while the filter methods,
 * IsReadOnly and ClearFilter touch the boxes directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;
using ALROREX.Infrastructure.Interface;
using ALROREX.Infrastructure.Library.Controls;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Controls;

namespace ALROREX.Infrastructure.Module.Utilities.Filter {
    /// <summary>
    /// Interaction logic for Check4StateFilterControl.xaml
    /// </summary>
    public partial class Check4StateFilterControl : StackPanel, IFilterControl {
        /// <summary>
        /// Set by the first Loaded event; WPF can raise Loaded again when the panel is re-added to
        /// a visual tree, and this flag keeps the state setup to one run.
        /// </summary>
        private bool bIsLoaded = false;

        /// <summary>
        /// Hàm khởi tạo mặc định
        /// </summary>
        public Check4StateFilterControl() {
            InitializeComponent();

            Loaded += new RoutedEventHandler(Check4StateFilterControl_Loaded);
        }

        /// <summary>
        /// When Control is loaded then set state for CheckBox4State
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Check4StateFilterControl_Loaded(object sender, RoutedEventArgs e) {
            // Bắt trường hợp load nhiều hơn 1 lần
            if (bIsLoaded) return;
            bIsLoaded = true;

            CheckBox4State_Y.CurrentState = CheckBox4State.State_Yes;
            CheckBox4State_N.CurrentState = CheckBox4State.State_No;
            CheckBox4State_Not.CurrentState = CheckBox4State.State_NotAnswer;
            CheckBox4State_Null.CurrentState = CheckBox4State.State_Null;
        }

        /// <summary>
        /// Cho biết có chọn CheckBox_Y không ???
        /// </summary>
        public bool IsCheck_Y {
            get {
                bool bValue = false;
                // The value is written into a captured local and returned after the call, so the
                // getter relies on UIThreadCall running the lambda before it returns; otherwise it
                // returns false.
                ActionItem.UIThreadCall(() => {
                    // An indeterminate box is forced back to two-state and unchecked, so reading
                    // the property changes the control and the cast below cannot throw on null.
                    if (CheckBox_Y.IsChecked == null) {
                        CheckBox_Y.IsThreeState = false;
                        CheckBox_Y.IsChecked = false;
                    }
                    bValue = (bool) CheckBox_Y.IsChecked;
                });
                return bValue;
            }
            set {
                ActionItem.UIThreadCall(() => {
                    CheckBox_Y.IsChecked = value;
                });
            }
        }

        /// <summary>
        /// Cho biết có chọn CheckBox_N không ???
        /// </summary>
        public bool IsCheck_N {
            get {
                bool bValue = false;
                ActionItem.UIThreadCall(() => {
                    if (CheckBox_N.IsChecked == null) {
                        CheckBox_N.IsThreeState = false;
                        CheckBox_N.IsChecked = false;
                    }
                    bValue = (bool)CheckBox_N.IsChecked;
                });
                return bValue;
            }
            set {
                ActionItem.UIThreadCall(() => {
                    CheckBox_N.IsChecked = value;
                });
            }
        }

        /// <summary>
        /// Cho biết có chọn CheckBox_Not không ???
        /// </summary>
        public bool IsCheck_Not {
            get {
                bool bValue = false;
                ActionItem.UIThreadCall(() => {
                    if (CheckBox_Not.IsChecked == null) {
                        CheckBox_Not.IsThreeState = false;
                        CheckBox_Not.IsChecked = false;
                    }
                    bValue = (bool) CheckBox_Not.IsChecked;
                });
                return bValue;
            }
            set {
                ActionItem.UIThreadCall(() => {
                    CheckBox_Not.IsChecked = value;
                });
            }
        }

        /// <summary>
        /// Cho biết có chọn CheckBox_Null không ???
        /// </summary>
        public bool IsCheck_Null {
            get {
                bool bValue = false;
                ActionItem.UIThreadCall(() => {
                    if (CheckBox_Null.IsChecked == null) {
                        CheckBox_Null.IsThreeState = false;
                        CheckBox_Null.IsChecked = false;
                    }
                    bValue = (bool)CheckBox_Null.IsChecked;
                });
                return bValue;
            }
            set {
                ActionItem.UIThreadCall(() => {
                    CheckBox_Null.IsChecked = value;
                });
            }
        }

        /// <summary>
        /// Property Name of this CheckBox JobSite Type trong database
        /// </summary>
        public string FilterFieldName {
            get {
                string sFieldName = string.Empty;
                ActionItem.UIThreadCall(() => {
                    // GetValue returns whatever is stored for that dependency property on this
                    // control; both filter methods assert that it is not null.
                    sFieldName = (string)GetValue(FilterControl.FieldNameProperty);
                });
                return sFieldName;
            }
        }

        #region IFilterControl Members
        /// <summary>
        /// Cho biết lựa chọn hiện tại trên CheckBox có hợp lệ hay không ???
        /// </summary>
        public bool IsInputValid {
            // The four boxes cannot form an invalid selection, so validation always passes.
            get { return true; }
        }

        /// <summary>
        /// Cho biết có nên dùng filter hay không trên Control này
        /// </summary>
        public bool IsReadOnly {
            get {
                // Only CheckBox_N is read; it matches the other three as long as their IsEnabled
                // is changed only through this setter.
                return !CheckBox_N.IsEnabled;
            }
            set {
                CheckBox_N.IsEnabled = CheckBox_Not.IsEnabled = CheckBox_Null.IsEnabled = CheckBox_Y.IsEnabled = !value;
            }
        }

        /// <summary>
        /// Hàm tạo filter string cho page Search
        /// Caller sẽ chịu trách nhiệm check giá trị hợp lệ = hàm IsInputValid
        /// Caller sẽ chịu trách nhiệm check có nên tạo filter hay không = hàm IsReadOnly
        /// </summary>
        /// <param name="page"></param>
        public bool AddFilter(PageFilterInfo page) {
            // Asserts run only in debug builds; in release, a null page or collection fails at its
            // first use below.
            Debug.Assert(page != null && page.Filter != null && page.FilterParams != null);

            // Fill FieldName
            string sFieldName = FilterFieldName;
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");

            StringBuilder filters = new StringBuilder();

            // b1 xác định check nào được chọn ???
            if (CheckBox_Y.IsChecked == true) {
                // The parameter index is the list's Count before the Add, so each @n names the
                // value's position; for example, with 2 existing params and field Answer this
                // appends "Answer == @2" and puts State_Yes at index 2.
                filters.AppendFormat("{0}{1}@{2}", sFieldName, " == ", page.FilterParams.Count);
                page.FilterParams.Add(CheckBox4State.State_Yes);
                filters.AppendFormat(" || ");
            }

            if (CheckBox_N.IsChecked == true) {
                filters.AppendFormat("{0}{1}@{2}", sFieldName, " == ", page.FilterParams.Count);
                page.FilterParams.Add(CheckBox4State.State_No);
                filters.AppendFormat(" || ");
            }

            if (CheckBox_Not.IsChecked == true) {
                filters.AppendFormat("{0}{1}@{2}", sFieldName, " == ", page.FilterParams.Count);
                page.FilterParams.Add(CheckBox4State.State_NotAnswer);
                filters.AppendFormat(" || ");
            }

            if (CheckBox_Null.IsChecked == true) {
                // The Null choice tests that the field has no value, as in "!Answer.HasValue", and
                // adds no parameter.
                filters.AppendFormat("{0}{1}.{2}", "!", sFieldName, "HasValue");
                filters.AppendFormat(" || ");
            }

            // loại bỏ trailing or ở cuối
            if (filters.Length >= " || ".Length)
                filters.Remove(filters.Length - " || ".Length, " || ".Length);

            // b2 tạo chuổi filter đưa vào mệnh đề where
            page.Filter += filters.ToString();

            // The text was appended to page.Filter with no joining operator or parentheses, so
            // combining it with earlier filter text is left to the caller; the result is true only
            // when at least one box was ticked.
            return filters.Length > 0;            
        }

        /// <summary>
        /// Hàm reset control về trạng thái ban đầu
        /// </summary>
        public void ClearFilter() {
            // Unticks all four boxes without going through UIThreadCall and leaves the
            // CheckBox4State controls as they were set on load.
            CheckBox_N.IsChecked = false;
            CheckBox_Y.IsChecked = false;
            CheckBox_Not.IsChecked = false;
            CheckBox_Null.IsChecked = false;
        }

        /// <summary>
        /// Tạo filter dưới dạng linq cho getTableAdvanceRequest ???
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="requestInfo"></param>
        /// <returns></returns>
        public bool AddExpressionFilter<TEntity>(LLBLGetTableRequest<TEntity> requestInfo) 
            where TEntity : EntityBase2 {
            // Bắt trường hợp chưa tồn tại filter
            Debug.Assert(requestInfo != null && requestInfo.Filter != null);

            string sFieldName = FilterFieldName;
            // Tên cột
            Debug.Assert(sFieldName != null, "Please set FieldName for this filterControl");
                       
            // Fill giá trị
            System.Linq.Expressions.ParameterExpression parentParamMemberExpression = System.Linq.Expressions.Expression.Parameter(typeof(TEntity), "e");
            // FilterControlHelper gives two views of the same field: the plain member for the
            // equality tests and a nullable form whose HasValue the Null choice reads.
            System.Linq.Expressions.Expression parentMemberExpression = FilterControlHelper.GetExpressionMember(parentParamMemberExpression, sFieldName);
            System.Linq.Expressions.Expression parentMemberExpressionNullAble = FilterControlHelper.GetExpressionMember_NullAble(parentParamMemberExpression, sFieldName);

            System.Linq.Expressions.Expression bodyExpression_Y = null;
            System.Linq.Expressions.Expression bodyExpression_N = null;
            System.Linq.Expressions.Expression bodyExpression_Not = null;
            System.Linq.Expressions.Expression bodyExpression_Null = null;
            System.Linq.Expressions.Expression finalResult = null;

            // 1) Tạo filter bằng ExpressionTree
            if (CheckBox_Y.IsChecked == true) {
                // Expression.Constant with typeof(char) throws unless the state value is a char,
                // and Equal throws if the field expression's type has no equality with char.
                System.Linq.Expressions.Expression right = System.Linq.Expressions.Expression.Constant(CheckBox4State.State_Yes, typeof(char));
                bodyExpression_Y = System.Linq.Expressions.Expression.Equal(parentMemberExpression, right);
            }

            if (CheckBox_N.IsChecked == true) {   
                System.Linq.Expressions.Expression right = System.Linq.Expressions.Expression.Constant(CheckBox4State.State_No, typeof(char));
                bodyExpression_N = System.Linq.Expressions.Expression.Equal(parentMemberExpression, right);
            }

            if (CheckBox_Not.IsChecked == true) {
                System.Linq.Expressions.Expression right = System.Linq.Expressions.Expression.Constant(CheckBox4State.State_NotAnswer, typeof(char));
                bodyExpression_Not = System.Linq.Expressions.Expression.Equal(parentMemberExpression, right);
            }

            if (CheckBox_Null.IsChecked == true) {
                // Not(HasValue) on the nullable form matches rows where the field is null.
                bodyExpression_Null = System.Linq.Expressions.Expression.Not(System.Linq.Expressions.Expression.PropertyOrField(parentMemberExpressionNullAble, "HasValue"));
            }

            // 2) Tmp result
            finalResult = null;
            if (bodyExpression_Y != null) finalResult = bodyExpression_Y;
            // Alternatives are chained left to right in the order Y, N, Not, Null; for example, Y
            // and Null ticked give Equal(field, State_Yes) OrElse Not(nullableField.HasValue), and
            // OrElse short-circuits.
            if (bodyExpression_N != null) finalResult = (finalResult == null) ? bodyExpression_N : System.Linq.Expressions.Expression.OrElse(finalResult, bodyExpression_N);
            if (bodyExpression_Not != null) finalResult = (finalResult == null) ? bodyExpression_Not : System.Linq.Expressions.Expression.OrElse(finalResult, bodyExpression_Not);
            if (bodyExpression_Null != null) finalResult = (finalResult == null) ? bodyExpression_Null : System.Linq.Expressions.Expression.OrElse(finalResult, bodyExpression_Null);

            // 2) Filter
            System.Linq.Expressions.ParameterExpression[] parameterExpressions = {
                parentParamMemberExpression       
            };
            // With no box ticked no lambda is added, yet the method still returns true, unlike
            // AddFilter, which returns false in that case.
            if (finalResult != null) requestInfo.Filter.Add(
                System.Linq.Expressions.Expression.Lambda<Func<TEntity, bool>>(
                    finalResult, 
                    parameterExpressions)
            );

            return true;
        }
        #endregion

        #region IFilterControl Unsolved-Member           
        public bool IsTheSame(object objCompare) {
            throw new NotSupportedException();
        }

        public bool IsTheSame(object objCompare, Func<object, bool> funcAlwayFalseWhen) {
            throw new NotSupportedException();
        }

        public Func<object, bool> GetFuncFilter() {
            throw new NotSupportedException();
        }
        #endregion             
    }
}
