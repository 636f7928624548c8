/*
 * Gives entity classes JSON text through the Json helper, plus a disposed flag that blanks that
 * output. TelegramMessage is one such entity, and its exception text reads back with CRLF line
 * endings.
 */
using System;
using System.Xml.Serialization;
using System.Threading;
using Newtonsoft.Json;

namespace PacketParser.Entities
{
    public class Serializable<T> : IDisposable
    {
        /// <summary>
        /// Parsing is delegated to Json.FromJson&lt;T&gt;. T is the derived type, so
        /// TelegramMessage.FromString returns a TelegramMessage.
        /// </summary>
        public static T FromString(string data)
        {
            return Json.FromJson<T>(data);
        }

        /// <summary>
        /// Once the object is disposed, every ToString overload returns an empty string. Only this
        /// overload catches serializer errors, and it logs all of them except cancellation and
        /// thread abort.
        /// </summary>
        public virtual string ToString(Formatting formatting = Formatting.None)
        {
            if (this.IsDisposed)
                return "";

            try
            {
                return Json.ToStringJson(this, formatting);
            }
            catch (OperationCanceledException)
            {
                return "";
            }
            catch (ThreadAbortException)
            {
                return "";
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return "";
            }
        }

        /// <summary>
        /// Both XML and JSON serializers ignore this flag, so it never appears in the output.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual bool IsDisposed { get; protected set; }

        public override string ToString()
        {
            if (this.IsDisposed)
                return "";
            return Json.ToStringJson(this, Formatting.None);
        }

        public virtual string ToString(JsonConverter converter)
        {
            if (this.IsDisposed)
                return "";
            return Json.ToStringJson(this, converter);
        }

        #region DisposeBlock

        /// <summary>
        /// Only sets the flag; nothing is released.
        /// </summary>
        public void Dispose()
        {
            if (this.IsDisposed)
                return;

            this.IsDisposed = true;
        }

        #endregion DisposeBlock
    }

    public class TelegramMessage : Serializable<TelegramMessage>
    {
        public int HashAll { get; set; }
        public ENSource Source { get; set; }
        public string Version { get; set; }
        public string ClassName { get; set; }
        public string FuncName { get; set; }
        public int Count { get; set; }

        private string _exceptionMessage = "";
        public string ExceptionMessage
        {
            get
            {
                // Line endings are normalized on read while the stored value stays untouched, so
                // "x\ny\r\nz" comes back as "x\r\ny\r\nz". Null stays null because ?. skips the
                // whole chain.
                return _exceptionMessage?.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");
            }
            set
            {
                _exceptionMessage = value;
            }

        }
    }

}
