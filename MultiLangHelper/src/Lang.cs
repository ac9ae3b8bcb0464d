/*
 * Loads language entries from a Langs.data file in the application directory through
 * XMLData<Lang>.GetAllEntities and caches them in a static array. From that array it builds a
 * dictionary keyed by each entry's Default text, so lookups can go from the Default string to its
 * English and Chinesse counterparts.
 */
using System.Collections.Generic;
using FileFolder;
using XMLDataSerializer;

namespace MultiLangHelper
{
    /// <summary>
    /// Values are aliases of one another: English and EN are both 0, and Default, IndoChina and vi
    /// are all 1.
    /// </summary>
    public enum eLang
    {
        ///<summary>
        ///English
        ///</summary>
        English = 0,
        EN = English,

        Default = 1,
        IndoChina = Default,
        vi = Default,
    }
    /// <summary>
    /// 名称	英文名	中文名
    /// </summary>
    public class Lang
    {
        private static string PathConfig
        {
            get
            {
                return AppInfo.AppDirectory + "Langs.data";
            }
        }

        public static Lang[] _Langs;
        public static Lang[] Langs
        {
            get
            {
                // The array reloads from disk whenever it is null or empty, so an empty data file
                // is read again on every access.
                if (_Langs == null || _Langs.Length == 0)
                {
                    _Langs = XMLData<Lang>.GetAllEntities(PathConfig);
                }
                return _Langs;
            }
        }
        private static Dictionary<string, Lang> _DicLangs = null;

        public static Dictionary<string, Lang> DicLangs
        {
            get
            {
                // The dictionary is rebuilt whenever it is null or empty, which repeats the file
                // read when there are no entries.
                if (_DicLangs == null || _DicLangs.Count == 0)
                {
                    _DicLangs = new Dictionary<string, Lang>();
                    if(Langs != null)
                    {
                        foreach (Lang lang in Langs)
                        {
                            // Dictionary.Add throws ArgumentException if two entries share the
                            // same Default text, and ArgumentNullException if an entry's Default
                            // is null.
                            _DicLangs.Add(lang.Default, lang);
                        }
                    }
                }
                return _DicLangs;
            }
        }
        public string Default
        {
            get;
            set;
        }

        public string English
        {
            get;
            set;
        }

        public string Chinesse
        {
            get;
            set;
        }
    }
}
