/*
 * Declares a priority scale and a status bar contract with three separate message channels and one
 * progress channel. Each channel has its own change event and a pair of Begin methods, with and
 * without a priority, that return an operation handle; that handle is later passed back to
 * EndOperation.
 */
using System;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// Used to indicate the priority of a status bar event.
    /// </summary>
    public enum StatusPriority
    {
        /// <summary>
        /// Members take the default values 0 to 5 in declaration order, so Verbose is 0 and
        /// Exception is 5; reordering them changes those numbers.
        /// </summary>
        Verbose,
        Information,
        Warning,
        Error,
        Critical,
        Exception,
    }

    /// <summary>
    /// A toolstrip-specific extension of IStatusBarService.  
    /// </summary>
    public interface IStatusBarService
    {
        event EventHandler<MessageEventArgs> MessageChanged;
        event EventHandler<MessageEventArgs> SecondaryMessageChanged;
        event EventHandler<MessageEventArgs> TernaryMessageChanged;

        event EventHandler<ProgressEventArgs> ProgressChanged;
        IFESPanel LeftPanel { get; set; }
        IFESPanel RightPanel { get; set; }
        IMessageOperation BeginMessageOperation();
        IMessageOperation BeginMessageOperation(StatusPriority priority);
        IMessageOperation BeginSecondaryMessageOperation();
        IMessageOperation BeginSecondaryMessageOperation(StatusPriority priority);
        IMessageOperation BeginTernaryMessageOperation();
        IMessageOperation BeginTernaryMessageOperation(StatusPriority priority);
        IProgressOperation BeginProgressOperation();
        IProgressOperation BeginProgressOperation(StatusPriority priority);
        /// <summary>
        /// Accepts any IStatusBarOperation, which includes the IMessageOperation handles returned
        /// by the message Begin methods.
        /// </summary>
        void EndOperation(IStatusBarOperation operation);
    }
}
