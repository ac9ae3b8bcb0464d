using System.Collections.Generic;
using System.ComponentModel;
using SuperMarkNetworkShared;

namespace SupermarkNetworkClient
{
    /// <summary>
    /// One kind of data the shop pulls from the server: GetDataCategoryEngine fetches the kinds
    /// whose IsGet is set, in the order of Categories (master data before the documents that point
    /// at it), and writes the outcome into Status for View_Categories.
    /// </summary>
    public class SupermartEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// One static list shared by every View_Categories and the engine, so an IsGet choice made
        /// in one view holds everywhere for the life of the process.
        /// </summary>
        public static List<SupermartEntity> Categories = new List<SupermartEntity>()
        {
            new SupermartEntity(Enum_EntityType.Unit),
            new SupermartEntity(Enum_EntityType.GrpMaterial),
            new SupermartEntity(Enum_EntityType.Material),
            new SupermartEntity(Enum_EntityType.Supplier),
            new SupermartEntity(Enum_EntityType.LoginUserList),
            new SupermartEntity(Enum_EntityType.Company),
            new SupermartEntity(Enum_EntityType.Stock),
            new SupermartEntity(Enum_EntityType.Branch),
            new SupermartEntity(Enum_EntityType.Counter),
            new SupermartEntity(Enum_EntityType.TradeGood),
            new SupermartEntity(Enum_EntityType.TypeGood),
            new SupermartEntity(Enum_EntityType.MaterialSupplier),
            new SupermartEntity(Enum_EntityType.MaterialCodeEquivalent),
            new SupermartEntity(Enum_EntityType.Promotion),
            new SupermartEntity(Enum_EntityType.PromotionDetail),
            new SupermartEntity(Enum_EntityType.DisCountOnItem),
            new SupermartEntity(Enum_EntityType.Voucher),
            new SupermartEntity(Enum_EntityType.IOStock),
            new SupermartEntity(Enum_EntityType.IODetail),
            new SupermartEntity(Enum_EntityType.Inventory),
            new SupermartEntity(Enum_EntityType.SupplierDebt),
            new SupermartEntity(Enum_EntityType.BeginAccount),
            new SupermartEntity(Enum_EntityType.ChangeStock),
            new SupermartEntity(Enum_EntityType.ChangeDetail),
            new SupermartEntity(Enum_EntityType.Build),
            new SupermartEntity(Enum_EntityType.BuildDetail),
        };

        public SupermartEntity(Enum_EntityType entityType)
        {
            EntityType = entityType;
        }

        public Enum_EntityType EntityType { get; private set; }

        /// <summary>
        /// Every kind is fetched until the user unticks it.
        /// </summary>
        bool _IsGet = true;
        public bool IsGet
        {
            get { return _IsGet; }
            set
            {
                // Equal values raise nothing, so repeated sets do not refresh the list view.
                if (_IsGet != value)
                {
                    _IsGet = value;
                    SendPropertyChanged("IsGet");
                }
            }
        }

        string _Status = string.Empty;
        public string Status
        {
            get { return _Status; }
            set
            {
                // Equal text raises nothing, so a pass that reports the same outcome again leaves
                // the row as it is.
                if (_Status != value)
                {
                    _Status = value;
                    SendPropertyChanged("Status");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
