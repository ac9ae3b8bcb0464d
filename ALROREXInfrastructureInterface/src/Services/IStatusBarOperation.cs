using System;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// An interface for <see cref="IStatusBarService"/> operations.
    /// </summary>
    public interface IStatusBarOperation : IDisposable
    {
        /// <summary>
        /// Gets or sets the text associated with an operation
        /// </summary>
        string Text
        {
            // Setting this while the operation is active is expected to update what the status bar
            // shows.
            get;
            set;
        }

        /// <summary>
        /// Gets the priority of the operation.
        /// </summary>
        StatusPriority Priority
        {
            // Read-only because the priority is fixed when the operation is begun.
            get;
        }
    }
}
