using System;
using Microsoft.Practices.CompositeUI.Services;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;


namespace ALROREX.Infrastructure.Interface.Services 
{
    /// <summary>
    /// Disposing the context is meant to end the impersonation, just as Undo does.
    /// </summary>
    public interface IImpersonationContext : IDisposable
    {
        object State { get; set; }

        void Undo();
    }


    /// <summary>
    /// Provides user impersonation capabilities based on the current 
    /// identity that has been established in a prior authentication event.
    /// </summary>
    public interface IImpersonationService
    {
        IAuthenticationService AuthenticationService
        {
            get;
        }

        /// <summary>
        /// Impersonates the identity set up by AuthenticationService. Callers should dispose the
        /// returned context to get their own identity back.
        /// </summary>
        IImpersonationContext Impersonate();
    }
    
}
