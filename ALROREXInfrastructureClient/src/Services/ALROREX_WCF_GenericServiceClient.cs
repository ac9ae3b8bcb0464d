/*
 * Request/reply WCF client built around a ChannelFactory for contract T. The constructor sets up
 * the address, binding, logging behavior and user name credentials, then creates the first proxy.
 * A faulted channel sets Faulted and raises OnChannelFault with this client. Unlike the duplex
 * client, LoginAddress and ServerIdentity are public, no operation timeout is set, and closing
 * shuts down the whole factory.
 */
using System;
using System.ServiceModel;
using System.Windows;
using ALROREX.Infrastructure.Interface.Log;
using System.Security.Cryptography.X509Certificates;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// Summary description for ALROREX_WCF_GenericServiceClient
    /// </summary>
    public class ALROREX_WCF_GenericServiceClient<T> : IFES_WCF_GenericServiceClient<T>
    {
        private string Username;
        private string Password;

        /// <summary>
        /// Login Server组件地址
        /// </summary>
        public EndpointAddress LoginAddress;
        /// <summary>
        /// 服务器用于验证WCF Client的数字签名的Identity
        /// </summary>
        public EndpointIdentity ServerIdentity;
        /// <summary>
        /// 网络传输协议绑定方式
        /// </summary>
        private ALROREX_WCF_Client_Binding LoginBinding;
        /// <summary>
        /// TCP通道工厂
        /// </summary>
        private ChannelFactory<T> LoginChannelFactory = null;

        public event Action<IFES_WCF_GenericServiceClient<T>> OnChannelFault;

        private bool _Faulted;
        public bool Faulted { get { return _Faulted; } }
        private T _Proxy;
        public T Proxy { get { return _Proxy; } }

        public System.ServiceModel.Channels.IChannel ServiceProxyChannel
        {
            get
            {
                if (Proxy == null) return null;
                return Proxy as System.ServiceModel.Channels.IChannel;
            }
        }
        /// <summary>
        /// ALROREX_WCF_GenericServiceClient
        /// 加载时需要连接验证服务器，连接WCF服务器
        /// </summary>
        /// <param name="_LoginAddress"></param>
        public ALROREX_WCF_GenericServiceClient(string _LoginAddress)
            : this(ALROREX_WCF_Common_Client.Username, ALROREX_WCF_Common_Client.Password, _LoginAddress, ALROREX_WCF_Common_Client.ALROREX_ServerIdentity)
        {
        }
        public ALROREX_WCF_GenericServiceClient(string _Username, string _Password, string _LoginAddress, string _ServerIdentity)
        {
            Username = _Username;
            Password = _Password;
            ServerIdentity = EndpointIdentity.CreateDnsIdentity(_ServerIdentity);

            LoginAddress = new EndpointAddress(new Uri(_LoginAddress), ServerIdentity);
            LoginBinding = ALROREX_WCF_Client_Binding.New();

            // Created without a callback context, so this client is for contracts that need no
            // server callbacks.
            LoginChannelFactory = new ChannelFactory<T>(LoginBinding, LoginAddress);
            // Adds the logging inspector to every channel this factory creates.
            LoginChannelFactory.Endpoint.Behaviors.Add(new ALROREXEndpointBehavior());
            LoginChannelFactory.Credentials.UserName.UserName = Username;
            LoginChannelFactory.Credentials.UserName.Password = Password;

            CreateNewChannel();
        }

        public void CreateNewChannel()
        {
            _Faulted = false;
            _Proxy = LoginChannelFactory.CreateChannel();
            // Hooks the fault handler to this proxy's channel; each new proxy gets its own
            // subscription.
            ServiceProxyChannel.Faulted += new EventHandler(ChannelFactory_Faulted);
        }

        public void CloseCurrentChannel()
        {
            // Closes the factory itself, and with it the channels it created. A closed factory
            // cannot create more channels, so CreateNewChannel cannot be used on this instance
            // after this call.
            LoginChannelFactory.Close();
            _Faulted = false;
            _Proxy = default(T);
        }

        protected virtual void ChannelFactory_Faulted(object sender, EventArgs e)
        {
            // Subscribers receive this client, so they can check Faulted or act on it.
            _Faulted = true;
            if (OnChannelFault != null) OnChannelFault(this);
        }

    }
}
