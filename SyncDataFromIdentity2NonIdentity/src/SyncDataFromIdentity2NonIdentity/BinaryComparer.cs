/*
 * Orders two LINQ to SQL Binary values byte by byte. A null value sorts first, and a value that is
 * a prefix of another sorts before it. The sync helper calls Compare inside query expressions on
 * TimeStamp.
 */
using System;
using System.Linq;
using System.Data.Linq;
namespace SyncDataFromIdentity2NonIdentity
{
    static public class BinaryComparer
    {
        static public int Compare(this Binary b1, Binary b2)
        {
            if ((object)b1 == null) return (object)b2 == null ? 0 : -1;
            if ((object)b2 == null) return 1;
            var a1 = b1.ToArray();
            var a2 = b2.ToArray();
            int n = Math.Min(a1.Length, a2.Length);
            for (int i = 0; i < n; i++)
            {
                if (a1[i] != a2[i]) return a1[i].CompareTo(a2[i]);
            }
            // Bytes compare as unsigned, so 0x80 ranks above 0x7F. For {1,2} against {1,2,0}, the
            // loop finds no difference and this length check returns -1.
            return a1.Length.CompareTo(a2.Length);
        }
    }
}
