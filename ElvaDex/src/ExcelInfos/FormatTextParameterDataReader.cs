/*
 * Composite reader for parameter keys: it keeps the FormatTextFieldDataReader building logic but
 * replaces its member readers, so that every member becomes a parameter cell.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public class FormatTextParameterDataReader : FormatTextFieldDataReader
    {

        public FormatTextParameterDataReader(IZoneInfo zone)
            : base(zone)
        {
            // Replaces the list filled by the base constructor, so the constant and field member
            // readers are no longer consulted.
            this.ConfigReaders = new List<ISingleConfigDataReader>();
            this.ConfigReaders.Add(new MemberParameterDataReader(zone));

            // default key word
            this.ConfigReaders.Add(new DefaultKeyMemberParameterDataReader(zone));
        }

        #region Members
        /// <summary>
        /// zone is processing.
        /// </summary>
        public IZoneInfo Zone { get; protected set; }
        #endregion


        #region Nested Class
        /// <summary>
        /// DefaultKeyMemberParameterDataReader.
        /// </summary>
        private class DefaultKeyMemberParameterDataReader : MemberParameterDataReader
        {
            public DefaultKeyMemberParameterDataReader(IZoneInfo zone)
                : base(zone)
            { }

            protected override string PickValue(string keyText)
            {
                return keyText.Trim();
            }

            protected override string KeyWord
            {
                get
                {
                    // An empty keyword matches every text, so a bare name like 'Total' is read as
                    // a parameter; 'p:Total' is caught first by the reader listed before this one.
                    return string.Empty;
                }
            }
        }

        #endregion


    }
}
