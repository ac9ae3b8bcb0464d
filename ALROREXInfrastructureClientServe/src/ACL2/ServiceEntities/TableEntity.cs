/*
 * Describes one table as a serializable data contract: its id, name, domain id, fields and
 * allow/deny table entries. The serializer reads and writes the DataMember properties, and each
 * one passes straight through to a private backing field with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities
{
    [DataContract]
    public class TableEntity
    {
        [DataMember]
        public Int32 TableId
        {
            get { return tableId; }
            set { tableId = value; }
        }

        private Int32 tableId;

        [DataMember]
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }

        private string tableName;

        [DataMember]
        public Int32 DomainId
        {
            get { return domainId; }
            set { domainId = value; }
        }

        private Int32 domainId;

        /// <summary>
        /// No default array is created, so Fields stays null until it is assigned, and the setter
        /// keeps the given array reference as it is.
        /// </summary>
        [DataMember]
        public FieldEntity[] Fields
        {
            get { return fields; }
            set { fields = value; }
        }
        private FieldEntity[] fields;

        /// <summary>
        /// Like Fields, this stays null unless it is set.
        /// </summary>
        [DataMember]
        public AllowDenyTableEntity[] AllowDenyTables
        {
            get { return allowDenyTables; }
            set { allowDenyTables = value; }
        }
        private AllowDenyTableEntity[] allowDenyTables;
    }
}
