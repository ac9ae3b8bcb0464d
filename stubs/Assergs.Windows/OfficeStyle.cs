// Stand-in for Assergs.Windows (ribbon and Office-style window library) by Assergs, which no package registry here serves: only what this project calls.
using System.Windows;

namespace Assergs.Windows
{
    /// <summary>The Office look as application resources; the stand-in holds no styles.</summary>
    public class OfficeStyle : ResourceDictionary
    {
    }
}
