/*
 * Defines a license record of user name, serial key, CPU and disk identifiers and a validity date
 * range, marked as a data contract so it can be written and read by the data contract serializer.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

using Utilities.SysInfo;

namespace GenSerialKey {
    [DataContract]
    public class Serial {
        private string mUserName, mSerialKey;
        private string mCPUKey, mHDDKey;
        private DateTime mFromDate, mToDate;
        #region Getter & Setter
        /// <summary>
        /// Only the properties carry DataMember, so the serialized form uses these names, not the
        /// m-prefixed fields.
        /// </summary>
        [DataMember]
        public string UserName {
            get { return mUserName; }
            set { mUserName = value; }
        }
        [DataMember]
        public string SerialKey {
            get { return mSerialKey; }
            set { mSerialKey = value; }
        }
        [DataMember]
        public string CPUKey {
            get { return mCPUKey; }
            set { mCPUKey = value; }
        }
        [DataMember]
        public string HDDKey {
            get { return mHDDKey; }
            set { mHDDKey = value; }
        }
        [DataMember]
        public DateTime FromDate {
            get { return mFromDate; }
            set { mFromDate = value; }
        }
        [DataMember]
        public DateTime ToDate {
            get { return mToDate; }
            set { mToDate = value; }
        }
        #endregion
        // dummy info
        internal Serial() {
            // DataContractSerializer skips constructors when reading, so these defaults apply only
            // to records created in code.
            HDDKey = HDDInfo.HDDNumID;
            CPUKey = CPUInfo.CPUNumID;
            // .Date drops the time part, so the range both starts and ends at midnight today until
            // a caller changes it.
            FromDate = DateTime.Now.Date;
            ToDate = DateTime.Now.Date;
            UserName = "UserName";
        }
    }
}
