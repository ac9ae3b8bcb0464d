/*
 * Pairs each Enum_SearchString mode with a display description, building the set once in a shared
 * static list on first read of Intances.
 */
using System.Collections.Generic;
using System.Linq;

namespace SuperMartConfig
{
    public class Enum_SearchString_Info
    {
        static List<Enum_SearchString_Info> _Intances;
        public Enum_SearchString SearchString { get; set; }
        public string Description { get; set; }
        public static Enum_SearchString_Info[] Intances
        {
            get
            {
                // The list is built only on first access; later reads reuse it.
                if (_Intances == null)
                {
                    _Intances = new List<Enum_SearchString_Info>();
                    // Insertion order (StartWith, Contain, EndWith) is the order of the returned
                    // array.
                    _Intances.Add(new Enum_SearchString_Info() { SearchString = Enum_SearchString.StartWith, Description = "Tìm bắt đầu" });
                    _Intances.Add(new Enum_SearchString_Info() { SearchString = Enum_SearchString.Contain, Description = "Tìm chứa trong" });
                    _Intances.Add(new Enum_SearchString_Info() { SearchString = Enum_SearchString.EndWith, Description = "Tìm kết thúc" });
                }
                // ToArray gives each caller a new array, so reordering it leaves the cache intact,
                // though the elements are the shared objects.
                return _Intances.ToArray();
            }
        }
    }
}
