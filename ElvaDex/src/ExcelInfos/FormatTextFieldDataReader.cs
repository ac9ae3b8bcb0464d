/*
 * Builds one FormatTextCellInfo from a format text and its member keys. Each member key is offered
 * to the member readers in order, and the first cell returned is appended to the composite's
 * children in the order the keys were given. Member readers do not add their cells to the zone;
 * the caller registers the composite.
 */
using System.Collections.Generic;
using System.Diagnostics;

namespace ElvaDex.ExcelInfos
{
    public class FormatTextFieldDataReader : IMultiConfigDataReader
    {
        #region Constructor
        public FormatTextFieldDataReader(IZoneInfo zone)
        {
            Debug.Assert(zone != null);
            this.Zone = zone;

            // config sigle config reader
            this.ConfigReaders = new List<ISingleConfigDataReader>();
            this.ConfigReaders.Add(new MemberConstantDataReader(zone));
            this.ConfigReaders.Add(new MemberParameterDataReader(zone));
            // The field reader accepts every key, so it must stay last; any key without 'c:' or
            // 'p:' becomes a field name.
            this.ConfigReaders.Add(new MemberFieldDataReader(zone));
        }
        #endregion

        #region Implemnt members
        public virtual IDataCellInfo CreateContainer(int row, int column, string stringFormat, string[] elements)
        {
            FormatTextCellInfo cell = new FormatTextCellInfo();
            cell.FormatText = stringFormat;
            cell.RelativeRowIndex = row;
            cell.ColumnIndex = column;
            // Example: the elements ['c:kg', 'Qty'] give a constant child 'kg' and then a field
            // child 'Qty', both at this cell's row and column.
            foreach (string keyText in elements)
            {
                foreach (ISingleConfigDataReader reader in this.ConfigReaders)
                {
                    IDataCellInfo member = reader.CreateContainer(row, column, keyText);
                    if (member != null)
                    {
                        cell.Children.Add(member);
                        break;
                    }
                }
            }
            return cell;
        }

        /// <summary>
        /// zone is processing.
        /// </summary>
        public IZoneInfo Zone { get; protected set; } 
        #endregion

        #region Memebers
        public IList<ISingleConfigDataReader> ConfigReaders { get; protected set; }
        #endregion
    }
}
