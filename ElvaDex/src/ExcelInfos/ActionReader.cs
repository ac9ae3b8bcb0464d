/*
 * Base for readers that turn a template key text into an action cell. It stores the zone and then
 * calls the OnInitialized hook. Keys are matched by removing the marker, trimming and lowercasing
 * both the text and the subclass's KeyWord, and then comparing them for equality.
 */
using System.Diagnostics;
namespace ElvaDex.ExcelInfos
{
    /// <summary>
    /// perform action after exported an row of data.
    /// </summary>
    public abstract class ActionReader : IActionReader
    {
        #region Constructor
        public ActionReader(IZoneInfo zone)
        {
            Debug.Assert(zone != null);
            // Zone is set before OnInitialized runs, because overrides such as the default
            // multi-export reader's create child readers with this zone.
            this.Zone = zone;
            this.OnInitialized();
        }

        protected virtual void OnInitialized()
        { }
        #endregion

        #region Implement Members
        public IZoneInfo Zone { get; protected set; }

        public virtual bool CheckKeyword(string keyText)
        {
            var key = this.RemoveDetectExcelKey(keyText);
            var text = this.NormalizeKeyText(key);
            // Whole-text match: '#*# AutoFit ' becomes 'autofit' and matches 'AutoFit', but
            // 'ColumnAutoFit' does not.
            return text.Equals(this.NormalizeKeyText(KeyWord));
        }

        public abstract IActionCellInfo CreateContainer(int row, int column, string keyText);

        /// <summary>
        /// strip all whitespace charater.
        /// </summary>
        protected virtual string NormalizeKeyText(string keyText)
        {
            // Only the ends are trimmed, so inner spaces remain and 'Auto Fit' stays different
            // from 'autofit'.
            return keyText.Trim().ToLower();
        }

        protected virtual string RemoveDetectExcelKey(string keyText)
        {
            return keyText.Replace("#*#", string.Empty);
        }

        protected abstract string KeyWord
        {
            get;
        }
        #endregion
    }
}
