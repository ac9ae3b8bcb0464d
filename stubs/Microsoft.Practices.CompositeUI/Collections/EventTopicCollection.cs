// Stand-in for the Composite UI Application Block by Microsoft patterns & practices, which no package registry here serves: only what this project calls.
using System.Collections.Generic;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Microsoft.Practices.CompositeUI.Collections
{
    /// <summary>
    /// Event topics by name; asking for a name that has none yet creates it.
    /// </summary>
    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> topics = new Dictionary<string, EventTopic>();

        internal EventTopicCollection()
        {
        }

        public EventTopic this[string topicName]
        {
            get
            {
                lock (topics)
                {
                    EventTopic topic;
                    if (!topics.TryGetValue(topicName, out topic))
                    {
                        topic = new EventTopic(topicName);
                        topics.Add(topicName, topic);
                    }
                    return topic;
                }
            }
        }
    }
}
