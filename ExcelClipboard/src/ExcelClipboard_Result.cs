/*
 * Carries the outcome of a whole import or of one row: an outcome code, the entities read, and the
 * cells that failed, each stored as a Point whose X is the column and Y the row.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

namespace ExcelClipboard
{
    public class ExcelClipboard_Result<T> where T : class, new()
    {
        public eExcelClipboard_Result Result;
        public T[] Entities;

        /// <summary>
        /// Entity treats Entities as a one-element array; setting it on a fresh result creates that
        /// array, so single-row and multi-row use should not be mixed in one instance.
        /// </summary>
        public T Entity
        {
            get
            {
                if (Entities != null && Entities.Length > 0)
                {
                    return Entities[0];
                }
                else
                {
                    return default(T);
                }
            }
            set
            {
                if (Entities == null) Entities = new T[] { default(T) };
                Debug.Assert(Entities.Length == 1, "Don't assign Entity and Entities in the same Instance");
                Entities[0] = value;
            }
        }

        public void AddErrorPosition(int row, int column)
        {
            _ErrorPosition.Add(new Point(column, row));
        }

        public void AddErrorPosition(Point[] errors)
        {
            _ErrorPosition.AddRange(errors);
        }

        public Point[] ErrorPositions
        {
            get
            {
                return _ErrorPosition.ToArray();
            }
        }

        List<Point> _ErrorPosition = new List<Point>();
    }
}
