/*
 * Turns a material record into label-print rows. The copy constructor takes a MaterialG's fields
 * and uses its material code as the bar code. Line4Print formats one tab-separated row of bar
 * code, name and sell price, matching the three columns of Line4PrintHeader. Line4Prints repeats
 * that row once per unit of Quanlity. Path4Save gives a text file location under the application
 * directory.
 */
using System.Collections.Generic;
using System.Linq;
using WelviNix;
using FileFolder;

using ExcelClipboard;
namespace SuperMartManager
{
    public class Material4Print : MaterialG
    {
        private string mBarCode;
        private int mQuanlity;
        public Material4Print()
        {
        }

        /// <summary>
        /// BarCode starts as a copy of the material code, and the setter can change it afterwards
        /// without touching MaterialCode.
        /// </summary>
        public Material4Print(MaterialG m)
        {
            BarCode = m.MaterialCode;
            MaterialCode = m.MaterialCode;
            MaterialName = m.MaterialName;
            MaterialId = m.MaterialId;
            SellPrice = m.SellPrice;
            PriceAfterVAT = m.PriceAfterVAT;
            PriceBeforeVAT = m.PriceBeforeVAT;
            TiLeLai = m.TiLeLai;
            WholePrice = m.WholePrice;
            Note = m.Note;
            InventoryMax = m.InventoryMax;
            InventoryMin = m.InventoryMin;
        }

        public string BarCode { get => mBarCode; set => mBarCode = value; }
        /// <summary>
        /// Quanlity sets how many rows Line4Prints returns, and zero or a negative value gives an
        /// empty array.
        /// </summary>
        public int Quanlity { get => mQuanlity; set => mQuanlity = value; }

        public static string Path4Save
        {
            get
            {
                return FileFolder.AppInfo.AppDirectory + @"\Intem\InTem.txt";
            }
        }

        public static string Line4PrintHeader
        {
            get
            {
                return "Mahang\tTenHang\tGia";
            }
        }

        /// <summary>
        /// Each row is rebuilt from Line4Print, so a Quanlity of 3 yields three identical rows.
        /// </summary>
        public string[] Line4Prints
        {
            get
            {
                List<string> mylist = new List<string>();
                for (int i = 0; i < Quanlity; i++)
                {
                    mylist.Add(this.Line4Print);
                }
                return mylist.ToArray();
            }
        }

        public string Line4Print
        {
            get
            {
                return string.Format("{0}\t{1}\t{2}", BarCode, MaterialName, SellPrice);
            }
        }
    }
}
