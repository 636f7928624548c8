/*
 * Builds an event log entry. Its public constructor raises the OnHappened event of the shared
 * Instance on a thread-pool task, so subscribers attach once to Instance and see every entry
 * created afterwards. NewInstance just forwards to that constructor.
 */
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace PacketParser.Assistance
{
    public class EventLogger
    {
        /// <summary>
        /// Used for Instance; it raises no event.
        /// </summary>
        protected EventLogger() { }
        public EventLogger(EventLoggerType eventLoggerType, string message, ReturnedState state = ReturnedState.Success, string title = "", string referencedId = "", string description = "", DateTime? date = null)
        {
            EventLoggerType = eventLoggerType;
            State = state;
            Message = message;
            Description = description;
            Title = title;
            // An empty referencedId keeps the default new GUID string, and a null date keeps the
            // creation time.
            if (string.IsNullOrEmpty(referencedId) == false)
            {
                ReferencedId = referencedId;
            }

            if (date != null)
            {
                Date = date.Value;
            }

            // The task is not awaited, so construction returns at once and handler failures do not
            // reach the caller; with several handlers, only the last one's task is returned.
            var t = Task.Run(() =>
            {
                return Instance.OnHappened?.Invoke(Sender, this);
            });
        }

        public static EventLogger Instance = new EventLogger();

        public static EventLogger NewInstance(EventLoggerType eventLoggerType, string message, ReturnedState state = ReturnedState.Success, string title = "", string referencedId = "", string description = "", DateTime? date = null)
        {
            return new EventLogger(eventLoggerType, message, state, title, referencedId, description, date);
        }

        public EventLoggerType EventLoggerType { get; set; }
        public ReturnedState State { get; set; }
        public string Title { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public string Message { get; set; }
        public string Description { get; set; }
        public string ReferencedId { get; set; } = Guid.NewGuid().ToString();
        public object Sender { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;


        public event Func<object?, EventLogger, Task>? OnHappened;

    }
}
