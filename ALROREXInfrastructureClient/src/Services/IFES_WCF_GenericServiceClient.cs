/*
 * Describes a wrapper around a WCF proxy of type T that exposes the proxy and its channel, reports
 * faults by flag and event, and recreates or closes the channel.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ALROREX.Infrastructure.ClientServer;
using ALROREX.Infrastructure.Interface;

namespace ALROREX.Infrastructure.Client.Services
{
    public interface IFES_WCF_GenericServiceClient<T>
    {
        T Proxy { get;}
        IChannel ServiceProxyChannel { get; }

        bool Faulted { get; }
        event Action<IFES_WCF_GenericServiceClient<T>> OnChannelFault;
        void CreateNewChannel();
        void CloseCurrentChannel();
    }
}
