/*
 * Hub announcing Sanad changes by Guid, Document type and ENAction, passed directly with no sender
 * or args object.
 */
namespace PacketParser.Events
{
    using System;
    using PacketParser.Entities;

    public class SanadEventAggregator
    {
        /// <summary>
        /// True while at least one handler is attached; it reads the event's current delegate.
        /// </summary>
        public bool HasEventHandler => SanadChanged != null;
        public event Action<Guid, Document, ENAction>? SanadChanged;
        public void RaiseSanadChanged(Guid asGuid, Document asType, ENAction action)
        {
            // Raise the event in a thread-safe manner using the ?. operator.
            SanadChanged?.Invoke(asGuid, asType, action);
        }
    }
}
