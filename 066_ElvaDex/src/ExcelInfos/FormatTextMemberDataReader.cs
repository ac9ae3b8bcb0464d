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
            // The lower-cased text is used only for the check. PickValue works on the raw text, so
            // "P:x" matches the keyword but keeps its "P:" prefix.
            string originalKeyText = this.NormalizeKeyText(keyText);
            return originalKeyText.StartsWith(KeyWord);
        }



        protected override string PickValue(string keyText)
        {
            return keyText.Replace(KeyWord, string.Empty).Trim();
        }


        protected abstract string KeyWord
        {
            get;
        }
    }
}
