/*
 * Holds four connection settings and raises a change notification for each one only when its value
 * actually changes. It turns them into an OLE DB connection string and supplies an OleDbConnection
 * for the inherited connection test to open.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration {
    [Serializable]
    public class MySQLDBConfiguration : DBConfiguration {
        public MySQLDBConfiguration()
            : base() {

        }

        private String serverName = null;
        [ApplySetting]
        public String ServerName {
            get { return serverName; }
            set {
                // String inequality compares by value, so assigning the same text again raises no
                // PropertyChanged; the other three setters follow the same pattern.
                if (serverName != value) {
                    serverName = value;
                    OnPropertyChanged("ServerName");
                }
            }
        }

        private String userName = null;
        [ApplySetting]
        public String UserName {
            get { return userName; }
            set {
                if (userName != value) {
                    userName = value;
                    OnPropertyChanged("UserName");
                }
            }
        }

        private String password = null;
        [ApplySetting]
        public String Password {
            get { return password; }
            set {
                if (password != value) {
                    password = value;
                    OnPropertyChanged("Password");
                }
            }
        }

        private String databaseName = null;
        [ApplySetting]
        public String DatabaseName {
            get { return databaseName; }
            set {
                if (databaseName != value) {
                    databaseName = value;
                    OnPropertyChanged("DatabaseName");
                }
            }
        }

        protected override DbConnection GetConnectionToTest(string connectionString) {
            return new OleDbConnection(connectionString);
        }

        public override string CreateConnectionString() {
            // Values are inserted as they are, and string.Format writes a null as empty text; for
            // example, ServerName "srv1" with DatabaseName null gives "Server=srv1; Data
            // Source=;".
            return string.Format("Provider=SQLOLEDB;Server={0}; Data Source={1};User Id={2}; Password={3};", 
                                    ServerName, 
                                    DatabaseName, 
                                    UserName, 
                                    Password);
        }
    }
}
