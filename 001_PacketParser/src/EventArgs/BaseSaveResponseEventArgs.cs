/*
 * Event argument and response types for read and save operations exchanged as packets. The
 * save-response arguments build themselves by deserializing a packet's JSON contents into a list
 * of SaveResponse or SaveResponse<TKey>. Both response types share the status, message and request
 * fields of BaseSaveResponse. Each type's ToString renders it as JSON: some log and rethrow a
 * serialization failure, while the save-response arguments log it and return an empty string.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PacketParser.EventArgs
{
    public class ProductReadEventArgs : BaseEventArgs
    {
        public DateTime? Modified { get; set; }
        public List<Guid> ProductGuids { get; set; }
        public List<Guid> GroupGuids { get; set; }
        public override string ToString() => Json.ToStringJson(this);
    }
    public class ReadOperationEventArgs : BaseEventArgs
    {
        public bool ChangeReadST { get; set; } = false;
        public short Top { get; set; } = 0;
        public ReadStatus Status { get; set; }
        /// <summary>
        /// Serialization runs inside a JaegerMonitor scope that is disposed on exit; a failure is
        /// logged and then rethrown to the caller.
        /// </summary>
        public override string ToString()
        {
            using (new JaegerMonitor(nameof(ToString)))
            {
                try
                {
                    return Json.ToStringJson(this);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
    }
    public class SaveResponseEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Ignored by JSON serialization, so ToString output leaves out the response list.
        /// </summary>
        [JsonIgnore]
        public List<SaveResponse> SaveResponses { get; set; }
        public SaveResponseEventArgs()
        {

        }
        /// <summary>
        /// The packet contents are expected to hold a JSON array of SaveResponse objects; the
        /// connection id and connection come from the arguments.
        /// </summary>
        public SaveResponseEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            ConnectionUniqueId = connectionUniqueId;
            Connection = connection;
            SaveResponses = Json.FromJson<List<SaveResponse>>(pack.PacketContents);
        }
        /// <summary>
        /// Logging a failure and returning an empty string keeps this ToString from throwing,
        /// unlike the one in BaseSaveResponse.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Json.ToStringJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }

        }
    }
    public class SaveResponseEventArgs<TKey> : BaseEventArgs
    {
        [JsonIgnore]
        public List<SaveResponse<TKey>> SaveResponses { get; set; }
        public SaveResponseEventArgs()
        {

        }
        public SaveResponseEventArgs(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            ConnectionUniqueId = connectionUniqueId;
            Connection = connection;
            // Works like the non-generic version, but each element's key is deserialized as TKey.
            SaveResponses = Json.FromJson<List<SaveResponse<TKey>>>(pack.PacketContents);
        }
        public override string ToString()
        {
            try
            {
                return Json.ToStringJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }

        }
    }
    public class BaseSaveResponse
    {
        public string HostRefrenced { get; set; } = "";
        public DateTime Date { get; set; } = DateTime.Now;
        public string Shortmessage { get; set; } = "";
        public string Message { get; set; } = "";
        /// <summary>
        /// These DefaultValue attributes repeat the initializer values, true and -1, telling
        /// serializers and designers which values count as defaults.
        /// </summary>
        [DefaultValue(true)]
        public bool SaveResultStatus { get; set; } = true;
        [DefaultValue(-1)]
        public int RequestPart { get; set; } = -1;
        public Guid RequestRefrencedId { get; set; } = Guid.Empty;
        public int PartitionId { get; set; }
        public override string ToString()
        {
            try
            {
                return Json.ToStringJson(this);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }
    }
    public class SaveResponse : BaseSaveResponse
    {
        public long ReferencedId { get; set; }
        public EntityPart EntityPart { get; set; }
        public Guid Guid { get; set; } = Guid.Empty;
        public SaveResponse()
        {

        }
        /// <summary>
        /// The int referencedId widens into the long ReferencedId; the remaining arguments
        /// overwrite the base defaults.
        /// </summary>
        public SaveResponse(int referencedId, Guid guid, DateTime date, bool saveResultStatus, string shortMessage = "", string message = "")
        {
            try
            {
                ReferencedId = referencedId;
                Guid = guid;
                Date = date;
                SaveResultStatus = saveResultStatus;
                Shortmessage = shortMessage;
                Message = message;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }
    }
    public class SaveResponse<TKey> : BaseSaveResponse
    {
        public TKey Key { get; set; }
        public SaveResponse()
        {

        }
        /// <summary>
        /// Sets the key, date, status and both messages on top of the base defaults.
        /// </summary>
        public SaveResponse(int referencedId, TKey key, DateTime date, bool saveResultStatus, string shortMessage = "", string message = "")
        {
            try
            {
                Key = key;
                Date = date;
                SaveResultStatus = saveResultStatus;
                Shortmessage = shortMessage;
                Message = message;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }
    }

}
