/*
 * One error-log entry, and the process-wide instance that makes and writes them. StartLog fills an
 * entry from an exception and the caller's place and writes it through the library's LogCache
 * (a Serilog file logger once LogCache.Init ran; Serilog's global Log.Logger before that).
 */
using Microsoft.Extensions.Logging;
using Serilog.Events;
using System;
using System.Runtime.CompilerServices;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebErrorLog : Serializable<WebErrorLog>
    {
        /// <summary>
        /// One shared instance, created with the type. Each call to its methods builds and returns
        /// a fresh entry, so this instance's own fields stay at their defaults.
        /// </summary>
        public static WebErrorLog ErrorLogInstance { get; } = new WebErrorLog();
        /// <summary>
        /// The same object as ErrorLogInstance, under a second name.
        /// </summary>
        public static WebErrorLog Instance => ErrorLogInstance;

        public Guid Guid { get; set; } = Guid.NewGuid();
        /// <summary>
        /// Local time at construction, which is the moment Write builds the entry.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        public LogEventLevel Level { get; set; }
        /// <summary>
        /// Empty rather than null when no exception was given, because Write fills these fields
        /// with ?? "".
        /// </summary>
        public string ExceptionType { get; set; } = "";
        public string ExceptionMessage { get; set; } = "";
        public string StackTrace { get; set; } = "";
        public string Description { get; set; } = "";
        public string FuncName { get; set; } = "";
        public string FilePath { get; set; } = "";
        /// <summary>
        /// Comes from CallerLineNumber, and is 0 for entries made through the LogLevel overload.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// The compiler fills the caller-info parameters from the call site unless they are passed
        /// explicitly. The extension methods below pass their own values, so the entry names their
        /// caller and not the extension.
        /// </summary>
        public WebErrorLog StartLog(Exception e, string Message = "", [CallerMemberName] string functionName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Write(LogEventLevel.Error, e, Message, functionName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// A message with no exception behind it: logged as a warning.
        /// </summary>
        public WebErrorLog StartLog(string Message, [CallerMemberName] string methodName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Write(LogEventLevel.Warning, null, Message, methodName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Maps the LogLevel number onto Serilog's level: Trace 0 becomes Verbose, Debug 1 Debug,
        /// Information 2 Information, Warning 3 Warning and Error 4 Error. Critical 5 and None 6
        /// both become Fatal. This overload records no caller information.
        /// </summary>
        public WebErrorLog StartLog(Exception e, string Message, LogLevel logLevel)
            => Write(logLevel >= LogLevel.Critical ? LogEventLevel.Fatal : (LogEventLevel)(int)logLevel, e, Message, "", "", 0);

        public WebErrorLog Warning(Exception e, string Message = "", [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Write(LogEventLevel.Warning, e, Message, memberName, sourceFilePath, sourceLineNumber);

        public WebErrorLog Error(Exception e, string Message = "", [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Write(LogEventLevel.Error, e, Message, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Writes at Verbose, Serilog's lowest level, with no exception attached.
        /// </summary>
        public WebErrorLog Trace(string Message, [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Write(LogEventLevel.Verbose, null, Message, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Builds the entry before writing, so the caller receives it even when the write fails.
        /// </summary>
        private WebErrorLog Write(LogEventLevel level, Exception e, string message, string memberName, string sourceFilePath, int sourceLineNumber)
        {
            var entry = new WebErrorLog
            {
                Level = level, Description = message ?? "", FuncName = memberName, FilePath = sourceFilePath, Line = sourceLineNumber,
                ExceptionType = e?.GetType().FullName ?? "", ExceptionMessage = e?.Message ?? "", StackTrace = e?.StackTrace ?? ""
            };
            try
            {
                Serilog.ILogger logger;
                // A LogCache lookup that throws is caught here on its own, so the message is still
                // written through the fallback logger.
                try { logger = LogCache.Instance.Value.GetOrCreate(nameof(WebErrorLog)); }
                catch (Exception) { logger = Serilog.Log.Logger; }
                // Because this is a message template, Serilog keeps FuncName, FilePath, Line and
                // Description as named structured values and not only as rendered text.
                logger.Write(level, e, "{FuncName} ({FilePath}:{Line}) {Description}", memberName, sourceFilePath, sourceLineNumber, entry.Description);
            }
            catch (Exception) { }
            // Returned whether or not the write succeeded; an exception from the logger is
            // swallowed above and does not reach the caller.
            return entry;
        }
    }

    /// <summary>
    /// Lets any exception log itself, as in ex.StartLog().
    /// </summary>
    public static class WebErrorLogExtensions
    {
        /// <summary>
        /// Forwards the call-site values it received, so the entry names the code that called
        /// ex.StartLog. It logs at Error through the first StartLog overload.
        /// </summary>
        public static WebErrorLog StartLog(this Exception e, string Message = "", [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => WebErrorLog.ErrorLogInstance.StartLog(e, Message, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Writes at the same Error level as StartLog above, through Error(); the two extensions
        /// differ only in name.
        /// </summary>
        public static WebErrorLog StartErrorLog(this Exception e, string Message = "", [CallerMemberName] string memberName = "",
            [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => WebErrorLog.ErrorLogInstance.Error(e, Message, memberName, sourceFilePath, sourceLineNumber);
    }
}
