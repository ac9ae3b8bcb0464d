/*
 * Duplex WCF client that owns one DuplexChannelFactory and the current channel proxy it produced,
 * with a callback InstanceContext for calls coming back from the server. The constructor sets up
 * the address, binding, logging behavior and user name credentials, then opens the first channel
 * through CreateNewChannel. When the channel faults, the Faulted flag is set and OnChannelFault
 * passes this client to subscribers. CloseCurrentChannel shuts down the proxy and clears it, and
 * CreateNewChannel makes a replacement from the same factory. Short constructor overloads take the
 * credentials and server identity from ALROREX_WCF_Common_Client.
 */
using System;
using System.ServiceModel;
using System.Windows;
using ALROREX.Infrastructure.Interface.Log;
using System.Security.Cryptography.X509Certificates;

namespace ALROREX.Infrastructure.Client.Services
{
    /// <summary>
    /// Summary description for ALROREX_WCF_GenericDuplexServiceClient
    /// </summary>
    public class ALROREX_WCF_GenericDuplexServiceClient<T> : IFES_WCF_GenericServiceClient<T>
    {
        private string Username;
        private string Password;
        /// <summary>
        /// Login Server组件地址
        /// </summary>
        private EndpointAddress LoginAddress;
        /// <summary>
        /// 服务器用于验证WCF Client的数字签名的Identity
        /// </summary>
        private EndpointIdentity ServerIdentity;
        /// <summary>
        /// 网络传输协议绑定方式
        /// </summary>
        private ALROREX_WCF_Client_Binding LoginBinding;
        /// <summary>
        /// TCP通道工厂
        /// </summary>
        private DuplexChannelFactory<T> LoginChannelFactory = null;
        /// <summary>
        /// Callback context given to the duplex factory; calls the server makes back to the client
        /// are delivered to its object.
        /// </summary>
        private InstanceContext CalbackInstanceContext;

        public event Action<IFES_WCF_GenericServiceClient<T>> OnChannelFault;

        private bool _Faulted;
        public bool Faulted { get { return _Faulted; } }
        private T _Proxy;
        public T Proxy { get { return _Proxy; } }

        public System.ServiceModel.Channels.IChannel ServiceProxyChannel 
        { 
            get
            {
                // Null after CloseCurrentChannel, until CreateNewChannel runs again.
                if (Proxy == null) return null;
                return Proxy as System.ServiceModel.Channels.IChannel;
            }
        }

        /// <summary>
        /// ALROREX_WCF_GenericDuplexServiceClient
        /// 加载时需要连接验证服务器，连接WCF服务器
        /// </summary>
        /// <param name="_CalbackInstanceContext"></param>
        /// <param name="_LoginAddress"></param>
        public ALROREX_WCF_GenericDuplexServiceClient(System.ServiceModel.InstanceContext _CalbackInstanceContext, string _LoginAddress)
            : this(_CalbackInstanceContext,ALROREX_WCF_Common_Client.Username, ALROREX_WCF_Common_Client.Password, _LoginAddress, ALROREX_WCF_Common_Client.ALROREX_ServerIdentity)
        {
        }
        public ALROREX_WCF_GenericDuplexServiceClient(System.ServiceModel.InstanceContext _CalbackInstanceContext, string _Username, string _Password, string _LoginAddress, string _ServerIdentity)
        {
            Username = _Username;
            Password = _Password;
            CalbackInstanceContext = _CalbackInstanceContext;

            ServerIdentity = EndpointIdentity.CreateDnsIdentity(_ServerIdentity);
            
            // The DNS identity from _ServerIdentity is attached to the address, so the server's
            // credential is checked against that name.
            LoginAddress = new EndpointAddress(new Uri(_LoginAddress), ServerIdentity);
            LoginBinding = ALROREX_WCF_Client_Binding.New();

            LoginChannelFactory = new DuplexChannelFactory<T>(_CalbackInstanceContext,LoginBinding, LoginAddress);
            // Every channel created by this factory gets the logging inspector through this
            // behavior.
            LoginChannelFactory.Endpoint.Behaviors.Add(new ALROREXEndpointBehavior());
            LoginChannelFactory.Credentials.UserName.UserName = Username;
            LoginChannelFactory.Credentials.UserName.Password = Password;
     
            // The constructor ends with a live proxy, so Proxy and ServiceProxyChannel are set as
            // soon as construction succeeds.
            CreateNewChannel();
        }

        public void CreateNewChannel()
        {
            _Faulted = false;
            // Each call makes a new proxy with Faulted reset, a timeout from
            // ALROREX_WCF_Common_Client.OperationTimeout and its own Faulted handler.
            _Proxy = LoginChannelFactory.CreateChannel();
            ((IContextChannel)Proxy).OperationTimeout = ALROREX_WCF_Common_Client.OperationTimeout;
            ServiceProxyChannel.Faulted += new EventHandler(ChannelFactory_Faulted);
        }
        public void CloseCurrentChannel()
        {
            // Expects a current proxy: if CloseCurrentChannel is called again without
            // CreateNewChannel, ServiceProxyChannel is null. Only an Opened channel is closed; in
            // any other state it is just dropped.
            if (ServiceProxyChannel.State == CommunicationState.Opened)
            {
                try
                {
                    ServiceProxyChannel.Close();
                }
                catch (System.Exception)
                {
                    // If a graceful Close throws, Abort tears the channel down at once.
                    ServiceProxyChannel.Abort();
                }
            }
            _Faulted = false;
            _Proxy = default(T);
        }
        protected virtual void ChannelFactory_Faulted(object sender, EventArgs e)
        {
            _Faulted = true;
            // Subscribers get this client itself, so they can read Faulted or replace the channel.
            if (OnChannelFault != null) OnChannelFault(this);
        }

    }
}
