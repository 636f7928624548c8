/*
 * Carries the settings for logging in to a tax service (client id, base URL, API version, public
 * and private key, and token type) and moves them over the packet channel. The static generators
 * wrap a config or a login result in a PacketType.TaxLogin packet. On the receiving side,
 * DataReceived maps the packet's action to OnLoginRequest or OnLoginResponse. Dispose clears both
 * handlers, after which DataReceived throws ObjectDisposedException.
 */
using PacketParser.EventArgs.TaxService;

namespace PacketParser.Entities
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Xml.Serialization;
    using Newtonsoft.Json;
    using Serilog;
    using static System.Linq.Enumerable;
    using EventArgs;

    #endregion

    public class WebTaxLogin : Serializable<WebTaxLogin>, IReceiver
    {
        public string ClientId { get; set; }
        public string BaseUrl { get; set; }
        public string ApiVersion { get; set; }
        public string PublicKey { get; set; }
        public string PrivateKey { get; set; }
        public EnTaxTokenType TokenType { get; set; }

        [XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get; private set; }

        public static Packet GenerateLoginRequest(WebTaxLogin config)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                // The null check sits inside the try, so a null config is logged and then rethrown
                // as a NullReferenceException.
                if (config == null)
                {
                    throw new NullReferenceException();
                }

                return config.GeneratePacket(PacketType.TaxLogin, (short)TaxLoginActions.LoginRequest);
            }
            catch (Exception e)
            {
                Log.Error(e, "");
                throw;
            }
        }

        public static Packet GenerateLoginResponse(TaxLoginEventArgs response)
        {
            using var monitor = new JaegerMonitor();
            try
            {
                if (response == null)
                {
                    throw new NullReferenceException();
                }

                // On the receiving side, DataReceived parses the PacketContents of a LoginResponse
                // as a list of TaxLoginEventArgs.
                return response.GeneratePacket(PacketType.TaxLogin, (short)TaxLoginActions.LoginResponse);
            }
            catch (Exception e)
            {
                Log.Error(e, "");
                throw;
            }
        }



        #region OnEvents 

        public event Func<object?, ConnectionEventArgs<WebTaxLogin>, Task> OnLoginRequest;
        public event Func<object?, TaxLoginEventArgs, Task> OnLoginResponse;
        #endregion

        public string GetPacketActionEnumName(short action)
        {
            // There is no try here because the enum cast cannot throw; an undefined action prints
            // as its number.
            return ((TaxLoginActions)action).ToString();
        }

        public string GetPacketActionName(short action)
        {
            return Utilities.GetDisplay((TaxLoginActions)action);
        }

        public async Task DataReceived(Packet pack, string ConnectionUniqueId, ConnectionData Connection)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);
            using var monitor = new JaegerMonitor();
            try
            {
                switch ((TaxLoginActions)pack.PacketActions)
                {
                    case TaxLoginActions.LoginRequest:
                        {
                            var eventArgs = new ConnectionEventArgs<WebTaxLogin>(pack, ConnectionUniqueId, Connection);
                            // The request branch hands the raw packet and its connection to the
                            // handler, without parsing the contents.
                            await OnLoginRequest.RaiseEvent(this, eventArgs, Connection.cancellationToken);
                            break;
                        }

                    case TaxLoginActions.LoginResponse:
                        {
                            // Only the first parsed item reaches OnLoginResponse, and a null or
                            // empty list raises nothing.
                            var response = Json.FromJson<List<TaxLoginEventArgs>>(pack.PacketContents);
                            if (response != null && response.Any())
                            {
                                await OnLoginResponse.RaiseEvent(this, response.FirstOrDefault(),
                                    Connection.cancellationToken);
                            }

                            break;
                        }

                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation propagates to the caller, while any other failure is logged and
                // swallowed.
                throw;
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }
       

        /// <summary>
        /// Repeat calls do nothing, and clearing both events releases their subscribers.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                if (OnLoginResponse != null) OnLoginResponse = null;
                if (OnLoginRequest != null) OnLoginRequest = null;
            }
            catch (Exception e)
            {
                Log.Error(e, "");
            }
        }
    }
}
