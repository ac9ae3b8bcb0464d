/*
 * Implemented by types that expose a ClientTransaction through a read-only Transaction property.
 */
using System.Linq.Expressions;
using ALROREX.Infrastructure.ClientServerLib.InterLinq;
using ALROREX.Infrastructure.ClientServerLib.InterLinq.Expressions;
using ALROREX.Infrastructure.ClientServer;

namespace ALROREX.Infrastructure.ClientServerLib.InterLinq.ALROREX
{
    public interface ISupportClientTransaction
    {
        ClientTransaction Transaction { get;}
    }
}
