/*
 * Carries a customer registration attempt (identity, contact details, the sent and received
 * verification codes, connection data and source) and copies it field by field through the
 * IItemAsyncMapper interface. MapAsync does the per-item copy, and MapListAsync hands a sequence
 * to MapperUtilities with this instance as the item mapper. CustomerSaveResponse is a separate
 * holder for the result of a save: a status, a verification code, a line number text and a list of
 * SaveResponse entries.
 */
using PacketParser.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PacketParser.Entities
{
    public class CustomerRegister : IItemAsyncMapper<CustomerRegister, CustomerRegister>
    {
        public Guid Guid { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public long Mobile { get; set; }
        public string SentVerificationCode { get; set; }
        public string ReciveVerificationCode { get; set; }
        public string Ip { get; set; }
        public string ConnectionGuid { get; set; }
        public short DepId { get; set; }
        public ENSource Source { get; set; }

        /// <summary>
        /// Runs synchronously and returns a completed task. A null source yields null. Otherwise
        /// the ten properties are copied onto destination, which is created when null, and that
        /// same object is returned. If an exception occurs, it is logged and whatever destination
        /// holds at that point is returned.
        /// </summary>
        public Task<CustomerRegister> MapAsync(string contextGuid, CustomerRegister source, CustomerRegister destination = null, string tranName = "", CancellationToken token = default)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return Task.FromResult(destination);
                }
                if (destination == null)
                    destination = new CustomerRegister();
                destination.Guid = source.Guid;
                destination.UserName = source.UserName;
                destination.Email = source.Email;
                destination.Mobile = source.Mobile;
                destination.SentVerificationCode = source.SentVerificationCode;
                destination.ReciveVerificationCode = source.ReciveVerificationCode;
                destination.Ip = source.Ip;
                destination.ConnectionGuid = source.ConnectionGuid;
                destination.DepId = source.DepId;
                destination.Source = source.Source;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
            return Task.FromResult(destination);
        }

        /// <summary>
        /// Delegates to MapperUtilities, passing this instance to map each element.
        /// </summary>
        public Task<System.Collections.Generic.List<CustomerRegister>> MapListAsync(string contextGuid, System.Collections.Generic.IEnumerable<CustomerRegister> source, System.Collections.Generic.List<CustomerRegister> destination = null, string tranName = "", CancellationToken token = default)
        {
            return MapperUtilities.MapListAsync(source, contextGuid, this, destination, tranName);
        }
    }

    public class CustomerSaveResponse
    {
        public CusTmpCmtRsp Status { get; set; }
        public string VerificationCode { get; set; }
        public string LineNumber { get; set; }
        public System.Collections.Generic.List<EventArgs.SaveResponse> SaveResponses { get; set; }
    }
}
