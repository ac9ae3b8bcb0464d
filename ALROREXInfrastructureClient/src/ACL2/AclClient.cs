/*
 * Gives client code access to the server's access-control data through the single shared Instance.
 * Domain descriptors are downloaded once per descriptor type and cached. The ACL and DACL queries
 * resolve that descriptor first to get the domain ID they send to the proxy. Admin requests are
 * written as lambdas over IAdminsRequest, converted to a serializable expression, evaluated by the
 * service, and post-processed back into the caller's result type.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.ACL2.AdminRequestHandler;
using ALROREX.Infrastructure.ClientServerLib.ACL2.Register;
using ALROREX.Infrastructure.ClientServerLib.ACL2.ServiceEntities;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX.Expressions.Helpers;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.LLBL;

namespace ALROREX.Infrastructure.Client.ACL2
{
    /// <summary>
    /// The constructor is private, so callers go through Instance and share one domain-info cache.
    /// </summary>
    public sealed class AclClient
    {
        private AclClient()
        {
        }

        private ClientServer.IFES_WCF_SystemServices Proxy
        {
            get { return IC_ModuleController.Proxy; }
        }

        private readonly Dictionary<System.Type, AclDomainInfo> hashDownloadedDomainInfo =
            new Dictionary<System.Type, AclDomainInfo>();

        public TAclDomainInfo GetDomainInfo<TAclDomainInfo>() where TAclDomainInfo : AclDomainInfo, new()
        {
            // The server call sits inside the lock, so two threads asking for the same uncached
            // type cannot both download it and collide on Add. The cost is that every other lookup
            // waits for that round trip.
            lock (hashDownloadedDomainInfo)
            {
                var tDomainInfo = typeof (TAclDomainInfo);
                AclDomainInfo aclDomainInfo;
                if (hashDownloadedDomainInfo.TryGetValue(tDomainInfo, out aclDomainInfo))
                    return (TAclDomainInfo) aclDomainInfo;

                var attr =
                    (AclDomainAttribute)
                    tDomainInfo.GetCustomAttributes(typeof (AclDomainAttribute), true).FirstOrDefault();
                // The server is queried by AclDomainAttribute.Name when the attribute is present,
                // inherited ones included, and otherwise by the bare type name. For example, a
                // descriptor class FooDomain without the attribute is requested as "FooDomain".
                string name = (attr != null) ? attr.Name : tDomainInfo.Name;


                var aclSerializableDomainInfo = Proxy.ALROREX_ACL_GetDomainInfo(name);
                TAclDomainInfo newAclDomainInfo = aclSerializableDomainInfo.ToAclDomainInfo<TAclDomainInfo>();
                // Nothing in this class removes entries, so later calls return this same object.
                hashDownloadedDomainInfo.Add(tDomainInfo, newAclDomainInfo);

                return newAclDomainInfo;
            }
        }

        #region 直接访问ACL接口

        public AclExportedInfo GetAclInfo<TAclDomainInfo>()
            where TAclDomainInfo : AclDomainInfo, new()
        {
            var domainInfo = GetDomainInfo<TAclDomainInfo>();

            return Proxy.ALROREX_ACL_GetAclInfo(domainInfo.DomainId);
        }

        public DAclExportedInfo GetDAclInfo<TAclDomainInfo>()
            where TAclDomainInfo : AclDomainInfo, new()
        {
            var domainInfo = GetDomainInfo<TAclDomainInfo>();

            return Proxy.ALROREX_DACL_GetDAclInfo(domainInfo.DomainId);
        }

        #endregion

        #region ACL InterLinq 服务

        public TResult ALROREX_ACL_AdminsRequest<TResult>(Expression<System.Func<IAdminsRequest, TResult>> expression)
        {
            Debug.Assert(expression.Parameters.Count == 1);
            // The single lambda parameter is bound to the IAdminsRequest interface with no CRUD
            // handler. The converted expression therefore refers only to that interface when it is
            // sent to the service.
            var visitor = new ALROREXExpressionConverter(expression.Body,
                                                     expression.Parameters[0],
                                                     (ILLBLCrudHandler)null,
                                                     typeof (IAdminsRequest));

            var serializableExpression = visitor.Visit() as SerializableExpression;

            object result = Proxy.ALROREX_ACL_AdminsRequest(serializableExpression);
            return InterLinqQueryPostProcessing.PostClientReceiving<TResult>(result);
        }

        #endregion

        public static readonly AclClient Instance = new AclClient();
    }
}
