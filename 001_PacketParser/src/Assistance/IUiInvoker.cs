/*
 * Lets code run work on the UI thread. The caller's member name and file path are filled in
 * automatically at each call site.
 */
using System.Runtime.CompilerServices;

namespace PacketParser.Assistance
{
    public  interface IUiInvoker
    {
        void RunOnUiThread(System.Action action, [System.Runtime.CompilerServices.CallerMemberName]string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "");
        bool InvokeRequired();
    }
}
