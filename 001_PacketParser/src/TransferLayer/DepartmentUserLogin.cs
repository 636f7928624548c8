/*
 * Holds a private completion source typed to login results, and no members read it.
 */
using PacketParser.Entities;
using PacketParser.EventArgs;
using System.Threading.Tasks;

namespace PacketParser.TransferLayer
{
    class DepartmentUserLogin
    {
        private TaskCompletionSource<EnLoginResult> TaskCompletionTmpSave = new TaskCompletionSource<EnLoginResult>();




    }


}
