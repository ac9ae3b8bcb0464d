/*
 * Status reporting split into an information message and an error message.
 */
namespace ALROREX.Infrastructure.Module.Interfaces
{
    public interface IShowInfo
    {
        void ShowInfoStatus(string message);

        void ShowErrorStatus(string message);
    }
}
