/*
 * Holds the marker strings and characters used to recognise configuration text for Excel export.
 * The static fields are the shared defaults, and the constructor copies them into instance
 * properties. A single instance can therefore be changed without touching the defaults or other
 * instances, and a change to a static field reaches only instances created afterwards. The two
 * quote strings also keep the StringOfExcel pair in step whenever either one changes.
 */
namespace ALROREX.Infrastructure.Module.Utilities.ExcelUtilities
{
    /// <summary>
    /// Each marker exists twice: as a public static field holding the default, and as an instance
    /// property of the same name without the leading underscore.
    /// </summary>
    public class ExcelKeyWords
    {
        #region 关键字配置

        /// <summary>
        /// 以此关键字开头的字符串被认为是配置，如“#*#TFormula(输入您赛前名称:)”
        /// </summary>
        public static string _ConfigKey = "#*#";

        /// <summary>
        /// （T是Text缩写）
        /// </summary>
        public static string _TextKey = "T";

        /// <summary>
        /// （F是Formula缩写）
        /// </summary>
        public static string _FormulaKey = "F";

        /// <summary>
        /// （C是Constant缩写）
        /// </summary>
        public static string _ConstantKey = "C";

        /// <summary>
        /// （AutoNumber缩写）
        /// </summary>
        public static string _AutoNumberKey = "AutoNumber";

        /// <summary>
        /// 参数的关键字（param的缩写参数）
        /// </summary>
        public static string _ParameterKey = "p:";

        /// <summary>
        /// （G是Group缩写）
        /// </summary>
        public static string _GroupKey = "G";

        /// <summary>
        /// （B是Begin缩写）
        /// </summary>
        public static string _BeginGroup = "B";

        /// <summary>
        /// （E是End缩写）
        /// </summary>
        public static string _EndGroup = "E";

        /// <summary>
        /// 表示值开始的关键标志
        /// </summary>
        public static string _BeginValue = "(";

        /// <summary>
        /// 表示值结束的关键标志
        /// </summary>
        public static string _EndValue = ")";

        /// <summary>
        /// 当存在多个值时（以逗号分开），值的分隔符
        /// </summary>
        public static char _SplitValueElemnt = ',';

        /// <summary>
        /// 在处理属性时，当有引用时的分隔符（如：Entity.FirstName）
        /// </summary>
        public static char _SeparateRefetchPath = '.';

        /// <summary>
        /// As a composite format string, "{0}" inserts the value's text unchanged, so
        /// string.Format("{0}", 42) gives "42".
        /// </summary>
        public static string _FormatTextDefault = "{0}";
        /// <summary>
        /// 开发用来填充引号的字母，用于替代输出显示的引号
        /// 可以改成其它特殊字母，以便在导出时能够更好的检测
        /// </summary>
        public static string _StringOfExcel_Begin = "“";

        /// <summary>
        /// 开发用来填充引号的字母，用于替代输出显示的引号
        /// 可以改成其它特殊字母，以便在导出时能够更好的检测
        /// </summary>
        public static string _StringOfExcel_End = "”";

        #endregion
        
        /// <summary>
        /// 默认构造
        /// </summary>
        public ExcelKeyWords()
        {
            // Copies every static default into the matching instance property. The copy is taken
            // now, so later edits to a static field do not reach this instance.
            AutoNumberKey = _AutoNumberKey;
            BeginGroup = _BeginGroup;
            BeginValue = _BeginValue;
            ConfigKey = _ConfigKey;
            ConstantKey = _ConstantKey;
            EndGroup = _EndGroup;
            EndValue = _EndValue;
            FormatTextDefault = _FormatTextDefault;
            FormulaKey = _FormulaKey;
            GroupKey = _GroupKey;
            ParameterKey = _ParameterKey;
            SeparateRefetchPath = _SeparateRefetchPath;
            SplitValueElemnt = _SplitValueElemnt;
            // These two go through the change-checking setters. After this line StringOfExcel is
            // briefly { begin, null }, and only the next line fills in the end string. If a
            // default is null, its setter sees no change and StringOfExcel is not refreshed for
            // it.
            StringOfExcel_Begin = _StringOfExcel_Begin;
            StringOfExcel_End = _StringOfExcel_End;
            TextKey = _TextKey;
        }
        /// <summary>
        /// 以此关键字开头的字符串被认为是配置，如“#*#TFormula(输入您赛前名称:)”
        /// </summary>
        public string ConfigKey { set; get; }

        /// <summary>
        /// （T是Text缩写）
        /// </summary>
        public string TextKey { set; get; }

        /// <summary>
        /// （F是Formula缩写）
        /// </summary>
        public string FormulaKey { set; get; }

        /// <summary>
        /// （AutoNumber缩写）
        /// </summary>
        public string AutoNumberKey { set; get; }

        /// <summary>
        /// （C是Constant缩写）
        /// </summary>
        public string ConstantKey { set; get; }

        /// <summary>
        /// 参数的关键字（param的缩写参数）
        /// </summary>
        public string ParameterKey { set; get; }

        /// <summary>
        /// （G是Group缩写）
        /// </summary>
        public string GroupKey { set; get; }

        /// <summary>
        /// （B是Begin缩写）
        /// </summary>
        public string BeginGroup { set; get; }

        /// <summary>
        /// （E是End缩写）
        /// </summary>
        public string EndGroup { set; get; }

        /// <summary>
        /// 表示值开始的关键标志
        /// </summary>
        public string BeginValue { set; get; }

        /// <summary>
        /// 表示值结束的关键标志
        /// </summary>
        public string EndValue { set; get; }

        /// <summary>
        /// 当存在多个值时（以逗号分开），值的分隔符
        /// </summary>
        public char SplitValueElemnt { set; get; }

        /// <summary>
        /// 在处理属性时，当有引用时的分隔符（如：Entity.FirstName）
        /// </summary>
        public char SeparateRefetchPath { set; get; }


        /// <summary>
        /// Cell输出的字母时开启格式处理中，默认的字符串格式
        /// 有时可能不能兼容Value输出，所以此配置可能记录可能使用，
        /// </summary>
        public string FormatTextDefault { set; get; }
        /// <summary>
        /// 开发用来填充引号的字母，用于替代输出显示的引号
        /// 可以改成其它特殊字母，以便在导出时能够更好的检测至
        /// </summary>
        public string StringOfExcel_Begin 
        {
            get {return stringOfExcel_Begin;}
            set 
            {
                // Only a real change rebuilds StringOfExcel; assigning the current value again
                // leaves the array untouched.
                if (stringOfExcel_Begin != value)
                {
                    stringOfExcel_Begin = value;
                    OnStringOfExcelChanged();
                }
            }
        }

        /// <summary>
        /// 开发用来填充引号的字母，用于替代输出显示的引号
        /// 可以改成其它特殊字母，以便在导出时能够更好的检测
        /// </summary>
        public string StringOfExcel_End 
        {
            get { return stringOfExcel_End; }
            set
            {
                if (stringOfExcel_End != value)
                {
                    stringOfExcel_End = value;
                    OnStringOfExcelChanged();
                }
            }
        }
        /// <summary>
        /// Both backing fields start as null, which is what the first comparison in each setter
        /// checks against.
        /// </summary>
        private string stringOfExcel_Begin;
        private string stringOfExcel_End;
        /// <summary>
        /// A two-element array, begin then end. It is rebuilt as a new array on each change, so an
        /// array read earlier is not altered. It stays null until a quote string first differs from
        /// null.
        /// </summary>
        public string[] StringOfExcel { private set; get; }
        private void OnStringOfExcelChanged()
        {
            StringOfExcel = new[] { StringOfExcel_Begin,StringOfExcel_End };
        }
    }
}
