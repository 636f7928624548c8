/*
 * Call-center event argument types that share a call id and the call center's address and port.
 * Two of them describe calls to place, outgoing or internal, each with a caller, a target, a
 * context and a priority. Three describe queue events: a caller joining a queue, abandoning it, or
 * being assigned to an agent.
 */
using System;

namespace PacketParser.EventArgs.Crm.CallCenter
{
    public class BaseCallEventArgs
    {
        public string Uuid { get; set; }
        public string CallCenterIp { get; set; }
        public int CallCenterPort { get; set; } = 0;

    }
    public class MakeOutGoingCallEventArgs : BaseCallEventArgs
    {
        public string Caller { get; set; }
        public string CallTo { get; set; }
        /// <summary>
        /// Outgoing calls default to the "from-internal" context and priority "1", while internal
        /// calls default to the "default" context.
        /// </summary>
        public string Context { get; set; } = "from-internal";
        public string Priority { get; set; } = "1";
    }
    public class MakeInternalCallEventArgs : BaseCallEventArgs
    {
        public string Caller { get; set; }
        public string CallTo { get; set; }
        public string Context { get; set; } = "default";
        public string Priority { get; set; } = "1";

    }
    public class QueueJoinEventArgs : BaseCallEventArgs
    {
        public string QueeName { get; set; }
        public string QueeNumber { get; set; }
        public string CustomerNumber { get; set; }
        public DateTime Date { get; set; }
        public int Position { get; set; }
        public int Count { get; set; }
    }
    public class QueueAbandonEventArgs : BaseCallEventArgs
    {
        public string QueeName { get; set; }
        public string QueeNumber { get; set; }
        public string CustomerNumber { get; set; }
        public DateTime Date { get; set; }
        public int Position { get; set; }
        public int HoldTime { get; set; }
    }
    public class QueueAssingedToAgentEventArgs : BaseCallEventArgs
    {
        public string AgentName { get; set; }
        public string AgentNumber { get; set; }
        public string QueeName { get; set; }
        public string QueeNumber { get; set; }
        public string CustomerNumber { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Here Position is text, whereas the join and abandon events carry it as an int.
        /// </summary>
        public string Position { get; set; }
    }
}
