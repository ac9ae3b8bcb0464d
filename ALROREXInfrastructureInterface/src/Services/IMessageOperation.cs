using System;

namespace ALROREX.Infrastructure.Interface.Services
{
    /// <summary>
    /// The <see cref="IMessageOperation"/> interface represents an individual
    /// message fired from a <see cref="IStatusBarService"/>.
    /// </summary>
    public interface IMessageOperation : IStatusBarOperation, IDisposable
    {

        /// <summary>
        /// Gets or sets the image associated with an operation
        /// </summary>
        object Image
        {
            // The type is left as object so the interface does not bind to any UI toolkit's image
            // type.
            get;
            set;
        }
        
    }
}
