/*
 * Holds a CRM notification's body, type and event time; Status starts true, while Modified and
 * EventTime stay DateTime.MinValue until set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PacketParser.Entities.Interfaces.Notification;

namespace PacketParser.Entities.Notification
{
    public class WebCrmNotification : Serializable<WebCrmNotification>, ICrmNotification
    {
        public Guid Guid { get; set; }
        public DateTime Modified { get; set; }
        public string Body { get; set; }
        public EnumNotification Type { get; set; }
        public DateTime EventTime { get; set; }
        public bool Status { get; set; } = true;

    }
}
