/*
 * Generic base class giving entities JSON conversion through PacketParser.Json. A static
 * FromString parses text into T, and several ToString overloads serialize the current instance.
 * After Dispose, every ToString overload returns an empty string instead of serializing. Dispose
 * only sets a flag; derived types override Dispose or Dispose(bool) to release their own data.
 */
using Newtonsoft.Json;
using PacketParser.DefaultsCoding;
using System;
using System.Threading;
using TmpSer = System.Xml.Serialization;

namespace PacketParser.Entities
{
    [System.Serializable]
    public class Serializable<T> : IDisposable
    {
        private bool _isDisposed;
        /// <summary>
        /// Deserializes a JSON string into an object.
        /// </summary>
        public static T FromString(string data)
        {
            return PacketParser.Json.FromJson<T>(data);
        }

        /// <summary>
        /// Converts this object into a serialized JSON string.
        /// </summary>
        public virtual string ToString(bool isIndented=false)
        {
            // OperationCanceledException and ThreadAbortException propagate. Any other
            // serialization error is logged and yields an empty string, the same result as a
            // disposed object.
            if (IsDisposed)
                return "";
            try
            {
                return PacketParser.Json.ToStringJson(this, indented: isIndented);
            }
            catch (OperationCanceledException) { throw; }
            catch (ThreadAbortException) { throw; }
            catch (Exception Ex) { WebErrorLog.ErrorLogInstance.StartLog(Ex); return ""; }
        }
        /// <summary>
        /// Excluded from both JSON and XML output, so the disposed flag is never written into
        /// payloads.
        /// </summary>
        [TmpSer.XmlIgnore]
        [JsonIgnore]
        public bool IsDisposed { get {return _isDisposed;} }
        /// <summary>
        /// Unlike ToString(bool), this parameterless override does not catch serialization errors.
        /// </summary>
        public override string ToString()
        {
            if (!IsDisposed)
                return PacketParser.Json.ToStringJson(this, indented: false);
            return "" ;
        }
        /// <summary>
        /// Formatting.Indented maps to true and every other value to false.
        /// </summary>
        public virtual string ToString(Formatting formattingEnum) => ToString(formattingEnum == Formatting.Indented);
        public virtual string ToString(JsonSerializerSettings options)
        {
            if (!IsDisposed)
                return PacketParser.Json.ToStringJson(this, option: options);
            return "" ;
        }
        public virtual void Dispose()
        {
            Dispose(true);
        }
        public virtual void Dispose(bool disposing)
        {
            try
            {
                // A second call returns early; the disposing argument is not consulted.
                if (this._isDisposed) return;
                this._isDisposed = true;
            }

            catch (System.Exception Ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(Ex);
            }
        }
    }
}
