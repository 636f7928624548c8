/*
 * Gives scale command providers a shared base. The constructor stores the connection, event
 * receiver, scale info and logger. It asks the subclass for a packet parser and subscribes to that
 * parser's NewFactor event. It also creates a single-slot semaphore that subclasses can use to run
 * one command at a time. Subclasses supply reading the last unfetched receipt and writing one PLU
 * memory, and the batch write is built on that single write. Dispose detaches the parser and
 * disposes the connection and semaphore, so calls made after it find those members null.
 */
namespace PacketParser.Scale.Provider
{
    using PacketParser.BusinessLayer;
    using PacketParser.Entities.Interfaces;
    using PacketParser.Scale.Entities;
    using PacketParser.Scale.EventArguments;
    using Serilog;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public abstract class BaseCommandProvider : IScaleCommandProvider, INpDisposable
    {
        private bool _isDisposed = false;

        protected ILogger logger;

        public IScalePacketParser PacketParser
        {
            get;
            private set;
        }

        protected IScaleEventReceiver receiver
        {
            get;
            private set;
        }

        protected readonly MicroScaleInfo info;

        protected IScaleConnection connection
        {
            get;
            private set;
        }

        protected SemaphoreSlim sem;

        public BaseCommandProvider(IScaleConnection connection, IScaleEventReceiver receiver, MicroScaleInfo info, ILogger logger)
        {
            this.logger = logger;

            this.receiver = receiver;
            this.info = info;
            this.connection = connection;

            // This is a virtual call from the constructor, so the override runs before the derived
            // constructor body and can rely only on the fields assigned above or on field
            // initializers.
            PacketParser = this.GenerateScalePacketParser();
            // A null parser is allowed; the provider then never receives NewFactor notifications.
            if (PacketParser != null)
                PacketParser.NewFactor += PacketParser_NewFactor;

            // Initial and maximum count of 1 make this a mutual-exclusion lock: a second WaitAsync
            // blocks until the first holder calls Release.
            sem = new SemaphoreSlim(1, 1);
        }

        /// <summary>
        /// The default handler ignores new factors; subclasses override it to react to receipts the
        /// parser produces.
        /// </summary>
        protected virtual Task PacketParser_NewFactor(object sender, FactorEventArgs e)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Called once, from the constructor; its result becomes PacketParser and may be null.
        /// </summary>
        protected abstract IScalePacketParser GenerateScalePacketParser();

        public Task ClearMemory(int scaleNumber, uint index, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.CompletedTask;
        }

        public bool IsDisposed => _isDisposed;

        /// <summary>
        /// Safe to call repeatedly: the flag is set first, so a second call returns at once.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if (_isDisposed) return;

                _isDisposed = true;

                // The handler is removed before the reference is dropped, so the parser no longer
                // holds a delegate back to this provider.
                if (PacketParser != null)
                    PacketParser.NewFactor -= PacketParser_NewFactor;

                PacketParser = null;
                logger = null;
                receiver = null;

                // The connection is disposed here, so the provider owns it; the parser and
                // receiver are only released, not disposed.
                connection?.Dispose();
                connection = null;

                sem?.Dispose();
                sem = null;
            }
            catch (Exception ex)
            {
                // The static Log is used because the instance logger may already have been cleared
                // above.
                Log.Error(ex, "");
            }
        }

        public Task Ping(int scaleNumber, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.CompletedTask;
        }

        public Task<DisplayModel> ReadDisplay(int scaleNumber, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.FromResult<DisplayModel>(null);
        }

        public Task<ProductModel> ReadPluMemory(int scaleNumber, int memoryIndex, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.FromResult<ProductModel>(null);
        }

        public Task<List<ProductModel>> ReadPluMemoryBatch(int scaleNumber, int memoryIndex, int length, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.FromResult<List<ProductModel>>(null);
        }

        public Task<FactorModel> ReadReceipt(int scaleNumber, int receiptIndex, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.FromResult<FactorModel>(null);
        }

        public Task<List<FactorModel>> ReadReceiptBatch(int scaleNumber, int startIndex, int length, CancellationToken token = default)
        {
            try
            {
                throw new NotImplementedException();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
            }

            return Task.FromResult<List<FactorModel>>(null);
        }

        /// <summary>
        /// Implemented by each subclass; fetches the scale's most recent receipt not yet read.
        /// </summary>
        public abstract Task<FactorModel> ReadLastUnfetchedReciept(int scaleNumber, CancellationToken token = default);

        /// <summary>
        /// Implemented by each subclass; the batch write calls it once per index and content pair.
        /// </summary>
        public abstract Task<ReturnedSaveFuncInfo> WritePluMemoryAsync(int scaleNumber, int memoryIndex, PluWritableMemory content, CancellationToken token = default);

        /// <summary>
        /// Writes the pairs one after another, awaiting each write before starting the next, and
        /// collects every result in one ReturnedSaveFuncInfo. Errors are never rethrown: any
        /// exception, including a count mismatch, is logged and added to the returned result.
        /// </summary>
        public virtual async Task<ReturnedSaveFuncInfo> WritePluMemoryBatchAsync(int scaleNumber, IEnumerable<uint> memoryIndexes, IEnumerable<PluWritableMemory> contents, CancellationToken token = default)
        {
            var ret = new ReturnedSaveFuncInfo();

            try
            {
                // Null or empty contents return an empty result without reading memoryIndexes at
                // all.
                if (contents == null || !contents.Any())
                    return ret;

                // The inputs are copied to lists so the loop can index them by position.
                var mems = memoryIndexes.ToList();
                var cntns = contents.ToList();

                // For example, three indexes with two contents raise an ArgumentException, which
                // the catch below turns into a result entry, so nothing is written.
                if (memoryIndexes.Count() != contents.Count())
                    throw new ArgumentException($"memoryIndexes.Count({memoryIndexes.Count()}) != contents.Count({contents.Count()})");

                // If a write throws partway through, the results already collected are kept and
                // the remaining pairs are skipped. The uint index is cast to int unchecked, so
                // 4294967295 becomes -1.
                for (int i = 0; i < contents.Count(); i++)
                    ret.AddReturnedValue(await  this.WritePluMemoryAsync(scaleNumber, (int)mems[i], cntns[i], token));
            }
            catch (Exception ex)
            {
                Log.Error(ex, "");
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
    }
}
