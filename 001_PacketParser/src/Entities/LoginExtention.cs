/*
 * Builds and parses the three login handshake packets and sends each one to its own async event.
 * Every packet carries its action code as text in its first argument. DataReceived reads that code
 * back through GetAction to choose the payload type and the event to raise. The processed packet
 * has no payload. Dispose detaches all handlers once, guarded by IsDisposed.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PacketParser.EventArgs;
using Serilog;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
    public class LoginExtention : Serializable<LoginExtention>, ILoginExtention
    {
        public Guid DbGuid { get; set; } = Guid.Empty;
        public string CpuSerial { get; set; } = "";
        public string HardSerial { get; set; } = "";
        public string CustomerUsername { get; set; } = "";
        public string CustomerPassword { get; set; } = "";
        public bool SyncRequested { get; set; } = true;
        /// <summary>
        /// Set to the local time when the object is constructed, so a request serialized later
        /// still carries that time unless it is reassigned.
        /// </summary>
        public DateTime? ClientTime { get; set; } = DateTime.Now;

        /// <summary>
        /// Handlers return Task and are awaited inside DataReceived, so a slow handler delays its
        /// return.
        /// </summary>
        public event Func<Object, LoginRequestEventArgs, Task> OnLoginRequest;
        public event Func<Object, LoginResponseEventArgs, Task> OnLoginResponse;
        public event Func<Object, LoginResponseProcessedEventArgs, Task> OnLoginResponseProcessed;
        public ENSource Source { get; set; }
        public long AndroidIme { get; set; }
        public long LkSerial { get; set; }
        public WebUserInformation UserInfo { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Version { get; set; }

        [System.ComponentModel.DefaultValue((short)0)]
        public ENCompressedMode CompressedMode { get; set; }
        public short ClientVersion { get; set; }

        public LoginExtention(EnLoginResult status, string loginResultMessage, WebUserInformation userInfo, string customerUsername, string customerPassword)
        {
            Status = status;
            LoginResultMessage = loginResultMessage;
            UserInfo = userInfo;
            CustomerUsername = customerUsername;
            CustomerPassword = customerPassword;
        }

        public LoginExtention()
        {
        }

        /// <summary>
        /// Copies this object's result fields into a LoginResponseEventArgs and serializes it as
        /// the payload. On any exception it logs and returns pack, which is still null if the
        /// Packet constructor threw, so callers must check for null.
        /// </summary>
        public Packet GenerateLoginStatusPacket(WebContextHolder context)
        {
            using var monitor = new JaegerMonitor("GenerateLoginStatusPacket", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\LoginExtention.cs", 60000);
            Packet pack = null;
            try
            {
                // The action code goes into the first argument as text because GetAction decodes
                // it from there on the receiving side.
                var list = new List<string> { ((short)LoginActions.LoginResponse).ToString() };
                pack = new Packet(PacketType.Login, (short)LoginActions.LoginResponse, Json.ToBytesJson(new LoginResponseEventArgs
                {
                    Status = Status,
                    LoginResultMessage = LoginResultMessage,
                    UserInfo = UserInfo,
                    CustomerUserName = CustomerUsername,
                    CustomerPassword = CustomerPassword,
                    Context = context
                }), list.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000);
                return pack;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return pack;
            }
        }

        /// <summary>
        /// Serializes the whole instance as the request payload. Unlike GenerateLoginStatusPacket,
        /// it logs a failure and rethrows it instead of returning null.
        /// </summary>
        public static Packet GenerateLoginPacket(LoginExtention item)
        {
            using var monitor = new JaegerMonitor("GenerateLoginPacket", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\LoginExtention.cs", 60000);
            try
            {
                var list = new List<string> { ((short)LoginActions.LoginRequest).ToString() };
                var pack = new Packet(PacketType.Login, (short)LoginActions.LoginRequest, Json.ToBytesJson(item), list.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000)
                {
                    DeliveryRequested = false
                };
                return pack;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public static Packet GenerateOnLoginResponseProcessedPacket()
        {
            using var monitor = new JaegerMonitor("GenerateOnLoginResponseProcessedPacket", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\LoginExtention.cs", 60000);
            try
            {
                var list = new List<string> { ((short)LoginActions.LoginResponseProcessed).ToString() };
                // Sends null contents because the receiving case builds its event args only from
                // the connection id and connection and never reads the payload.
                var pack = new Packet(PacketType.Login, (short)LoginActions.LoginResponseProcessed, null, list.ToArray(), 0, 1, Guid.NewGuid(), false, 0, "", 5 * 60 * 1000)
                {
                    DeliveryRequested = false
                };
                return pack;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                throw;
            }
        }

        public string LoginResultMessage { get; set; }

        public EnLoginResult Status { get; set; }

        public LogLevel MinLogLevel { get; set; }

        /// <summary>
        /// Kept out of XML and JSON serialization, so this local flag is not written into
        /// serialized output.
        /// </summary>
        [XmlIgnore, JsonIgnore]
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Attaches context to connection, then ignores packets without Args. An Unknown or
        /// undefined action matches no case and raises nothing. The line variable records the last
        /// step reached, so the error log shows where a failure happened.
        /// </summary>
        public async Task DataReceived(Packet pack, WebContextHolder context, string ConnectionUniqueId, ConnectionData connection)
        {
            using var monitor = new JaegerMonitor("DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\LoginExtention.cs", 60000);
            var line = 0;
            try
            {
                // This runs before the null check on pack, so connection gets the context even for
                // a packet that is then ignored.
                connection.Context = context;
                line = 1;

                if (pack == null || pack.Args == null) return;
                line = 2;

                switch (GetAction(pack.Args))
                {
                    case LoginActions.LoginRequest:
                        line = 5;
                        var eventArg = new LoginRequestEventArgs { ConnectionData = Json.FromJson<LoginExtention>(pack.PacketContents), ConnectionUniqueId = ConnectionUniqueId, Context = context };
                        await OnLoginRequest.RaiseEvent(this, eventArg, connection?.cancellationToken ?? default);
                        break;
                    case LoginActions.LoginResponse:
                        line = 100;
                        var response = Json.FromJson<LoginResponseEventArgs>(pack.PacketContents);
                        line = 101;
                        // The general handler below catches this, so an empty response payload is
                        // only logged and OnLoginResponse is not raised.
                        if (response == null) throw new Exception("Arg2 is null");
                        line = 102;

                        response.connection = connection;
                        response.Context = context;

                        line = 103;
                        response.ConnectionUniqueId = ConnectionUniqueId;
                        line = 104;
                        Log.Debug("Login data received!");
                        line = 105;
                        await OnLoginResponse.RaiseEvent(this, response, connection.cancellationToken);
                        line = 106;
                        break;
                    case LoginActions.LoginResponseProcessed:
                        line = 201;
                        var args = new LoginResponseProcessedEventArgs { ConnectionUniqueId = ConnectionUniqueId, connection = connection };
                        line = 202;
                        Log.Debug("Login data processed!");
                        line = 203;
                        await OnLoginResponseProcessed.RaiseEvent(this, args, connection?.cancellationToken ?? default);
                        line = 204;
                        break;
                }
                line = 15;
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception e)
            {
                Log.Error(e, "{@line},packet content is null:{@isnull}", line, pack.PacketContents == null);
            }

        }
        /// <summary>
        /// Returns Unknown instead of throwing when the first argument is missing, empty or
        /// unparsable. For example, "abc" causes a FormatException and "70000" an OverflowException
        /// in Int16.Parse, and both are logged and give Unknown. A parsable number outside the enum
        /// is cast as is and falls through the switch.
        /// </summary>
        private static LoginActions GetAction(string[] args)
        {
            using var monitor = new JaegerMonitor("GetAction", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\LoginExtention.cs", 60000);
            try
            {
                if (args == null || args.Length == 0 || string.IsNullOrEmpty(args[0])) return LoginActions.Unknown;
                return (LoginActions)Int16.Parse(args[0]);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return LoginActions.Unknown;
            }
        }

        /// <summary>
        /// IsDisposed is set before the handlers are cleared, so a second call returns at once.
        /// Nulling the three event fields drops the references to subscribers.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                IsDisposed = true;


                if (OnLoginRequest != null)
                {
                    OnLoginRequest = null;
                }

                if (OnLoginResponse != null)
                {
                    OnLoginResponse = null;
                }

                if (OnLoginResponseProcessed != null)
                {
                    OnLoginResponseProcessed = null;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        /// <summary>
        /// Holds one LoginExtention created on first access to the class. The explicit static
        /// constructor keeps the type from being marked beforefieldinit, so that creation does not
        /// happen early.
        /// </summary>
        private class NestedLogin
        {
            static NestedLogin()
            {
            }
            public NestedLogin()
            {
            }

            internal static readonly LoginExtention instance = new LoginExtention();
        }

        /// <summary>
        /// Casting a short to an enum does not throw, so a value not defined in LoginActions comes
        /// back from ToString as its digits, for example "999".
        /// </summary>
        public string GetPacketActionEnumName(short action)
        {
            try
            {
                var month = (LoginActions)action;
                return month.ToString();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $@"Error({action})";
            }
        }

        /// <summary>
        /// Uses the same fallback as GetPacketActionEnumName: any exception is logged and the text
        /// Error(action) is returned, for example Error(7).
        /// </summary>
        public string GetPacketActionName(short action)
        {
            try
            {
                return ((LoginActions)action).GetDisplay();
            }
            catch (Exception ex)
            {
                WebErrorLog.Instance.StartLog(ex);
                return $@"Error({action})";
            }
        }
    }

}
