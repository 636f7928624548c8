/*
 * Customer address record that also sends and receives CustomerAddress packets.
 * GenerateSaveRequest carries the address as a JSON body, and GenerateSaveResponse carries only a
 * success flag inside its args. DataReceived decodes either kind and raises OnSaveRequest or
 * OnSaveResponse with the connection, part numbers and a reference id. Dispose marks the object
 * disposed and detaches both events; after that, DataReceived throws ObjectDisposedException.
 */
using PacketParser.EventArgs.Customer;
using PacketParser.Entities.Interfaces;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class WebCustomerAddress : Serializable<WebCustomerAddress>, ICustomerAddress, INpDisposable, IReceiver
    {
        public short Id { get; set; }
        public short State { get; set; }
        public short City { get; set; }
        public string Address { get; set; }
        public string PostalCode { get; set; }
        public string FullName { get; set; }
        public string Phone { get; set; }
        public string CellPhone { get; set; }
        public string NationalCode { get; set; }
        /// <summary>
        /// Each new instance gets a fresh Guid unless a later assignment replaces it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
        
        /// <summary>
        /// A new address starts active. The DefaultValue attribute states the same true default to
        /// any serializer or designer that reads it.
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        //***********************************************
        public DateTime Modified { get; set; }
        /// <summary>
        /// Left out of XML and JSON, so disposal state is never sent with the address. Only Dispose
        /// sets it.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }
        #region Events
        public event Func<object, CustomerAddressSaveResponseEventArgs, Task> OnSaveResponse;
        public event Func<object, CustomerAddressSaveRequestEventArgs, Task> OnSaveRequest;
        #endregion
        #region Generate
        /// <summary>
        /// A null address throws ArgumentNullException, which is logged and rethrown like any other
        /// failure. The address travels as JSON bytes in the packet body, and args hold only the
        /// action code.
        /// </summary>
        public static Packet GenerateSaveRequest(WebCustomerAddress address)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    if (address == null)
                        throw new ArgumentNullException(nameof(address));
                    //*****************
                    var actions = new[] { ((short)CusAddressAction.SaveRequest).ToString() };
                    return new Packet(PacketType.CustomerAddress, (short)CusAddressAction.SaveRequest, address.ToBytesJson(), actions);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// No body: args[0] holds the action code and args[1] the serialized success flag, where
        /// DataReceived reads it back.
        /// </summary>
        public static Packet GenerateSaveResponse(bool success)
        {
            using (new JaegerMonitor())
            {
                try
                {
                    var actions = new[]
                    {
                    ((short)CusAddressAction.SaveResponse).ToString(),
                    new CustomerAddressSaveResponseEventArgs { Success = success }.ToString(),
                    };
                    //*****************
                    return new Packet(PacketType.CustomerAddress, (short)CusAddressAction.SaveResponse, args: actions);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    throw;
                }
            }
        }
        #endregion
        #region IReceiver
        public async Task DataReceived(Packet pack, string connectionUniqueId, ConnectionData connection)
        {
            // Checked before the try, so the disposed error reaches the caller instead of only the
            // log.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using (new JaegerMonitor())
            {
                try
                {
                    switch ((CusAddressAction)pack.PacketActions)
                    {
                        case CusAddressAction.SaveRequest:
                            // The body is parsed from JSON into a new address. A fresh
                            // PacketReferenceId is created here, whereas a response reuses the
                            // packet's own reference id.
                            var ca = pack.PacketContents.FromJson<WebCustomerAddress>(true);
                            var evntArg = new CustomerAddressSaveRequestEventArgs
                            {
                                ConnectionUniqueId = connectionUniqueId,
                                Connection = connection,
                                CustomerAddress = ca,
                                PacketReferenceId = Guid.NewGuid(),
                                Part = pack.Part,
                                TotalParts = pack.TotalParts
                            };
                            await OnSaveRequest.RaiseEvent(this, evntArg, connection.cancellationToken);
                            break;
                        case CusAddressAction.SaveResponse:
                            // Rebuilds the event args from args[1] written by
                            // GenerateSaveResponse. It then fills connection, part counts and
                            // reference id from the current packet.
                            var saveResponse = Json.FromJson<CustomerAddressSaveResponseEventArgs>(pack.Args[1]);
                            saveResponse.ConnectionUniqueId = connectionUniqueId;
                            saveResponse.Connection = connection;
                            saveResponse.Part = pack.Part;
                            saveResponse.TotalParts = pack.TotalParts;
                            saveResponse.PacketReferenceId = pack.PacketReferenceId;
                            await OnSaveResponse.RaiseEvent(this, saveResponse, connection.cancellationToken);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Decoding and handler failures are logged, not rethrown. Actions not listed
                    // above are ignored.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        public string GetPacketActionEnumName(short action)
        {
            return ((CusAddressAction)action).ToString();
        }
        public string GetPacketActionName(short action)
        {
            return GetPacketActionEnumName(action);
        }
        #endregion
        #region IDisposable
        /// <summary>
        /// A second call returns at once. Setting both events to null drops handler references, so
        /// subscribers are no longer called through or held by this object.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                //***********************
                IsDisposed = true;
                if(OnSaveRequest!=null)
                    OnSaveRequest = null;
                if(OnSaveResponse!=null)
                    OnSaveResponse = null;
                
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion
    }
}
