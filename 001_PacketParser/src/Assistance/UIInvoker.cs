/*
 * Provides the process-wide IUiInvoker, whose default implementation runs actions directly on the
 * calling thread. Instance is a public writable static field, so other code can swap in a
 * different invoker.
 */
using System;
using System.Runtime.CompilerServices;
using Serilog;
using PacketParser.Entities;

namespace PacketParser.Assistance
{
    public static class UiInvokerHolder
    {
        public static IUiInvoker Instance = new UiInvokerInstance();
    }

    internal class UiInvokerInstance : IUiInvoker
    {
        /// <summary>
        /// Runs the action synchronously inside a JaegerMonitor scope that the using block
        /// disposes; a null action does nothing, and an exception is logged with the caller's
        /// member name and file and then swallowed.
        /// </summary>
        public void RunOnUiThread(Action action,
            [CallerMemberName] string memberName = "",
            [CallerFilePath]   string sourceFilePath = "")
        {
            var je = new JaegerMonitor(nameof(RunOnUiThread));
            using (je)
            {
                try
                {
                    action?.Invoke();
                    return;
                }
                catch (Exception e)
                {
                    Log.Error(e,$"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}");
                    return;
                }
            }
        }

        /// <summary>
        /// False because RunOnUiThread runs the action on the calling thread and never hands it to
        /// another.
        /// </summary>
        public bool InvokeRequired()
        {
            return false;
        }
    }
}
