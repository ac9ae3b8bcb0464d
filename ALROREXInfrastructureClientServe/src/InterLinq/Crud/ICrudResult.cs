/*
 * Uniform read-only view of a success flag and an untyped result.
 */
namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.Crud
{
    public interface ICrudResult
    {
        bool Success { get; }
        object Result { get; }
    }
}
