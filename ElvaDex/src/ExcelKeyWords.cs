namespace ElvaDex
{
    /// <summary>
    /// 导出Excel关键字
    /// </summary>
    public class ExcelKeyWords
    {
        #region 静态属性
        /// <summary>
        /// 配置项关键字，指定其为配置项，表示配置项的开始
        /// </summary>
        public static string _ConfigKey = "#*#";

        /// <summary>
        /// 普通文本关键字。指定配置项序列化方式为不解析
        /// </summary>
        public static string _TextKey = "T";

        /// <summary>
        /// 公式序列化显示方式关键字。指定配置项序列化方式为格式字符串，对应Excel的公式。
        /// </summary>
        public static string _FormulaKey = "F";//T、F、 C

        /// <summary>
        /// 常量序列化方式关键字。指定为常量，常量比较费公式更简单，但表格相对不稳定。
        /// </summary>
        public static string _ConstantKey = "C";

        /// <summary>
        /// 自动编号关键字。每个字符串应唯一，当在C列中防止了AutoNumber的MemberInfo时，C列被指定为自动编号
        /// </summary>
        public static string _AutoNumberKey = "AutoNumber";

        /// <summary>
        /// 参数关键字。
        /// </summary>
        public static string _ParameterKey = "p:";

        /// <summary>
        /// 指定配置项是否需要一对一导出。该类值只在关键字TextKey（普通文本）关键字将生效。
        /// </summary>
        public static string _GroupKey = "G";

        /// <summary>
        /// 当GroupString为True时，使用连接字符串表名开始
        /// </summary>
        public static string _BeginGroup = "B";

        /// <summary>
        /// 当GroupString为True时，使用连接字符串表名结束
        /// </summary>
        public static string _EndGroup = "E";

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中的(
        /// </summary>
        public static string _BeginValue = "(";

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中")"结束字符
        /// </summary>
        public static string _EndValue = ")";

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中","分割字符
        /// </summary>
        public static char _SplitValueElemnt = ',';

        /// <summary>
        /// 分割刷新路径的字符
        /// </summary>
        public static char _SeparateRefetchPath = '.';

        /// <summary>
        /// 默认公式对应的格式化字符串
        /// </summary>
        public static string _FormatTextDefault = "{0}";

        /// <summary>
        /// Excel中字符串起始符 例如 string="”你和我“"（“为字符串起始符，”字符串结束符）
        /// </summary>
        public static string _StringOfExcel_Begin = "“";

        /// <summary>
        /// Excel中字符串结束符
        /// </summary>
        public static string _StringOfExcel_End = "”";
        #endregion

        #region Constructors
        /// <summary>
        /// Each instance copies the static defaults at construction; later changes to the statics
        /// do not reach existing instances.
        /// </summary>
        public ExcelKeyWords()
        {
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
            // Setting StringOfExcel_Begin here runs OnStringOfExcelChanged, so StringOfExcel holds
            // the begin marker and a null end marker until the next line runs.
            StringOfExcel_Begin = _StringOfExcel_Begin;
            // After this assignment StringOfExcel holds both markers, for example { "“", "”" }
            // with the defaults.
            StringOfExcel_End = _StringOfExcel_End;
            TextKey = _TextKey;
        }
        #endregion

        /// <summary>
        /// 配置项编辑关键字
        /// </summary>
        public string ConfigKey
        {
            get;
            set;
        }

        /// <summary>
        /// 普通文本导出类型关键字
        /// </summary>
        public string TextKey
        {
            get;
            set;
        }

        /// <summary>
        /// 公式导出类型关键字
        /// </summary>
        public string FormulaKey
        {
            get;
            set;
        }

        /// <summary>
        /// 自动编号导出类型关键字
        /// </summary>
        public string AutoNumberKey
        {
            get;
            set;
        }

        /// <summary>
        /// 常量导出类型关键字
        /// </summary>
        public string ConstantKey
        {
            get;
            set;
        }

        /// <summary>
        /// 参数导出类型关键字
        /// </summary>
        public string ParameterKey
        {
            get;
            set;
        }

        /// <summary>
        /// 分组关键字
        /// </summary>
        public string GroupKey
        {
            get;
            set;
        }

        /// <summary>
        /// 当GroupString为True时，使用连接字符串表名开始
        /// </summary>
        public string BeginGroup
        {
            get;
            set;
        }

        /// <summary>
        /// 当GroupString为True时，使用连接字符串表名结束
        /// </summary>
        public string EndGroup
        {
            get;
            set;
        }

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中的(
        /// </summary>
        public string BeginValue
        {
            get;
            set;
        }

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中")"结束字符
        /// </summary>
        public string EndValue
        {
            get;
            set;
        }

        /// <summary>
        /// 当GroupString为True时，表示一张表的比如（BT:值1 (T:Value1)、 (A:ValeuA)） 中","分割字符
        /// </summary>
        public char SplitValueElemnt
        {
            get;
            set;
        }

        /// <summary>
        /// 分割刷新路径的字符
        /// </summary>
        public char SeparateRefetchPath
        {
            get;
            set;
        }

        /// <summary>
        /// 默认格式化关键字字符串
        /// </summary>
        public string FormatTextDefault
        {
            get;
            set;
        }

        /// <summary>
        /// StringOfExcel字符串起始符
        /// </summary>
        public string StringOfExcel_Begin
        {
            get
            {
                return stringOfExcel_Begin;
            }
            set
            {
                // The change handler runs only when the value differs, so assigning the same
                // marker again leaves StringOfExcel untouched.
                if (stringOfExcel_Begin != value)
                {
                    stringOfExcel_Begin = value;
                    OnStringOfExcelChanged();
                }

            }
        }

        /// <summary>
        /// StringOfExcel 字符串结束符
        /// </summary>
        public string StringOfExcel_End
        {
            get
            {
                return stringOfExcel_End;
            }
            set
            {
                // Same guard as the begin marker: StringOfExcel is rebuilt only on a real change.
                if (stringOfExcel_End != value)
                {
                    stringOfExcel_End = value;
                    OnStringOfExcelChanged();
                }
            }
        }

        /// <summary>
        /// 导出Excel字符串标识“”
        /// </summary>
        public string[] StringOfExcel
        {
            // StringOfExcel is set only through OnStringOfExcelChanged, so it stays null until one
            // of the two markers is assigned a value different from the current one.
            get;
            private set;
        }
        private string stringOfExcel_Begin;
        private string stringOfExcel_End;

        /// <summary>
        /// 当StringOfExcel_Begin或StringOfExcel_End改变时调用
        /// </summary>
        private void OnStringOfExcelChanged()
        {
            // A new array is built on every change, so callers holding an older array still see
            // the previous pair.
            StringOfExcel = new string[] { StringOfExcel_Begin, StringOfExcel_End };
        }
    }
}
