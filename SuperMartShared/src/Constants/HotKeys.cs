/*
 * Adds nothing to Shared.HotKey.HotKeys; it only makes the inherited members reachable from this
 * namespace.
 */
namespace SuperMartShared.Constants
{
    public class HotKeys:Shared.HotKey.HotKeys
    {
    }
}
