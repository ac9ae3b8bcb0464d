// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.

namespace Microsoft.Practices.CompositeUI.Services
{
    /// <summary>
    /// The service that authenticates the user (no member is called by this project).
    /// </summary>
    public interface IAuthenticationService
    {
    }
}
