/*
 * Re-exports the interface-layer event topic names under the client namespace, adding none.
 */
namespace ALROREX.Infrastructure.Client.Constants
{
    public class EventTopicNames : Interface.Constants.EventTopicNames
    {
    }
}
