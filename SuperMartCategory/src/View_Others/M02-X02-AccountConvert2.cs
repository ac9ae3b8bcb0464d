/*
 * Two plain data holders: AccountConvert2Show carries one account record (an id, an STT text, two
 * account codes, a name, an integer type and a note), and AccountType pairs an integer id with a
 * name; every property only reads or writes its own backing field, with no checks.
 */
using Microsoft.Win32;
using Xceed.Wpf.Controls;

using Shared;
using Utilities;

using WelviNix;
using ThreadHelper;
using Viewer;

namespace SuperMartCategory.View_Others
{
    public class AccountConvert2Show
    {
        long id;
        public long Id
        {
            get => id;
            set => id = value;
        }

        string stt;
        public string STT 
        { 
            get => stt;
            set => stt = value;
        }

        string accountCode1;
        public string AccountCode1 
        { 
            get => accountCode1;
            set =>  accountCode1 = value; 
        }

        string accountCode2;
        public string AccountCode2 
        { 
            get => accountCode2; 
            set => accountCode2 = value; 
        }

        string accountName;
        public string AccountName 
        { 
            get => accountName;
            set => accountName = value; 
        }

        /// <summary>
        /// Stored as a plain int, not as the AccountType class below, and no range is enforced.
        /// </summary>
        int accountType;
        public int AccountType 
        {
            get => accountType;
            set => accountType = value; 
        }

        string note;
        public string Note 
        {
            get => note; 
            set => note = value; 
        }

        /// <summary>
        /// Leaves the strings null and the numbers zero until they are set.
        /// </summary>
        public AccountConvert2Show()
        { }
    }

    public class AccountType
    {
        int id;
        public int Id 
        { 
            get => id;
            set => id = value;
        }

        string name;
        public string Name
        { 
            get => name;
            set => name = value; 
        }

        /// <summary>
        /// Id starts at zero and Name at null.
        /// </summary>
        public AccountType()
        { }
    }
}
