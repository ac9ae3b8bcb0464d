namespace ElvaDex.ExcelInfos
{
    public abstract class FormatTextMemberDataReader : SingleConfigDataReader
    {
        #region Constructor
        public FormatTextMemberDataReader(IZoneInfo zone)
            : base(zone)
        { }
        #endregion

        public override bool CheckKeyword(string keyText)
        {
            // The lower-cased text is used only for the check. PickValue works on the raw text and
            // strips the leading prefix regardless of case, so "P:x" yields "x".
            string originalKeyText = this.NormalizeKeyText(keyText);
            return originalKeyText.StartsWith(KeyWord);
        }



        protected override string PickValue(string keyText)
        {
            string valueText = keyText.Trim();
            if (valueText.StartsWith(KeyWord, System.StringComparison.OrdinalIgnoreCase))
                valueText = valueText.Substring(KeyWord.Length);
            return valueText.Trim();
        }


        protected abstract string KeyWord
        {
            get;
        }
    }
}
