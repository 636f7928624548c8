/*
 * Plain request and response shapes for web API calls. They cover list queries limited by a Top
 * count and filtered by type or active state, a temporary customer save keyed by token, a file
 * upload carrying its bytes, a script execution record, and a result with messages.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace PacketParser.SiteManagementApiModel
{
    public class ContactUsGetAllModel
    {
        public short Top { get; set; }
        public List<Entities.TypeContact> Types { get; set; }
    }
    public class CustomerTempSaveModel
    {
        public short DepId { get; set; }
        public Guid Token { get; set; }
        public ENSource ENSource { get; set; }
        public WebCus Customer { get; set; }
    }
    public class FileCreateApiModel
    {
        public PacketParser.Entities.FileManagement_Parts Part { get; set; }
        public string FileName { get; set; }
        public byte[] FileBytes { get; set; }
        public string SubDirectory { get; set; }
        public Guid FileGuid { get; set; }
    }

    public class HyperLinkGetAllModel
    {
        public short Top { get; set; }
        /// <summary>
        /// Defaults to false, so callers that never set it do not request an active-only filter.
        /// </summary>
        public bool JustActive { get; set; } = false;
    }

    public class JsonResponse
    {
        public bool Result { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add messages without a null check.
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();

    }
    public class NewsGetAllModel
    {
        public short Top { get; set; }
        public List<Entities.NewsType> Types { get; set; }
    }

    public class ScriptExecuteModel
    {
        public int ID { get; set; }
        public string ExeDesc { get; set; }
        /// <summary>
        /// Defaults to 0 until a status is assigned.
        /// </summary>
        public int ExeST { get; set; } = 0;
    }

}
