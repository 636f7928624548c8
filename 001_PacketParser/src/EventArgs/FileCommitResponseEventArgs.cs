/*
 * Reply payload reporting a file commit, with its CRC, success flag, message, file name, URL and
 * file Guid, all serialized by ToString.
 */
using System;

namespace PacketParser.EventArgs
{
    public class FileCommitResponseEventArgs : BaseEventArgs
    {
        public long Crc { get; set; }
        /// <summary>
        /// true if no errors occured.
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// This singular Message is separate from the inherited Messages property.
        /// </summary>
        public string Message { get; set; }
        public string FileName { get; set; }
        public string Url { get; set; }
        public Guid FileGuid { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
