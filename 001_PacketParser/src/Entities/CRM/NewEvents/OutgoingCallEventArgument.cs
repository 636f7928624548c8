/*
 * Holds one outgoing-call record: the time, the CoNumber and line used, the dialed number, and a
 * duration in seconds that, unlike the incoming record, cannot be null. The constructor copies its
 * arguments unchanged, and the parameterless one leaves every field at its default.
 */
using System;

namespace PacketParser.Entities.CRM.NewEvents
{
    public class OutgoingCallEventArgument : Serializable<OutgoingCallEventArgument>
    {
        public Guid Guid { get; set; }


        public DateTime DateM { get; set; }
        public short CoNumber { get; set; }
        public short LineNumber { get; set; }
        public string Number { get; set; }
        public int DurationSeconds { get; set; }

        public OutgoingCallEventArgument() { }
        public OutgoingCallEventArgument(Guid eventGuid, DateTime dateM, short coNumber, short lineNumber, string number, int durationSeconds)
        {
            try
            {
                Guid = eventGuid;
                DateM = dateM;
                CoNumber = coNumber;
                LineNumber = lineNumber;
                Number = number;
                DurationSeconds = durationSeconds;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }
    }
}
