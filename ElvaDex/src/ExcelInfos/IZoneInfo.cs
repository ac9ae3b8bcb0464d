/*
 * A zone groups a fixed part, a repeat part, a dictionary of named parameters and an action part.
 */
using System.Collections.Generic;

namespace ElvaDex.ExcelInfos
{
    public interface IZoneInfo
    {
        IPartInfo FixedPart
        { get; }

        IPartInfo RepeatPart
        { get; }

        Dictionary<string, object> Parameters
        { get; }

        IActionPartInfo ActionPart
        { get; }
    }
}
