namespace ALROREX.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Bases of the modules' name constants: each module's class of the same name derives from
    /// these and adds its own names.
    /// </summary>
    public class CommandNames
    {
    }

    public class CommandTexts
    {
    }

    public class EventTopicNames
    {
    }

    public class WorkspaceNames
    {
    }

    public class UIExtensionSiteNames
    {
    }
}
