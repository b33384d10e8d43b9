// Stand-in of Inventor's API (the host program is not rebuilt): the command manager, here only
// its private events, which one add-in posts for another (or for a rule) to read.
using System.Collections.Generic;

namespace Inventor
{
    /// <summary>A command's button in the ribbon; a command form disables it while it is open.</summary>
    public class ButtonDefinition
    {
        public bool Enabled { get; set; } = true;
    }

    public class CommandManager
    {
        private readonly Queue<KeyValuePair<PrivateEventTypeEnum, object>> privateEvents = new Queue<KeyValuePair<PrivateEventTypeEnum, object>>();
        public void PostPrivateEvent(PrivateEventTypeEnum EventType, object EventData) =>
            privateEvents.Enqueue(new KeyValuePair<PrivateEventTypeEnum, object>(EventType, EventData));
        /// <summary>Reads the oldest posted event without taking it from the queue; none gives (0, null).</summary>
        public void PeekPrivateEvent(out PrivateEventTypeEnum EventType, out object EventData)
        {
            var e = privateEvents.Count > 0 ? privateEvents.Peek() : default(KeyValuePair<PrivateEventTypeEnum, object>);
            EventType = e.Key;
            EventData = e.Value;
        }
    }
}
