using System.ServiceModel;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;


namespace ALROREX.Infrastructure.ClientServerLib
{
    [ServiceContract]
    public interface IFES_ACL_Services
    {
        /// <summary>
        /// Gets the specified domain by name, if it exists. This method is exposed trough the ACL web service.
        /// </summary>
        /// <param name="sDomainName">the nae of domain to get</param>
        /// <returns>a <see cref="AclSerializableDomainInfo"/> of the specified domain, null otherwise.</returns>
        [OperationContract]
        AclSerializableDomainInfo ALROREX_ACL_GetDomainInfo(string sDomainName);
        /// <summary>
        /// Gets the specified domain by id, if it exists. This method is exposed trough the ACL web service.
        /// </summary>
        /// <param name="nDomainId">the id of the domain to get</param>
        /// <returns>a <see cref="ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities.AclExportedInfo"/> of the specified domain, null otherwise.</returns>
        [OperationContract]
        AclExportedInfo ALROREX_ACL_GetAclInfo(int nDomainId);

        /// <summary>
        /// Get the entity of the current user.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        UserEntity ALROREX_ACL_GetCurrentUserEntity();
        /// <summary>
        /// handles the administrative requests
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [OperationContract]
        [NetDataContractFormat(AllowedAssemblyOf = typeof(SerializableExpression))]
        object ALROREX_ACL_AdminsRequest(SerializableExpression request);
        /// <summary>
        /// Determines whether this user can manage the ACL module.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool ALROREX_ACL_CanManageACL();
        /// <summary>
        /// Changes the password for this user.
        /// </summary>
        /// <param name="sOldPass">The old pass.</param>
        /// <param name="sNewPass">The new pass.</param>
        /// <returns></returns>
        [OperationContract]
        bool ALROREX_ACL_ChangePassword(string sOldPass, string sNewPass);

    }
}
