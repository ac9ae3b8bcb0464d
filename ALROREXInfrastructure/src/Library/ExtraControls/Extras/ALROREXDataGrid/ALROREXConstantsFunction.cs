/*
 * Acts as an Xceed DataGrid statistic that ignores the row values it is fed and reports a fixed
 * constant chosen by ConstantMode. Setting ConstantMode looks up a matching delegate in a lazily
 * built static dictionary. Accumulate runs that delegate to overwrite Result, GetResult wraps
 * Result, and Reset clears it to null. Accumulate relies on ConstantMode having been set first,
 * because its setter is the only place the delegate is assigned.
 */
using System;
using Xceed.Wpf.DataGrid.Stats;
using System.Collections.Generic;

namespace ALROREX.Infrastructure.Library.ExtraControls.Extras.ALROREXDataGrid
{
    public class ALROREXConstantsFunction : StatFunction
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 of an unset ConstantMode matches no member
        /// and makes Reset throw.
        /// </summary>
        public enum ConstantModeEnum
        {
            Null = 1,
            Empty,
            Zero,
            True,
            False
        }

        private delegate void ConstantCheck(object[] values, ref object result);

        private ConstantModeEnum _ConstantMode;
        private object Result;
        private ConstantCheck _ConstantCheckAction;
        private static Dictionary<ConstantModeEnum, ConstantCheck> _DictionaryConstantCheckAction;


        public ALROREXConstantsFunction()
        {
            
        }

        public ALROREXConstantsFunction(string resultPropertyName, string sourcePropertyName)
            : base(resultPropertyName, sourcePropertyName)
        {
        }

        public ALROREXConstantsFunction(string resultPropertyName, string sourcePropertyName, ConstantModeEnum ConstantMode)
            : base(resultPropertyName, sourcePropertyName)
        {
            this.ConstantMode = ConstantMode;
        }

        protected override void Initialize(Type[] sourcePropertyTypes)
        {
            base.Initialize(sourcePropertyTypes);
        }


        public ConstantModeEnum ConstantMode
        {
            get
            {
                return _ConstantMode;
            }
            set
            {
                _ConstantMode = value;
                // The dictionary indexer throws KeyNotFoundException for any value outside the
                // five members.
                _ConstantCheckAction = DictionaryConstantCheckAction[_ConstantMode];
            }
        }

        /// <summary>
        /// Built once, on the first ConstantMode assignment, and then shared by every instance
        /// through the static field.
        /// </summary>
        private Dictionary<ConstantModeEnum, ConstantCheck> DictionaryConstantCheckAction
        {
            get
            {
                if (_DictionaryConstantCheckAction == null)
                {
                    _DictionaryConstantCheckAction = new Dictionary<ConstantModeEnum, ConstantCheck>();
                    _DictionaryConstantCheckAction.Add(ConstantModeEnum.Null, CheckNull);
                    _DictionaryConstantCheckAction.Add(ConstantModeEnum.Empty, CheckEmpty);
                    _DictionaryConstantCheckAction.Add(ConstantModeEnum.Zero, CheckZero);
                    _DictionaryConstantCheckAction.Add(ConstantModeEnum.True, CheckTrue);
                    _DictionaryConstantCheckAction.Add(ConstantModeEnum.False, CheckFalse);
                }
                return _DictionaryConstantCheckAction;
            }
        }

        private void CheckNull(object[] values, ref object result)
        {
            result = null;
        }

        private void CheckEmpty(object[] values, ref object result)
        {
            result = String.Empty;
        }

        private void CheckZero(object[] values, ref object result)
        {
            result = 0;
        }

        private void CheckTrue(object[] values, ref object result)
        {
            result = true;
        }

        private void CheckFalse(object[] values, ref object result)
        {
            result = false;
        }

        /// <summary>
        /// Every row writes the same constant, so after one or more rows Result holds it, e.g. True
        /// mode gives true; with no rows after Reset, GetResult returns null.
        /// </summary>
        protected override void Accumulate(object[] values)
        {
            _ConstantCheckAction.Invoke(values, ref Result);
        }


        protected override StatResult GetResult()
        {
            return new StatResult(Result);
        }

        protected override void Reset()
        {
            switch (ConstantMode)
            {
                case ConstantModeEnum.Null:
                case ConstantModeEnum.Empty:
                case ConstantModeEnum.Zero:
                case ConstantModeEnum.True:
                case ConstantModeEnum.False:
                    Result = null;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Not Support!");
            }
        }
    }
}
