/*
 * Holds one mapping entry as plain mutable data: a field name, an integer index and a Type, each
 * behind a get/set property.
 */
using System;
using System.Windows;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelClipboard
{
    public class ExcelClipboard_ConfigMapping
    {
        private string _field;
        private int _index;
        private Type _type;
        /// <summary>
        /// Setters do no checks, so nulls or negative indexes are stored as given.
        /// </summary>
        public string Field
        {
            get { return _field; }
            set { _field = value; }
        }
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public Type Type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
