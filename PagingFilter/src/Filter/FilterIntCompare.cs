/*
 * Holds the entered text and the chosen IntCompareType for one integer filter, as plain get/set
 * properties with no checks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MultiLangHelper;


namespace PagingFilter.Filter
{
    public class FilterIntCompare
    {
        private string text;
        private IntCompareType type;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        public IntCompareType Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
