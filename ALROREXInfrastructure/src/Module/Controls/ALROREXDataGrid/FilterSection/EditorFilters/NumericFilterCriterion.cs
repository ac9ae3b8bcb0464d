/*
 * Holds the one or two numbers of a numeric grid filter and matches record values against them in
 * memory. Setting FilterMode picks a compare delegate from CompareFuncDictionary, which is filled
 * once from CreateDictionary with the mode current at first use. IsMatch then passes Number1,
 * Number2 and the record value to that delegate. The two-number constructor orders the numbers so
 * that Number1 is not greater than Number2. Neither text nor LINQ expressions are produced, so
 * matching happens only through IsMatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Globalization;

namespace ALROREX.Infrastructure.Module.Controls.ALROREXDataGrid.FilterSection.EditorFilters
{
    public class NumericFilterCriterion : ALROREXRelationalFilterCriterion
    {
        /// <summary>
        /// Cached per instance by CompareFuncDictionary. Once built it is never rebuilt, even when
        /// FilterMode changes later.
        /// </summary>
        private IDictionary<NumericFilterType, Func<IComparable, IComparable, IComparable, bool>> compareFuncDictionary;

        #region NumericFilterCriterion

        public NumericFilterCriterion() : base() { }

        /// <summary>
        /// Passes number1 to the base criterion, then stores both numbers through OnChooseNumbers,
        /// which may swap them. FilterMode still has to be set before IsMatch can run.
        /// </summary>
        public NumericFilterCriterion(IComparable number1, IComparable number2)
            : base(number1)
        {
            OnChooseNumbers(number1, number2);
        }

        #endregion

        #region Number1
        private IComparable firstNumber;

        public IComparable Number1
        {
            get { return firstNumber; }
            protected set
            {
                firstNumber = value;
            }
        }
        #endregion

        #region Number2
        private IComparable secondNumber;

        public IComparable Number2
        {
            get { return secondNumber; }
            protected set
            {
                secondNumber = value;
            }
        }
        #endregion

        #region InitializeFrom

        protected override void InitializeFrom(object[] parameters, Type defaultComparisonFilterCriterionType)
        {
            base.InitializeFrom(parameters, defaultComparisonFilterCriterionType);
        }

        #endregion

        #region IsMatch

        /// <summary>
        /// CurrentFunction stays null until FilterMode is set, so calling this first throws
        /// NullReferenceException. A value that is not IComparable throws InvalidCastException, and
        /// null goes through as a null record value. Built-in numeric CompareTo throws
        /// ArgumentException when the bound and value types differ, such as an int bound against a
        /// double value.
        /// </summary>
        public override bool IsMatch(object value)
        {
            return CurrentFunction(Number1, Number2, (IComparable)value);
        }

        #endregion

        #region CompareFuncDictionary

        public IDictionary<NumericFilterType, Func<IComparable, IComparable, IComparable, bool>> CompareFuncDictionary
        {
            get
            {
                // Built lazily with the FilterMode current at first access. The lookup made by the
                // FilterMode setter is usually what triggers it.
                if (compareFuncDictionary == null)
                {
                    compareFuncDictionary = this.CreateDictionary<NumericFilterType, Func<IComparable, IComparable, IComparable, bool>>(this.FilterMode);
                }
                return compareFuncDictionary;
            }
        }

        #endregion

        #region CurrentFunction

        private Func<IComparable, IComparable, IComparable, bool> currentFunction;

        public Func<IComparable, IComparable, IComparable, bool> CurrentFunction
        {
            get { return currentFunction; }
            protected set
            {
                currentFunction = value;
            }
        }

        #endregion

        #region OnReCheckFunction

        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException when the mode has no entry, and
        /// CurrentFunction is then left unchanged.
        /// </summary>
        private void OnReCheckFunction(NumericFilterType filterType)
        {
            this.CurrentFunction = this.CompareFuncDictionary[filterType];
        }

        #endregion

        #region OnChooseNumbers

        protected virtual void OnChooseNumbers(IComparable number1, IComparable number2)
        {
            IComparable first = null;
            IComparable second = null;
            // Swaps only when number2 is non-null and compares smaller: (9, 4) becomes Number1 = 4
            // and Number2 = 9, while (3, null) stays as given. For built-in numeric types
            // CompareTo(null) is positive, so (null, 4) is not swapped.
            if (number2 != null &&
                number2.CompareTo((object)number1) < 0)
            {
                first = number2;
                second = number1;
            }
            else
            {
                first = number1;
                second = number2;
            }
            this.Number1 = first;
            this.Number2 = second;
        }

        #endregion

        #region FilterMode
        public NumericFilterType FilterMode
        {
            get
            {
                return this.filterMode;
            }
            set
            {
                // The change hook runs on every assignment, even when the mode is unchanged, so
                // each set repeats the dictionary lookup.
                NumericFilterType oldValue = this.filterMode;
                this.filterMode = value;
                this.OnFilterModeChanged(oldValue, this.filterMode);
            }
        }

        protected virtual void OnFilterModeChanged(NumericFilterType oldValue, NumericFilterType newValue)
        {
            this.OnReCheckFunction(newValue);
        }
        #endregion

        /// <summary>
        /// Starts at the enum's default value. CurrentFunction is filled only once the setter runs,
        /// so reading FilterMode alone selects no function.
        /// </summary>
        private NumericFilterType filterMode;

        #region ToExpression

        /// <summary>
        /// Throws for any culture, so this criterion cannot be turned into a text filter
        /// expression.
        /// </summary>
        public override string ToExpression(CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region ToLinqExpression

        /// <summary>
        /// Likewise unsupported, so this filter cannot be pushed into a queryable source's query.
        /// </summary>
        public override Expression ToLinqExpression(System.Linq.IQueryable queryable, ParameterExpression parameterExpression, string propertyName)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
