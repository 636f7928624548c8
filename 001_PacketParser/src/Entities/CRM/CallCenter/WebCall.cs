/*
 * Holds one call-center call as plain data. The customer leg, the agent leg and the queue stage
 * each carry their own start time and an optional end time, alongside status, version and the
 * linked customer, department and detail records. Each WebCallDetail in DetailList records one
 * event with its event time, receive time, event type and metadata text. CreationTime is the only
 * computed member: it turns DateCreation into a zero-padded hour:minute string.
 */
using PacketParser.Entities.Department;
using Serilog;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.CRM.CallCenter
{
    public class WebCall
    {

        public Guid Guid { get; set; }
        public bool IsOutboundCall { get; set; }


        public string CustomerNumber { get; set; }
        /// <summary>
        /// Defaults to the moment the object is built, as LastUpdateDateM does too.
        /// </summary>
        public DateTime CustomerStartDateM { get; set; } = DateTime.Now;
        public DateTime? CustomerEndDateM { get; set; }


        public string AgentNumber { get; set; }
        public DateTime? AgentStartDateM { get; set; }
        public DateTime? AgentEndDateM { get; set; }

        public DateTime? QueueeStartDateM { get; set; }
        public DateTime? QueueeEndDateM { get; set; }
        public Int32 QueueeId { get; set; }

        public short DepId { get; set; } = 3;



        public DateTime DateCreation { get; set; }

        /// <summary>
        /// Pads an hour or minute below 10 with a leading zero, so 9:05 gives "09:05" and 14:30
        /// gives "14:30". If anything throws, the exception is logged and an empty string is
        /// returned instead.
        /// </summary>
        public string CreationTime { get
            {
                try
                {
                    var minut = DateCreation.Minute.ToString();
                    if (DateCreation.Minute < 10)
                    {
                        minut = "0" + minut;
                    }
                    var hour = DateCreation.Hour.ToString();
                    if (DateCreation.Hour < 10)
                    {
                        hour = "0" + hour;
                    }
                    return hour + ":" + minut;
                }catch(Exception ex)
                {
                    Log.Error(ex,"");
                }
                return "";
            } }




        public DateTime LastUpdateDateM { get; set; } = DateTime.Now;

        public EnCallCenterCallStatus Status { get; set; }
        public Int32 Version { get; set; }

        public WebCus Customer { get; set; }

        public List<WebLkInfo> LkInfoes { get; set; }
        public WebDepartment DepInfo { get; set; }
        public List<WebCallDetail> DetailList { get; set; }
    }


    public class WebCallDetail
    {
        public DateTime EventDateM { get; set; }
        public DateTime RecieveDateM { get; set; }
        public string MetaData { get; set; }
        public EnCallCenterEventType Type { get; set; }
    }
}
