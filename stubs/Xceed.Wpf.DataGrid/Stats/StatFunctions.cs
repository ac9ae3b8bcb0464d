// Stand-in for Xceed.Wpf.DataGrid (Xceed DataGrid for WPF) by Xceed Software, which no package registry here serves: only what this project calls.
using System;

namespace Xceed.Wpf.DataGrid.Stats
{
    public class StatResult
    {
        public StatResult(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }

    /// <summary>
    /// A statistic over one source property: Reset, then Accumulate each row's values, then GetResult.
    /// </summary>
    public abstract class StatFunction
    {
        protected StatFunction() { }

        protected StatFunction(string resultPropertyName, string sourcePropertyName)
        {
            ResultPropertyName = resultPropertyName;
            SourcePropertyName = sourcePropertyName;
        }

        public string ResultPropertyName { get; set; }
        public string SourcePropertyName { get; set; }

        protected virtual void Initialize(Type[] sourcePropertyTypes) { }
        protected virtual void Reset() { }
        protected abstract void Accumulate(params object[] values);
        protected virtual void AccumulateChildResult(StatResult childResult) { }
        protected abstract StatResult GetResult();
    }

    public class SumFunction : StatFunction
    {
        private decimal _sum;

        public SumFunction() { }
        public SumFunction(string resultPropertyName, string sourcePropertyName) : base(resultPropertyName, sourcePropertyName) { }

        protected override void Reset()
        {
            _sum = 0m;
        }

        protected override void Accumulate(params object[] values)
        {
            if (values.Length > 0 && values[0] != null && !(values[0] is DBNull))
                _sum += Convert.ToDecimal(values[0]);
        }

        protected override void AccumulateChildResult(StatResult childResult)
        {
            if (childResult != null && childResult.Value != null)
                _sum += Convert.ToDecimal(childResult.Value);
        }

        protected override StatResult GetResult()
        {
            return new StatResult(_sum);
        }
    }

    public class CountFunction : StatFunction
    {
        private long _count;

        public CountFunction() { }
        public CountFunction(string resultPropertyName, string sourcePropertyName) : base(resultPropertyName, sourcePropertyName) { }
        public CountFunction(string resultPropertyName, string sourcePropertyName, bool includeNullValues)
            : base(resultPropertyName, sourcePropertyName)
        {
            IncludeNullValues = includeNullValues;
        }

        public bool IncludeNullValues { get; set; }

        protected override void Reset()
        {
            _count = 0;
        }

        protected override void Accumulate(params object[] values)
        {
            if (IncludeNullValues || (values.Length > 0 && values[0] != null))
                _count++;
        }

        protected override void AccumulateChildResult(StatResult childResult)
        {
            if (childResult != null && childResult.Value != null)
                _count += Convert.ToInt64(childResult.Value);
        }

        protected override StatResult GetResult()
        {
            return new StatResult(_count);
        }
    }

    public class AverageFunction : StatFunction
    {
        private decimal _sum;
        private long _count;

        public AverageFunction() { }
        public AverageFunction(string resultPropertyName, string sourcePropertyName) : base(resultPropertyName, sourcePropertyName) { }

        protected override void Reset()
        {
            _sum = 0m;
            _count = 0;
        }

        protected override void Accumulate(params object[] values)
        {
            if (values.Length > 0 && values[0] != null && !(values[0] is DBNull))
            {
                _sum += Convert.ToDecimal(values[0]);
                _count++;
            }
        }

        protected override StatResult GetResult()
        {
            return new StatResult(_count == 0 ? (object)null : _sum / _count);
        }
    }
}
