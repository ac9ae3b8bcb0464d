/*
 * Minimal factory contract: an implementer produces one item of type T on request.
 */
namespace ALROREX.Infrastructure.Module.Utilities.DatabaseConfiguration
{
    public interface IGenerateItem<T>
    {
        T GetItem();
    }
}
