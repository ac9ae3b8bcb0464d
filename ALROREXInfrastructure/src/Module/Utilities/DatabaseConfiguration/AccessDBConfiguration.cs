/*
 * Describes an Access database file as a DBConfiguration. FileName is its only setting and raises
 * change notification; it is placed into an ACE OLE DB connection string, which is tested through
 * an OleDbConnection.
 */
using System;
using System.Data.Common;
using System.Data.OleDb;
using ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration;

namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    [Serializable]
    public class AccessDBConfiguration : DBConfiguration
    {
        private string fileName;

        public AccessDBConfiguration()
        {
        }

        public AccessDBConfiguration(string fileName) :this()
        {
            FileName = fileName;
        }

        [ApplySetting]
        public string FileName
        {
            get { return fileName; }
            set
            {
                // Notifies only on a real change, so setting the same path again raises no event.
                if (fileName != value)
                {
                    fileName = value;
                    OnPropertyChanged("FileName");
                }
            }
        }

        public override string CreateConnectionString()
        {
            // The path is inserted as it stands.
            return string.Format("Provider=Microsoft.ACE.OLEDB.12.0; Data Source={0}", FileName);
        }

        protected override DbConnection GetConnectionToTest(string connectionString)
        {
            return new OleDbConnection(connectionString);
        }
    }
}
