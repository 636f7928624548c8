/*
 * Payload wrapping WebFileInfo entries; FileInfos is not JSON-ignored, so ToString includes it.
 */
using PacketParser.Entities;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class GetFileEventArgs : BaseEventArgs
    {
        public IEnumerable<WebFileInfo> FileInfos { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
