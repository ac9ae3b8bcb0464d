namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBLGen
{
    /// <summary>
    /// The remote query handler of the LLBLGen service: queries and CRUD calls on LLBL entities.
    /// </summary>
    public interface ILLBLInterLinqQueryRemoteHandler : IInterLinqQueryRemoteHandler
    {
    }
}
