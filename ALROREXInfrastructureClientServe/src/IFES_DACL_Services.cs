using System.ServiceModel;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;

namespace ALROREX.Infrastructure.ClientServerLib
{
    /// <summary>
    /// Domain info is fetched by id only here. The ACL contract also offers a by-name lookup.
    /// </summary>
    [ServiceContract]
    public interface IFES_DACL_Services
    {
        /// <summary>
        /// Gets the specified domain by id, if it exists. This method is exposed trough the DACL web service.
        /// </summary>
        /// <param name="nDomainId">the id of the domain to get</param>
        /// <returns>a <see cref="DAclExportedInfo"/> of the specified domain, null otherwise.</returns>
        [OperationContract]
        DAclExportedInfo ALROREX_DACL_GetDAclInfo(int nDomainId);

        /// <summary>
        /// Determines whether this user can manage the DACL module.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool ALROREX_DACL_CanManageDACL();

    }
}
