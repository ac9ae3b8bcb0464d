/*
 * The constructor builds all four parts: a FixedPartInfo, a RepeatPartInfo, an empty parameter
 * dictionary and an ActionPartInfo. Callers can therefore add cells or parameters to a new zone at
 * once. Only subclasses can replace these parts.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public class ZoneInfo : IZoneInfo
    {
        public ZoneInfo()
        {
            FixedPart = new FixedPartInfo();
            RepeatPart= new RepeatPartInfo();
            Parameters = new Dictionary<string, object>();
            ActionPart = new ActionPartInfo();
        }
        public IPartInfo FixedPart
        {
            get;
            protected set;
        }

        public IPartInfo RepeatPart
        {
            get;
            protected set;
        }

        public Dictionary<string, object> Parameters
        {
            get;
            protected set;
        }

        public IActionPartInfo ActionPart
        {
            get;
            protected set;
        }
    }
}
