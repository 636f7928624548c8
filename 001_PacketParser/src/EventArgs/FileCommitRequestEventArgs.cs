using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.EventArgs
{
    public class FileCommitRequestEventArgs : BaseEventArgs
    {
        /// <summary>
        /// These parts represnting the files on the server that needs to be committed in the temp directory
        /// </summary>
        public List<string> PartNames { get; set; }
        public string FileName { get; set; }
        public FileManagement_Parts FilePart { get; set; }
        public long Crc { get; set; }
        public string SubDirectory { get; set; }
        /// <summary>
        /// Guid of file in database and temp file in temp database
        /// </summary>
        public Guid FileGuid { get; set; }
        /// <summary>
        /// Guid of customer in database and temp customer in temp database
        /// </summary>
        public Guid EntityGuid { get; set; }

        public override string ToString()
        {
            return Json.ToStringJson(this);
        }
    }
}
