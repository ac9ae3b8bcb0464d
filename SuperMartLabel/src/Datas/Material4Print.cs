/*
 * Holds material label data marked for data-contract serialization, adding barcode, label
 * quantity, unit and supplier fields to MaterialG. A label is built from a MaterialG, with its
 * material code used as the starting barcode. Arrays of labels can be saved to or loaded from an
 * XML file picked in a dialog. They can also be exported as a tab-separated text file in which
 * each label's line is repeated once per copy to print.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using WelviNix;
using FileFolder;
using XMLDataSerializer;

namespace SuperMartLabel.Datas
{
    [DataContract]
    public class Material4Print : MaterialG
    {
        public const string FILTER4DIALOG = "Tem Hang Hoa (*.temhanghoa)|*.temhanghoa";

        #region Properties

        private string barCode;
        [DataMember]
        public string BarCode
        {
            get { return barCode; }
            set { barCode = value; }
        }

        private int quanlity;
        [DataMember]
        public int Quanlity
        {
            get { return quanlity; }
            set { quanlity = value; }
        }

        private string unitName;
        [DataMember]
        public string UnitName
        {
            get { return unitName; }
            set { unitName = value; }
        }

        private string supplierCode;
        [DataMember]
        public string SupplierCode
        {
            get { return supplierCode; }
            set { supplierCode = value; }
        }
        #endregion Properties

        #region Constructor
        public Material4Print()
            : base()
        {
        }
        /// <summary>
        /// Copies code, name, id, the four prices, note and inventory limits; BarCode starts equal
        /// to MaterialCode, while Quanlity (0), UnitName and SupplierCode (null) keep their field
        /// defaults.
        /// </summary>
        public Material4Print(MaterialG m)
            : base()
        {
            BarCode = m.MaterialCode;
            MaterialCode = m.MaterialCode;
            MaterialName = m.MaterialName;
            MaterialId = m.MaterialId;
            SellPrice = m.SellPrice;
            PriceAfterVAT = m.PriceAfterVAT;
            PriceBeforeVAT = m.PriceBeforeVAT;
            WholePrice = m.WholePrice;
            Note = m.Note;
            InventoryMax = m.InventoryMax;
            InventoryMin = m.InventoryMin;
        }
        #endregion Constructor

        #region Methods
        public static void Save2FileXML(Material4Print[] Material4Prints)
        {
            string fileName = ChooseFileDialog.ChooseFile4Save(FILTER4DIALOG);
            // An empty or null name from the dialog means nothing is saved.
            if (string.IsNullOrEmpty(fileName)) return;
            XMLData<Material4Print>.SaveAllEntities(fileName, Material4Prints);
        }
        public static Material4Print[] LoadFromFileXML()
        {
            string fileName = ChooseFileDialog.ChooseFile(FILTER4DIALOG);
            // Returns null, not an empty array, when no file is chosen.
            if (string.IsNullOrEmpty(fileName)) return null;
            return XMLData<Material4Print>.GetAllEntities(fileName);
        }
        /// <summary>
        /// Writes a header of column names, then the barcode, name and sell price line for each
        /// material repeated Quanlity times.
        /// </summary>
        public static bool Export2TextFile(Material4Print[] Material4Prints, string filePath)
        {
            string head = string.Format("{0}\t{1}\t{2}", "BarCode", "MaterialName", "SellPrice");
            List<string> List_text = new List<string>();
            List_text.Add(head);
            foreach (Material4Print m in Material4Prints)
            {
                string text = string.Format("{0}\t{1}\t{2}", m.BarCode, m.MaterialName, m.SellPrice);
                // Example: Quanlity 3 adds three identical lines, while 0 or a negative value adds
                // none. The file therefore holds one header line plus the sum of the positive
                // quantities.
                for (int i = 0; i < m.Quanlity; i++)
                    List_text.Add(text);
            }
            return FileTextHelper.WriteFile_String_AllLine(filePath, List_text.ToArray());
        }        
        #endregion            
    }

}
