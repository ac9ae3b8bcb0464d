/*
 * Groups the on/off options for the material category into one data contract. Each option is a
 * private bool field behind a [DataMember] property, so DataContractSerializer stores and restores
 * the properties by name while the fields themselves are not serialized. The setters only assign,
 * with no validation and no change notification, so a screen bound to these properties does not
 * see later changes made in code. Every option is false on a new instance.
 */
using System.Runtime.Serialization;
namespace SuperMartConfig
{
    [DataContract]
    public class CategoryMaterialConfig
    {
        #region CheckBarcode13
        /// <summary>
        /// False by default. When serialized data lacks this member, the barcode check stays off
        /// after reading.
        /// </summary>
        bool checkBarcode13;
        [DataMember]
        public bool CheckBarcode13
        {
            set { checkBarcode13 = value; }
            get { return checkBarcode13; }
        }
        #endregion CheckBarcode13

        #region ShowButtonSetMaterial2Shelf
        /// <summary>
        /// The button flag and the context-menu flag below are separate members, so one can be on
        /// while the other is off.
        /// </summary>
        bool showButtonSetMaterial2Shelf;
        [DataMember]
        public bool ShowButtonSetMaterial2Shelf
        {
            set { showButtonSetMaterial2Shelf = value; }
            get { return showButtonSetMaterial2Shelf; }
        }
        #endregion ShowButtonSetMaterial2Shelf

        #region ShowContextMenuSetMaterial2Shelf
        bool showContextMenuSetMaterial2Shelf;
        [DataMember]
        public bool ShowContextMenuSetMaterial2Shelf
        {
            set { showContextMenuSetMaterial2Shelf = value; }
            get { return showContextMenuSetMaterial2Shelf; }
        }
        #endregion ShowContextMenuSetMaterial2Shelf

        #region IsDisplayShelfNameOfItemOnList
        /// <summary>
        /// The four ...OnList flags are independent of the three ...OnDetail flags: setting a list
        /// flag leaves its detail counterpart unchanged.
        /// </summary>
        bool isDisplayShelfNameOfItemOnList;
        [DataMember]
        public bool IsDisplayShelfNameOfItemOnList
        {
            set { isDisplayShelfNameOfItemOnList = value; }
            get { return isDisplayShelfNameOfItemOnList; }
        }
        #endregion IsDisplayShelfNameOfItemOnList

        #region IsDisplayRecipeOfItemOnList
        bool isDisplayRecipeOfItemOnList;
        [DataMember]
        public bool IsDisplayRecipeOfItemOnList
        {
            set { isDisplayRecipeOfItemOnList = value; }
            get { return isDisplayRecipeOfItemOnList; }
        }
        #endregion IsDisplayRecipeOfItemOnList

        #region IsDisplaySupplierCodeOfItemOnList
        bool isDisplaySupplierCodeOfItemOnList;
        [DataMember]
        public bool IsDisplaySupplierCodeOfItemOnList
        {
            set { isDisplaySupplierCodeOfItemOnList = value; }
            get { return isDisplaySupplierCodeOfItemOnList; }
        }
        #endregion IsDisplaySupplierCodeOfItemOnList

        #region IsDisplaySupplierNameOfItemOnList
        bool isDisplaySupplierNameOfItemOnList;
        [DataMember]
        public bool IsDisplaySupplierNameOfItemOnList
        {
            set { isDisplaySupplierNameOfItemOnList = value; }
            get { return isDisplaySupplierNameOfItemOnList; }
        }
        #endregion IsDisplaySupplierNameOfItemOnList

        #region IsDisplayRecipeOfItemOnDetail
        /// <summary>
        /// The detail flags follow the same pattern as the list flags, with a private field that
        /// starts false and a serialized property.
        /// </summary>
        bool isDisplayRecipeOfItemOnDetail;
        [DataMember]
        public bool IsDisplayRecipeOfItemOnDetail
        {
            set { isDisplayRecipeOfItemOnDetail = value; }
            get { return isDisplayRecipeOfItemOnDetail; }
        }
        #endregion IsDisplayRecipeOfItemOnDetail

        #region IsDisplaySupplierCodeOfItemOnDetail
        bool isDisplaySupplierCodeOfItemOnDetail;
        [DataMember]
        public bool IsDisplaySupplierCodeOfItemOnDetail
        {
            set { isDisplaySupplierCodeOfItemOnDetail = value; }
            get { return isDisplaySupplierCodeOfItemOnDetail; }
        }
        #endregion IsDisplaySupplierCodeOfItemOnDetail

        #region IsDisplaySupplierNameOfItemOnDetail
        bool isDisplaySupplierNameOfItemOnDetail;
        [DataMember]
        public bool IsDisplaySupplierNameOfItemOnDetail
        {
            set { isDisplaySupplierNameOfItemOnDetail = value; }
            get { return isDisplaySupplierNameOfItemOnDetail; }
        }
        #endregion IsDisplaySupplierNameOfItemOnDetail

        #region ShowAddMaterialImage
        bool showAddMaterialImage;
        [DataMember]
        public bool ShowAddMaterialImage
        {
            set { showAddMaterialImage = value; }
            get { return showAddMaterialImage; }
        }
        #endregion ShowAddMaterialImage

        /// <summary>
        /// DataContractSerializer creates instances without running constructors or field
        /// initializers. Anything put here would therefore not apply to deserialized objects, whose
        /// missing members stay false.
        /// </summary>
        public CategoryMaterialConfig()
        {
        }


    }
}
