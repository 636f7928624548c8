using System.Collections.Generic;

namespace PacketParser.BusinessLayer.Interfaces
{
    /// <summary>
    /// The messages a function returns: an error, warning or information each.
    /// </summary>
    public interface IReturnedSaveFuncInfo
    {
        List<ReturnedMessage> Messages { get; }
        bool HasError { get; }
    }
}
