/*
 * Extends the base result type with a typed value and re-declares its error and merge helpers so
 * that each one returns this subclass, which lets calls chain without casts. The error helpers
 * first check the message, then pass the text and the caller details to a base AddError overload.
 * Any exception raised inside that call is logged through Serilog and swallowed, and the same
 * instance is returned. Merging another result first copies its value when it carries the same T,
 * then hands the rest of the work to the base merge.
 */
using PacketParser.Entities;

using Serilog;

using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace PacketParser.BusinessLayer
{
    public class ReturnedSaveFuncInfoWithValue<T> : ReturnedSaveFuncInfo
    {
        /// <summary>
        /// Payload carried with the result; AddReturnedValue replaces it only when merging from a
        /// result of the same T with changeValue true.
        /// </summary>
        public T value { get; set; }

        /// <summary>
        /// Records a cancellation error, keyed "CancellationToken" by default, with the caller
        /// details appended to the text, e.g. "token is Cancelled!//SaveAsync//C:\src\Svc.cs//42".
        /// A null or empty message throws before the try, so that exception reaches the caller,
        /// unlike failures inside the base call.
        /// </summary>
        public new ReturnedSaveFuncInfoWithValue<T> AddErrorTokenIsCancelled(string message = "token is Cancelled!", string key = "CancellationToken", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                AddError(EnSystem.ClientSystem, $"{message}//{memberName}//{sourceFilePath}//{sourceLineNumber}", key, memberName, sourceFilePath, sourceLineNumber);
            }
            catch (Exception ex2)
            {
                Log.Error(ex2, $"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}\r\nsourceLineNumber:{sourceLineNumber}");
            }


            return this;
        }

        /// <summary>
        /// Works like AddErrorTokenIsCancelled, except that the message first goes through
        /// Utilities.GetTranslateAsync and the caller suffix is appended to the translated text; if
        /// translation throws, the exception is logged and no entry is added.
        /// </summary>
        public new async Task<ReturnedSaveFuncInfoWithValue<T>> AddErrorTokenIsCancelledAsync(string message = "token is Cancelled!", string key = "CancellationToken", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                string state = await Utilities.GetTranslateAsync( message);
                AddError(EnSystem.ClientSystem, $"{state}//{memberName}//{sourceFilePath}//{sourceLineNumber}", key, memberName, sourceFilePath, sourceLineNumber);
            }
            catch (Exception ex2)
            {
                Log.Error(ex2, $"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}\r\nsourceLineNumber:{sourceLineNumber}");
            }


            return this;
        }

        /// <summary>
        /// Hides the base overload only to return the subclass type; the exception and the caller
        /// details captured at the call site pass through unchanged.
        /// </summary>
        public new ReturnedSaveFuncInfoWithValue<T> AddReturnedValue(Exception exception, string descriptions = "", [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            base.AddReturnedValue(exception, descriptions, memberName, sourceFilePath, sourceLineNumber);
            return this;
        }


        public new ReturnedSaveFuncInfoWithValue<T> AddError(EnSystem system, string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                // The key passed is nameof(message), which is the literal "message", and unlike
                // the cancellation helpers this adds no caller suffix to the text.
                AddError(system, message, nameof(message), memberName, sourceFilePath, sourceLineNumber);
            }
            catch (Exception ex2)
            {
                Log.Error(ex2, $"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}\r\nsourceLineNumber:{sourceLineNumber}");
            }


            return this;
        }

        public new async Task<ReturnedSaveFuncInfoWithValue<T>> AddErrorAsync(EnSystem system, string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentNullException(nameof(message));
            }
            try
            {
                // Translation is awaited first, and the translated text is stored as is, without
                // the caller suffix that AddErrorTokenIsCancelledAsync adds.
                AddError(system, await Utilities.GetTranslateAsync(message), nameof(message), memberName, sourceFilePath, sourceLineNumber);
            }
            catch (Exception ex2)
            {
                Log.Error(ex2, $"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}\r\nsourceLineNumber:{sourceLineNumber}");
            }


            return this;
        }

        public new ReturnedSaveFuncInfoWithValue<T> AddError(string message, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {

            // Resolves to the EnSystem overload above and forwards the received caller details, so
            // the log names this method's caller. An empty message is rejected there, not here.
            AddError(EnSystem.ClientSystem, message, memberName, sourceFilePath, sourceLineNumber);

            return this;
        }

        public new ReturnedSaveFuncInfoWithValue<T> AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo, Entities.ReturnedState ignoreStates = Entities.ReturnedState.None, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            // Binds to the overload that takes changeValue and passes true, so a merge through
            // this signature copies the source's value whenever its type matches.
            AddReturnedValue(returnedSaveFuncInfo, true, ignoreStates, memberName, sourceFilePath, sourceLineNumber);
            return this;
        }

        public ReturnedSaveFuncInfoWithValue<T> AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo, bool changeValue, Entities.ReturnedState ignoreStates = Entities.ReturnedState.None, [System.Runtime.CompilerServices.CallerMemberName] string memberName = "", [System.Runtime.CompilerServices.CallerFilePath] string sourceFilePath = "", [System.Runtime.CompilerServices.CallerLineNumber] int sourceLineNumber = 0)
        {
            try
            {
                // This throw sits inside the try, so a null source is logged and the instance
                // comes back unchanged instead of the exception reaching the caller.
                if (returnedSaveFuncInfo == null)
                {
                    throw new ArgumentNullException(nameof(returnedSaveFuncInfo));
                }
                // Matches only when the source's runtime type is ReturnedSaveFuncInfoWithValue<T>
                // for this same T, or derives from it. A result with another type argument leaves
                // value as it is but is still merged below. The copy happens before the base
                // merge, so it stays even if that merge throws.
                if (returnedSaveFuncInfo is ReturnedSaveFuncInfoWithValue<T> vl && changeValue)
                {
                    value = vl.value;
                }
                base.AddReturnedValue(returnedSaveFuncInfo, ignoreStates, memberName, sourceFilePath, sourceLineNumber);
                return this;
            }
            catch (Exception ex2)
            {
                Log.Error(ex2, $"memberName:{memberName}\r\nsourceFilePath:{sourceFilePath}\r\nsourceLineNumber:{sourceLineNumber}");
                return this;
            }
        }
    }
}
