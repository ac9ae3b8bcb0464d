/*
 * Lets any type expose a parameterless Focus call behind one contract.
 */
namespace Shared.Focus
{
    public interface IFocusAble
    {
         void Focus();
    }
}
