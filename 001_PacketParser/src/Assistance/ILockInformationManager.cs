/*
 * Declares one asynchronous licence check of a package against a web service, returning the result
 * together with an LKInfo value.
 */
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Department;

namespace PacketParser.Assistance
{
    public abstract class ILockInformationManager
    {
        public abstract System.Threading.Tasks.Task<ReturnedSaveFuncInfoWithValue<LKInfo>> CheckLkWithWebServiceAsync(PacketParser.Entities.Package package, bool ignoreHttpExceptions, LKInfo? lk = null);
    }
}
