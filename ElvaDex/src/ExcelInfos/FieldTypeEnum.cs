namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// 文本列导出方式
    /// </summary>
    public enum FieldTypeEnum
    {
        /// <summary>
        /// Text writes the value as-is; Formula writes it as an Excel formula.
        /// </summary>
        Text,
        Formula,
    }
}
