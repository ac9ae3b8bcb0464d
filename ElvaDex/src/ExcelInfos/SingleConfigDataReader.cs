/*
 * Base for readers that turn one template key into a data cell. It keeps the zone and offers two
 * parsing steps: PickValue takes the text inside the parentheses, and CheckContainMultiConfig
 * splits that text at commas into a format text and member keys.
 */
using System.Diagnostics;
using System.Linq;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// base on multiple keys.
    /// </summary>
    public abstract class SingleConfigDataReader : ISingleConfigDataReader
    {
        #region Constructor
        public SingleConfigDataReader(IZoneInfo zone)
        {
            Debug.Assert(zone != null);
            this.Zone = zone;
        }
        #endregion

        #region Implement Members
        public IZoneInfo Zone { get; protected set; }

        public abstract IDataCellInfo CreateContainer(int row, int column, string keyText);

        public abstract bool CheckKeyword(string keyText);

        /// <summary>
        /// strip all whitespace charater.
        /// </summary>
        protected virtual string NormalizeKeyText(string keyText)
        {
            return keyText.Trim().ToLower();
        }

        protected bool CheckContainMultiConfig(string value, out string formatText, out string[] fieldElements)
        {
            // Pieces aren't trimmed, and the format text can't contain a comma. Example: 'Total
            // {0},f:Qty, p:Max' gives the format 'Total {0}' and the elements 'f:Qty' and '
            // p:Max'.
            var elements = value.Split(new char[]{','});
            bool result = elements.Length > 1;
            if (result)
            {
                formatText = elements[0];
                fieldElements = elements.Skip(1).ToArray();
            }
            else
            {
                formatText = null;
                fieldElements = null;
            }
            return result;
        }



        protected virtual string PickValue(string keyText)
        {
            int start = keyText.IndexOf("(");
            int end = keyText.IndexOf(")");
            // Takes the text from after the first '(' up to, but not including, the last
            // character. Example: '#*#Field(Name)' has '(' at index 8 and length 14, so
            // Substring(9, 4) gives 'Name'. With no '(' present, start is -1 and only the last
            // character is dropped.
            return keyText.Substring(start + 1, keyText.Length - start - 2).Trim();
        }
        #endregion
    }
}
