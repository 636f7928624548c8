/*
 * Plain settings types hold call-center connection data, per-queue bot alert targets and
 * event-rate limits; an IsabelleCallCenter owns its list of IsabelleQueue entries, and each queue
 * may carry two QueueSemaphoreParam limits.
 */
using PacketParser.Entities;
using System.Collections.Generic;

namespace PacketParser.Issabel
{
    /// <summary>
    /// Contain Ipbx login
    /// </summary>
    public class IsabelleCallCenter
    {
        public string Ip { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Not initialized, so it stays null until a caller or deserializer assigns a list.
        /// </summary>
        public List<IsabelleQueue> Queues { get; set; }
        public string FriendllyName { get; set; } = "مرکز تماس ایزابل";
        /// <summary>
        /// Kept as a string rather than a number, so any dialable code, including one with a
        /// leading zero or several digits, fits unchanged.
        /// </summary>
        public string LineReleaseCode { get; set; } = "9";
    }

    public class IsabelleClientSettings
    {
        public string SignalRServiceUrl { get; set; }
        public bool IsabelleSettingEnable { get; set; }
        /// <summary>
        /// Separate from IsabelleCallCenter.Port; the two settings classes share no state.
        /// </summary>
        public int Port { get; set; }
    }

    public class IsabelleNumber
    {
        public int Number { get; set; }
        public bool IsDefault { get; set; }
    }

    public class IsabelleQueue
    {
        public string Title { get; set; }
        public int Number { get; set; }
        public string EndPoint { get; set; }

        /// <summary>
        /// Each queue has three independent bot configurations, and any that is not assigned stays
        /// null.
        /// </summary>
        public WebTelegramConfig TelegramBot_Abandon { get; set; }
        public WebTelegramConfig TelegramBot_QueueMonitor { get; set; }

        /// <summary>
        /// for calling each agnets in a queue
        /// </summary>
        public WebTelegramConfig TelegramBot_Alarm { get; set; }

        /// <summary>
        /// assuming the queue semaphore released at the beginning of the period, 
        /// in that case, the number of releaseds resources(call-events) must be measured
        /// and reset at the end of the period.
        /// </summary>
        public QueueSemaphoreParam WarningConfig { get; set; } = null;

        /// <summary>
        /// this semaphore could be used to manupulate received semaphore event
        /// whether its count reaches to specified limit at specified period.
        /// </summary>
        public QueueSemaphoreParam ErrorConfig { get; set; } = null;
    }

    /// <summary>
    /// semaphore config
    /// used in limitng event
    /// </summary>
    public class QueueSemaphoreParam
    {
        /// <summary>
        /// Both values are short, so a period can be at most 32767 seconds (just over nine hours)
        /// and the count at most 32767 events.
        /// </summary>
        public short Seconds { get; set; }
        public short MaxCount { get; set; }
    }
}
