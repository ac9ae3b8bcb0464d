/*
 * Turns an array of enum values into id/description pairs for filter choices. GetTypesFromObjects
 * reads each element's numeric value and asks GetDescription for display text chosen from the
 * element's ToString name and LangHelper.CurrentLang.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.ComponentModel;
using MultiLangHelper;


namespace PagingFilter.Filter
{
    public class FilterType
    {
        private string description;
        private int id;

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// A null array gives an empty result rather than an exception.
        /// </summary>
        public static FilterType[] GetTypesFromObjects(Array enums)
        {
            List<FilterType> this_list = new List<FilterType>();
            if (enums != null)
                foreach (object e in enums)
                    this_list.Add(new FilterType() { Id = (int)e, Description = FilterType.GetDescription(e) });

            return this_list.ToArray();
        }

        private static string GetDescription(object e)
        {
            if (e == null)
                return string.Empty;

            // Matching is on the exact name text, so a value named differently, even by one
            // letter, falls through to an empty description.
            switch (e.ToString())
            {
                case "Range":
                    return LangHelper.CurrentLang == eLang.IndoChina ? "Trong khoảng" : "From - to";
                case "Exactly":
                    return LangHelper.CurrentLang == eLang.IndoChina ? "Chính xác" : "Exactly";
                // From here to IsNull, each case returns the same text whatever the current
                // language.
                case "Contains":
                    return "Bao gồm";
                case "NotContains":
                    return "Không gồm";
                case "NotEqual":
                    return "Không giống";
                case "StarstWith":
                    return "Bắt đầu bằng";
                case "NotStarstWith":
                    return "Không bắt đầu bằng";
                case "EndsWith":
                    return "Kết thúc bằng";
                case "NotEndsWith":
                    return "Không kết thúc bằng";
                case "IsNull":
                    return LangHelper.CurrentLang == eLang.IndoChina ? "Rỗng" : "Is null";
                case "IsNotNull":
                    return LangHelper.CurrentLang == eLang.IndoChina ? "Không rỗng" : "Is not null";
            }

            // Any unlisted name gets an empty description, not an error.
            return string.Empty;
        }
    }
}
