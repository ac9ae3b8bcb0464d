/*
 * Reuses the interface-layer WorkspaceNames class under this module's namespace, adding no
 * members.
 */
namespace ALROREX.Infrastructure.Module.Constants
{
    public class WorkspaceNames :ALROREX.Infrastructure.Interface.Constants.WorkspaceNames
    {
    }
}
