/*
 * The result of a function that saves, sends or checks something: it collects messages (errors,
 * warnings and information), each with its state, the system it came from, a key and the place in
 * the code that added it. HasError tells whether any of them is an error, or it was set.
 */
using PacketParser.BusinessLayer.Interfaces;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace PacketParser.BusinessLayer
{
    /// <summary>
    /// ToString returns only Message, so joining messages, as ReturnedSaveFuncInfo.ToString does,
    /// lists their texts without state or key.
    /// </summary>
    public class ReturnedMessage
    {
        /// <summary>
        /// Decides whether this message counts as an error through ErrorStates.
        /// </summary>
        public Entities.ReturnedState State { get; set; }
        public EnSystem System { get; set; }
        /// <summary>
        /// Message, Key and the caller fields start as "", and Add turns a null message or key into
        /// "".
        /// </summary>
        public string Message { get; set; } = "";
        public string Key { get; set; } = "";
        public string MemberName { get; set; } = "";
        public string SourceFilePath { get; set; } = "";
        public int SourceLineNumber { get; set; }
        public override string ToString() => Message;
    }

    public class ReturnedSaveFuncInfo : IReturnedSaveFuncInfo
    {
        /// <summary>
        /// HasError, ErrorMessage and ErrorList all test membership in this set, so changing it
        /// changes all three at once; Warning and Information fall outside it.
        /// </summary>
        private static readonly Entities.ReturnedState[] ErrorStates = { Entities.ReturnedState.Error, Entities.ReturnedState.ValidationError, Entities.ReturnedState.DepError, Entities.ReturnedState.Corrupted };

        /// <summary>
        /// The list itself is the lock object. Every read and write in this class locks on it, and
        /// merges lock the other result's list the same way.
        /// </summary>
        public List<ReturnedMessage> Messages { get; } = new List<ReturnedMessage>();

        /// <summary>
        /// A manual flag. Setting HasError to false does not hide error messages, because the
        /// getter also scans Messages; with one Error message it still returns true.
        /// </summary>
        private bool _hasError;

        /// <summary>
        /// Recomputed on each read, so it reflects messages added since the last check.
        /// </summary>
        public bool HasError { get { lock (Messages) return _hasError || Messages.Any(m => ErrorStates.Contains(m.State)); } set => _hasError = value; }

        /// <summary>
        /// Messages are joined with "\r\n"; the result is "" when there are none.
        /// </summary>
        public string ErrorMessage => Join(m => ErrorStates.Contains(m.State));

        public string WarningMessage => Join(m => m.State == Entities.ReturnedState.Warning);

        /// <summary>
        /// A snapshot list: messages added later do not appear in it.
        /// </summary>
        public List<string> ErrorList { get { lock (Messages) return Messages.Where(m => ErrorStates.Contains(m.State)).Select(m => m.Message).ToList(); } }

        public ReturnedSaveFuncInfo()
        {
        }

        /// <summary>
        /// Starts with the messages that the given result already holds.
        /// </summary>
        public ReturnedSaveFuncInfo(IReturnedSaveFuncInfo returnedSaveFuncInfo)
        {
            // Only messages are taken over; the source's manual HasError flag is not. The same
            // ReturnedMessage objects end up in both lists.
            if (returnedSaveFuncInfo?.Messages != null)
                Add(returnedSaveFuncInfo.Messages);
        }

        private string Join(Func<ReturnedMessage, bool> filter)
        {
            lock (Messages) return string.Join("\r\n", Messages.Where(filter).Select(m => m.Message));
        }

        private void Add(IEnumerable<ReturnedMessage> messages)
        {
            // Enumerates the input outside the lock, so a lazy sequence runs before this list is
            // locked.
            var list = messages.ToList();
            lock (Messages) Messages.AddRange(list);
        }

        private ReturnedSaveFuncInfo Add(Entities.ReturnedState state, EnSystem system, string message, string key, string memberName, string sourceFilePath, int sourceLineNumber)
        {
            Add(new[] { new ReturnedMessage { State = state, System = system, Message = message ?? "", Key = key ?? "", MemberName = memberName, SourceFilePath = sourceFilePath, SourceLineNumber = sourceLineNumber } });
            return this;
        }

        public ReturnedSaveFuncInfo AddReturnedValue(Exception exception, string descriptions = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // A null exception gives "". With exception text "Timeout" and description "Save" the
            // message is "Timeout//Save", and the key is the exception's type name.
            var message = exception?.Message ?? "";
            if (!string.IsNullOrEmpty(descriptions))
                message += "//" + descriptions;
            return Add(Entities.ReturnedState.Error, EnSystem.ClientSystem, message, exception?.GetType().Name, memberName, sourceFilePath, sourceLineNumber);
        }

        /// <summary>
        /// RVType is stored as the message Key.
        /// </summary>
        public ReturnedSaveFuncInfo AddReturnedValue(Entities.ReturnedState state, string message, string RVType = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(state, EnSystem.ClientSystem, message, RVType, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Takes over the messages of another result, except those in the state to ignore.
        /// </summary>
        public ReturnedSaveFuncInfo AddReturnedValue(ReturnedSaveFuncInfo returnedSaveFuncInfo, Entities.ReturnedState ignoreStates = Entities.ReturnedState.None, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // Merging a result into itself would double every message, so that case and null
            // return at once.
            if (returnedSaveFuncInfo == null || ReferenceEquals(returnedSaveFuncInfo, this))
                return this;
            List<ReturnedMessage> messages;
            // Copies under the source's lock and releases it before Add locks this list, so the
            // two locks are never held together.
            lock (returnedSaveFuncInfo.Messages)
                messages = returnedSaveFuncInfo.Messages.Where(m => ignoreStates == Entities.ReturnedState.None || m.State != ignoreStates).ToList();
            Add(messages);
            return this;
        }

        public ReturnedSaveFuncInfo AddReturnedValue(IEnumerable<ReturnedSaveFuncInfo> returnedSaveFuncInfos, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // A null sequence adds nothing, and null items are skipped by the single-result
            // overload.
            foreach (var item in returnedSaveFuncInfos ?? Enumerable.Empty<ReturnedSaveFuncInfo>())
                AddReturnedValue(item, Entities.ReturnedState.None, memberName, sourceFilePath, sourceLineNumber);
            return this;
        }

        public ReturnedSaveFuncInfo AddError(EnSystem system, string message, string key = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Error, system, message, key, memberName, sourceFilePath, sourceLineNumber);

        public ReturnedSaveFuncInfo AddError(string message, string key = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Error, EnSystem.ClientSystem, message, key, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Messages are added as they are, whatever their State, so a Warning passed here stays a
        /// Warning.
        /// </summary>
        public ReturnedSaveFuncInfo AddError(IEnumerable<ReturnedMessage> messages)
        {
            Add(messages ?? Enumerable.Empty<ReturnedMessage>());
            return this;
        }

        /// <summary>
        /// The message is translated before it is stored, and the key is the literal "message" from
        /// nameof.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> AddErrorAsync(EnSystem system, string message, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Error, system, await Utilities.GetTranslateAsync(message), nameof(message), memberName, sourceFilePath, sourceLineNumber);

        public ReturnedSaveFuncInfo AddWarning(string message, string key = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Warning, EnSystem.ClientSystem, message, key, memberName, sourceFilePath, sourceLineNumber);

        public ReturnedSaveFuncInfo AddInformation(string message, string key = "", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Information, EnSystem.ClientSystem, message, key, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// A status code outside 2xx is an error.
        /// </summary>
        public ReturnedSaveFuncInfo AddReturnedHttpStatusCode(HttpStatusCode statusCode, Exception exception = null, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            // 204 adds nothing, while any status outside 200..299, including 1xx and 3xx, is
            // recorded.
            if ((int)statusCode >= 200 && (int)statusCode < 300)
                return this;
            // 404 gives "HTTP 404 NotFound" with key "NotFound" under EnSystem.WebService, and an
            // exception's text follows after "//".
            var message = $"HTTP {(int)statusCode} {statusCode}" + (exception == null ? "" : "//" + exception.Message);
            return Add(Entities.ReturnedState.Error, EnSystem.WebService, message, statusCode.ToString(), memberName, sourceFilePath, sourceLineNumber);
        }

        public ReturnedSaveFuncInfo AddErrorTokenIsCancelled(string message = "token is Cancelled!", string key = "CancellationToken", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => Add(Entities.ReturnedState.Error, EnSystem.ClientSystem, $"{message}//{memberName}//{sourceFilePath}//{sourceLineNumber}", key, memberName, sourceFilePath, sourceLineNumber);

        public async Task<ReturnedSaveFuncInfo> AddErrorTokenIsCancelledAsync(string message = "token is Cancelled!", string key = "CancellationToken", [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
            => AddErrorTokenIsCancelled(await Utilities.GetTranslateAsync(message), key, memberName, sourceFilePath, sourceLineNumber);

        /// <summary>
        /// Uses ReturnedMessage.ToString, so every message's text, of every state, goes on its own
        /// line.
        /// </summary>
        public override string ToString() => string.Join("\r\n", Messages);
    }
}
