/*
 * Serilog enrichers that add caller and version details to log events. CallerEnricher walks up the
 * call stack to the first frame outside Serilog and outside a type named WebErrorLog, and records
 * that method as Caller, FuncName and ClassName. MemberBaseExtension supplies those names. For an
 * async method's state machine frame, it searches the enclosing type for the method whose
 * AsyncStateMachineAttribute points at that state machine. If the lookup throws, it sends a
 * diagnostic report through WebTelegramMessage and returns an "exception!" text in place of a
 * name. VersionEnricher adds the executing assembly's version, building the property once per
 * enricher instance.
 */
using PacketParser.Entities;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace PacketParser.Performance
{
    public class CallerEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            // Frame 0 is Enrich itself, so the search starts three frames up and then climbs one
            // frame per pass.
            int depth = 3;
            while (true)
            {
                var frame = new System.Diagnostics.StackFrame(depth);
                // Past the top of the stack there is no method, so Caller and FuncName get a
                // placeholder and ClassName is left unset.
                if (!frame.HasMethod())
                {
                    logEvent.AddPropertyIfAbsent(new LogEventProperty("Caller", new ScalarValue("<unknown method>")));
                    logEvent.AddPropertyIfAbsent(new LogEventProperty("FuncName", new ScalarValue("<unknown method>")));
                    return;
                }
                var method = frame.GetMethod();
                // Frames inside Serilog and inside the WebErrorLog wrapper are skipped, so a log
                // written through that wrapper is attributed to the wrapper's caller.
                if (method.DeclaringType.Assembly != typeof(Serilog.Log).Assembly && method.DeclaringType.Name != "WebErrorLog")
                {
                    // Caller joins class and method, for example "OrderService.Save". For async
                    // methods both parts come from the helpers below, so the result names the
                    // async method and not its state machine.
                    string fullName = method.GetMethodDeclaringName() + "." + method.GetMethodName();
                    // AddPropertyIfAbsent keeps any value the event already carries under the same
                    // name.
                    logEvent.AddPropertyIfAbsent(new LogEventProperty("Caller", new ScalarValue(fullName)));
                    logEvent.AddPropertyIfAbsent(new LogEventProperty("FuncName", new ScalarValue(method.GetMethodName())));
                    logEvent.AddPropertyIfAbsent(new LogEventProperty("ClassName", new ScalarValue(method.GetMethodDeclaringName())));
                    return;
                }
                depth++;
            }
        }
    }
    public static class MemberBaseExtension
    {
        public static string GetMethodName(this MethodBase method)
        {
            string result;
            // An async method runs as a state machine type that implements IAsyncStateMachine and
            // is nested in the type declaring the method, so the frame's own name would be
            // MoveNext.
            if (method.DeclaringType.GetInterfaces().Any(i => i == typeof(IAsyncStateMachine)))
            {
                //--------------Async
                try
                {
                    System.Type generatedType = method.DeclaringType; //Note to get the original type
                    // Searches all declared methods of the enclosing type, whatever their
                    // visibility, for the one whose AsyncStateMachineAttribute names this state
                    // machine. FirstOrDefault yields null when none does, which gives the fallback
                    // text.
                    var foundMethod = generatedType.DeclaringType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(m => m.GetCustomAttribute<AsyncStateMachineAttribute>()?.StateMachineType == generatedType); //Note to find the method which has a StateMachineType with this type
                    result = foundMethod?.Name ?? "foundMethod_is_null";
                }
                catch (Exception ex)
                {
                    // The report lists every declared method's flags and the enclosing type. A
                    // second failure while building it only appends its own message, so the report
                    // is still sent.
                    string pn = "exception:" + ex.Message + "\r\n";
                    try
                    {
                        System.Type generatedType = method.DeclaringType; //Note to get the original type
                        var foundMethodNames = generatedType.DeclaringType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Select(p => $"✔️CGP:{p.ContainsGenericParameters}➡️N:{p.Name}➡️MT:{p.MemberType}➡️A:{p.IsAbstract}➡️G:{p.IsGenericMethod}");
                        pn += "methodNames:" + string.Join("\r\n", foundMethodNames) + "\r\n";
                        pn += $"originalType:{generatedType.DeclaringType}\r\n";
                    }
                    catch (Exception ex2)
                    {
                        pn += "\r\n❌catch exception:" + ex2.Message;
                    }
                    WebTelegramMessage.GetNp_ErrorHandler_bot().Sent2web("خطا در GetMethodName\r\n" + pn);
                    // A value is still returned, so the log event gets a name even after a
                    // failure.
                    result = "exception!\\" + ex.Message;
                }
            }
            else
            {
                result = method.Name;
            }
            return result;
        }
        /// <summary>
        /// Uses the same lookup as GetMethodName but returns the short name of the class that
        /// declares the async method.
        /// </summary>
        public static string GetMethodDeclaringName(this MethodBase method)
        {
            string result;
            if (method.DeclaringType.GetInterfaces().Any(i => i == typeof(IAsyncStateMachine)))
            {
                //--------------Async
                try
                {
                    System.Type generatedType = method.DeclaringType; //Note to get the original type
                    var foundMethod = generatedType.DeclaringType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(m => m.GetCustomAttribute<AsyncStateMachineAttribute>()?.StateMachineType == generatedType);
                    result = foundMethod?.DeclaringType?.Name ?? "FoundMethodIsNull!!";
                }
                catch (Exception ex)
                {
                    string pn = "exception:" + ex.Message + "\r\n";
                    try
                    {
                        System.Type generatedType = method.DeclaringType; //Note to get the original type
                        var foundMethodNames = generatedType.DeclaringType.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Select(p => $"✔️CGP:{p.ContainsGenericParameters}➡️N:{p.Name}➡️MT:{p.MemberType}➡️A:{p.IsAbstract}➡️G:{p.IsGenericMethod}");
                        pn += "methodNames:" + string.Join("\r\n", foundMethodNames) + "\r\n";
                        pn += $"originalType:{generatedType.DeclaringType}\r\n";
                    }
                    catch (Exception ex2)
                    {
                        pn += "\r\n❌catch exception:" + ex2.Message;
                    }
                    WebTelegramMessage.GetNp_ErrorHandler_bot().Sent2web(pn);
                    result = "exception!\\" + ex.Message;
                }
            }
            else
            {
                // Name has no namespace, so ClassName is the bare type name.
                result = method.DeclaringType.Name;
            }
            return result;
        }

    }
    public class VersionEnricher : ILogEventEnricher
    {
        public const string VersionPropertyName = "Version";

        /// <summary>
        /// Built on the first Enrich call and reused for every later event passed to this instance.
        /// </summary>
        private LogEventProperty _cachedVersionProperty;

        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            logEvent.AddPropertyIfAbsent(this.GetLogEventProperty(propertyFactory));
        }

        private LogEventProperty GetLogEventProperty(ILogEventPropertyFactory propertyFactory)
        {
            if (this._cachedVersionProperty == null)
            {
                this._cachedVersionProperty = CreateProperty(propertyFactory);
            }

            return this._cachedVersionProperty;
        }

        /// <summary>
        /// GetExecutingAssembly reports the assembly of the method that calls it, and blocking
        /// inlining keeps that method in this assembly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static LogEventProperty CreateProperty(ILogEventPropertyFactory propertyFactory)
        {
            return propertyFactory.CreateProperty(VersionPropertyName, Assembly.GetExecutingAssembly().GetName().Version.ToString());
        }
    }
}
