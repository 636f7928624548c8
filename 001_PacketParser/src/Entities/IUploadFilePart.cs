/*
 * Declares one upload part, linked by FileId and placed by Order, with an IsSent flag, a retry
 * count and a NextTry time.
 */
namespace PacketParser.Entities
{
    using Interfaces;
    using System;
    public interface IUploadFilePart : IHasGuid, IHasModified, IHasStatus, IHasJustGuid
    {
        long Order { get; set; }
        Guid FileId { get; set; }
        short RetryCount { get; set; }
        bool IsSent { get; set; }
        DateTime NextTry { get; set; }
    }
}
