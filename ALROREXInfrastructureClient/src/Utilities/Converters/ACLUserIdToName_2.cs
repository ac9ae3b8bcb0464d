/*
 * Keeps a static user list shared across the application and resolves user IDs to user names for
 * data binding, and to descriptions for ACLUserIdToDescription_2. Users are merged in through the
 * Users setter and removed by ID with RemoveUserEntities; lookups read a copied array, and an
 * unknown ID yields null.
 */
using System.Linq;
using System.Windows.Data;
using System.Collections.Generic;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.Client.Utilities.Converters
{
    public class ACLUserIdToName_2 : IValueConverter
    {
        private static List<UserEntity> _Users = new List<UserEntity>();

        public static UserEntity[] Users
        {
            get
            {
                return _Users.ToArray();
            }
            set
            {
                if (value == null) return;

                // Set this simple version of overwrite check here instead, ACLDomainIdToName is used for certain in 
                // many view/display scenarios only.
                if (_Users == null || _Users.Count < value.Length)
                {
                    // Only an array longer than the cache is merged, so 3 cached users and a
                    // 3-user array leave the cache as it is.
                    AddUserEntities(value);
                }
            }
        }

        /// <summary>
        /// Removes the cached user for each given ID; unknown IDs are ignored.
        /// </summary>
        public static void RemoveUserEntities(params int[] userIds)
        {
            if (userIds == null) return;

            foreach (var i in userIds)
            {
                UserEntity user = _Users.FirstOrDefault(user1 => user1.UserId == i);

                if (user != null) _Users.Remove(user);
            }
        }

        private static void AddUserEntities(UserEntity[] domains)
        {
            if (domains == null) return;

            foreach (var d in domains)
            {
                if (_Users == null)
                    _Users = new List<UserEntity>();

                // A user whose ID is already cached is kept as is, so later entities with the same
                // ID are dropped.
                if (!_Users.Any(domain => domain.UserId == d.UserId))
                {
                    _Users.Add(d);
                }
            }
        }

        public static string UserIdToName(int nUserId)
        {
            if (Users == null) return null;

            return (from t in Users
                           where t.UserId == nUserId
                           select t.UserName).FirstOrDefault();
        }

        public static string UserIdToDescription(int nUserId)
        {
            if (Users == null) return null;

            return (from t in Users
                        where t.UserId == nUserId
                        select t.Description).FirstOrDefault();
        }

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || Users == null) return null;

            // value must be a boxed int or the cast throws.
            int nUserId = (int)value;
            return UserIdToName(nUserId);
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
