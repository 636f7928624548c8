/*
 * Logging contract whose single method returns a Task for saving a message under an EnGroup.
 */
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PacketParser.Entities;

namespace PerformanceEntities
{
    public interface ILogger
    {
         /// <summary>
         /// The compiler fills the last three parameters at each call site with the caller's member
         /// name, file path and line number, unless they are passed explicitly. The group defaults
         /// to EnGroup.None, the date to null and trycount to 10.
         /// </summary>
         Task SaveLog(string message, EnGroup group = EnGroup.None,
            System.DateTime? date = null, short trycount = 10,
            [System.Runtime.CompilerServices.CallerMemberName] string memberName = "",
            [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "",
            [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0);
    }
}
