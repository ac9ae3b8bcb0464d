/*
 * Holds customer card data prepared for label printing and moves arrays of it to and from disk. A
 * card is built from a CustomerCardInfo, with that record's scan code becoming the barcode. Arrays
 * of cards can be written as a tab-separated text file with a header row, or saved to and loaded
 * from an XML file that the user picks in a file dialog.
 */
using System.Collections.Generic;
using System.Linq;
using WelviNix;
using FileFolder;
using XMLDataSerializer;

namespace SuperMartLabel.Datas
{
    public class CustomerCard4Print : CustomerCardInfo
    {
        /// <summary>
        /// Filter string shared by the open and save dialogs, limiting them to the .temkhachhang
        /// extension.
        /// </summary>
        public const string FILTER4DIALOG = "Tem Khach Hang (*.temkhachhang)|*.temkhachhang";
        #region Properties
        private string barCode;
        public string BarCode
        {
            get { return barCode; }
            set { barCode = value; }
        }
        private int quanlity;
        public int Quanlity
        {
            get { return quanlity; }
            set { quanlity = value; }
        }
        #endregion Properties

        #region Constructor
        public CustomerCard4Print() : base()
        {
        }
        /// <summary>
        /// Copies only the friend code, friend name and scan code; Quanlity stays 0 and other
        /// inherited fields are left as the base constructor sets them.
        /// </summary>
        public CustomerCard4Print(CustomerCardInfo m)
            : base()
        {
            BarCode = m.ScanCode;
            CusFriendCode = m.CusFriendCode;
            CusFriendName = m.CusFriendName;
        }
        #endregion Constructor

        #region Utilities
        /// <summary>
        /// Writes one header line, then exactly one line per card in array order, whatever its
        /// Quanlity; the result is whatever the file helper returns.
        /// </summary>
        public static bool Export2TextFile(CustomerCard4Print[] CustomerCard4Prints, string filePath)
        {
            string head = string.Format("{0}\t{1}\t{2}", "CusFriendCode", "CusFriendName", "BarCode");
            List<string> List_text = new List<string>();
            List_text.Add(head);
            foreach (CustomerCard4Print m in CustomerCard4Prints)
            {
                string text = string.Format("{0}\t{1}\t{2}", m.CusFriendCode, m.CusFriendName, m.BarCode);
                List_text.Add(text);
            }
            return FileTextHelper.WriteFile_String_AllLine(filePath, List_text.ToArray());
        }
        public static void Save2FileXML(CustomerCard4Print[] Material4Prints)
        {
            string fileName = ChooseFileDialog.ChooseFile4Save(FILTER4DIALOG);
            // An empty or null name from the dialog means nothing is saved.
            if (string.IsNullOrEmpty(fileName)) return;
            XMLData<CustomerCard4Print>.SaveAllEntities(fileName, Material4Prints);
        }
        public static CustomerCard4Print[] LoadFromFileXML()
        {
            string fileName = ChooseFileDialog.ChooseFile(FILTER4DIALOG);
            // Returns null, not an empty array, when no file is chosen, so callers must check for
            // null.
            if (string.IsNullOrEmpty(fileName)) return null;
            return XMLData<CustomerCard4Print>.GetAllEntities(fileName);
        }
        #endregion Utilities
    }

}
