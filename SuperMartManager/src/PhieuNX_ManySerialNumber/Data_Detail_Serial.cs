/*
 * Holds one material's name, code and four serial-number groups as plain public fields, with no
 * behaviour of its own.
 */
namespace SuperMartManager.PhieuNX_ManySerialNumber
{
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Controls;
    using Utilities.CommandBinding;
    using WelviNix;
    using WelviNix.Data;
    using VMUserControls;
    using Viewer;
    using DBMLHelper;

    public class Data_Detail_Serial
    {
        public string MaterialName;

        public string MaterialCode;

        public string SerialGrp1;
        public string SerialGrp2;
        public string SerialGrp3;
        public string SerialGrp4;

    }

}
