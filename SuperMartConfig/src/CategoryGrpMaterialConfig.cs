/*
 * Holds one serializable flag for the material-group category. It is exposed as a [DataMember]
 * property over a private field that starts as false.
 */
using WelviNix;
using System.Resources;
using System.Runtime.Serialization;
using System.Xml.Schema;

namespace SuperMartConfig
{
    [DataContract]
    public class CategoryGrpMaterialConfig
    {

        #region CheckShowTypeGoods
        bool checkShowTypeGoods;
        [DataMember]
        public bool CheckShowTypeGoods
        {
            set { checkShowTypeGoods = value; }
            get { return checkShowTypeGoods; }
        }
        #endregion CheckShowTypeGoods


    }
}
