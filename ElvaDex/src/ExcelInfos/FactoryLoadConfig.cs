/*
 * Builds a zone's cell layout from template key texts. Each text that starts with the marker goes
 * first to the data readers and, only if none of them claims it, to the action readers. The first
 * reader that returns a cell wins, and that reader has already registered the cell in the zone's
 * fixed, repeat or action part. Subclasses can rearrange the reader lists in OnInitialized.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ElvaDex.ExcelInfos
{
    /// <summary>
    ///  build template excel.
    /// </summary>
    public class FactoryLoadConfig
    {
        #region Contructor
        public FactoryLoadConfig(IZoneInfo zone)
        {
            Debug.Assert(zone != null);
            this.Zone = zone;
            // Called after Zone is set because every reader is built with this zone; an override
            // runs before the subclass's own constructor body.
            this.OnInitialized();
        }

        protected virtual void OnInitialized()
        {
            // registry single config data reader.
            this.DataReaders = new List<ISingleConfigDataReader>();
            // Order matters, because a text is given to each reader in turn until one returns a
            // cell.
            this.DataReaders.Add(new ParameterDataReader(this.Zone));
            this.DataReaders.Add(new ConstantDataReader(this.Zone));
            this.DataReaders.Add(new AutoNumberDataReader(this.Zone));
            this.DataReaders.Add(new FieldDataReader(this.Zone));

            // registry action config data reader
            this.ActionReaders = new List<IActionReader>();
            // The multi-export reader comes first and claims any text containing '||'; the single
            // action readers match only a whole keyword.
            this.ActionReaders.Add(new DefaultMultiExportReader(this.Zone));
            this.ActionReaders.Add(new DeleteAfterExportReader(this.Zone));
            this.ActionReaders.Add(new AutoFitAfterExportReader(this.Zone));
            this.ActionReaders.Add(new ColumnAutoFitAfterExportReader(this.Zone));
            this.ActionReaders.Add(new RowAutoFitAfterExportReader(this.Zone));
        } 
        #endregion

        #region Members

        /// <summary>
        /// Curent zone that Loading config from.
        /// </summary>
        public IZoneInfo Zone { get; protected set; }


        /// <summary>
        /// managed all config readers.
        /// </summary>
        public IList<ISingleConfigDataReader> DataReaders { get; protected set; }


        public IList<IActionReader> ActionReaders { get; protected set; }

        #endregion

        #region CreateCell
        /// <summary>
        /// create member for current zone.
        /// </summary>
        /// <param name="row">row for created cell</param>
        /// <param name="column">column for created cell</param>
        /// <param name="keyText">text is loaded from excel</param>
        public void CreateCell(int row, int column, string keyText)
        {
            // Texts without the '#*#' prefix, including plain values and prefixed texts with
            // leading spaces, are skipped.
            if (FactoryLoadConfig.CheckConfigKey(keyText))
            {
                bool result = this.CheckDataReader(row, column, keyText);
                // Action readers are consulted only when no data reader matched, so a text
                // starting with '#*#T' or '#*#F' becomes a field cell even if it also contains
                // '||'.
                if (result == false)
                    this.CheckActionReader(row, column, keyText);
            }
        }


        private bool CheckDataReader(int row, int column, string keyText)
        {
            bool result = false;
            foreach (ISingleConfigDataReader configReader in this.DataReaders)
            {
                // A reader returns null when the key doesn't match; a non-null cell has already
                // been added to the zone by that reader.
                IDataCellInfo cell = configReader.CreateContainer(row, column, keyText);
                if (cell != null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }


        private bool CheckActionReader(int row, int column, string keyText)
        {
            bool result = false;
            foreach (IActionReader reader in this.ActionReaders)
            {
                IActionCellInfo cell = reader.CreateContainer(row, column, keyText);
                if (cell != null)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// checkout all config key support
        /// </summary>
        private static bool CheckConfigKey(string text)
        {
            return text.StartsWith("#*#");
        }
        #endregion 

    }
}
