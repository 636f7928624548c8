/*
 * One place where a program hands its unhandled exceptions to WebErrorLog: Init records the
 * program (ENSource) and hooks the AppDomain's unhandled exceptions and the unobserved task
 * exceptions. The owner (for example the main window) is kept for the caller; the library does not
 * use it.
 */
using PacketParser.Entities;
using System;
using System.Threading.Tasks;

namespace PacketParser
{
    public static class ErrorManager
    {
        public static ENSource Source { get; private set; }
        public static object Owner { get; private set; }

        public static void Init(ENSource source, object owner = null)
        {
            Source = source;
            Owner = owner;
            AppDomain.CurrentDomain.UnhandledException -= OnUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            TaskScheduler.UnobservedTaskException -= OnUnobservedTaskException;
            TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e) =>
            WebErrorLog.ErrorLogInstance.StartLog(e.ExceptionObject as Exception, $"Unhandled exception in {Source}");

        private static void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            WebErrorLog.ErrorLogInstance.StartLog(e.Exception, $"Unobserved task exception in {Source}");
            e.SetObserved();
        }
    }
}
