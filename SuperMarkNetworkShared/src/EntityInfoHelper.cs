/*
 * Holds one lazily created EntityInfoHelper, shared through a static property that callers can
 * also overwrite with another instance or null.
 */
namespace SuperMarkNetworkShared
{
    public class EntityInfoHelper
    {
        static EntityInfoHelper _Instance;
        public static EntityInfoHelper Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new EntityInfoHelper();

                return _Instance;
            }
            set
            {
                _Instance = value;
            }
        }
    }
}
