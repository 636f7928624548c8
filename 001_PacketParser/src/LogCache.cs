/*
 * Holds one process-wide dictionary of loggers keyed by name. Init must run first: it stores the
 * source, version, path, optional lk and file settings, then marks the cache ready. GetOrCreate
 * checks that the stored path exists and returns any cached logger for the name. Otherwise it
 * builds one enriched with Source, Version and, when set, Lk, and caches it. Set lets callers
 * store their own logger under a name, and the named getters read fixed keys through Get,
 * returning null until something is stored there.
 */
using PacketParser.Entities;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using System;
using System.Collections.Generic;
using System.IO;

namespace PacketParser
{
    public class LogCache
    {
        /// <summary>
        /// Maps each logger name to its logger using the default case-sensitive string comparer, so
        /// "ContextLogger" and "contextlogger" are separate entries.
        /// </summary>
        Dictionary<string, Serilog.ILogger> _Cache = new Dictionary<string, Serilog.ILogger>();
        /// <summary>
        /// Lazy builds the single shared LogCache on the first access of Value.
        /// </summary>
        public static Lazy<LogCache> Instance = new Lazy<LogCache>(() => new LogCache());

        #region initilized

        private ENSource _Source;
        private string _Path;
        private string _Version;
        private string _Lock;
        private LogEventLevel _RestrictedToMinimumLevel;
        private bool _Buffered;
        private bool _Shared;
        private bool _RollOnFileSizeLimit;
        private bool _IsInitialized;
        private int? _RetainedFileCountLimit;
        private RollingInterval _RollingInterval;
        private long? _FileSizeLimitBytes;

        #endregion
        /// <summary>
        /// Returns null instead of throwing when the name was never created or set.
        /// </summary>
        public Serilog.ILogger Get(string loggerName)
        {
            if (this._Cache.ContainsKey(loggerName))
                return this._Cache[loggerName];

            return null;
        }
        public Serilog.ILogger GetConnectionLogger()
        {
            return this.Get("ConnectionLogger");
        }
        public Serilog.ILogger GetLkLogger()
        {
            return this.Get("LkLogger");
        }
        public Serilog.ILogger GetHesabYarLogger()
        {
            return this.Get("HesabYarLogger");
        }
        public Serilog.ILogger GetContextLogger()
        {
            return this.Get("ContextLogger");
        }
        /// <summary>
        /// Checks run in this order: an empty path throws ArgumentException, a missing directory
        /// throws Exception, and an uninitialized cache throws InvalidOperationException. Because
        /// of this, even an already cached name cannot be read here before Init.
        /// </summary>
        public Serilog.ILogger GetOrCreate(string loggerName)
        {
            if (string.IsNullOrEmpty(this._Path))
                throw new ArgumentException("not initialized");

            if (!Directory.Exists(_Path))
                throw new Exception("directory does not exists (" + _Path + ")");

            if(!this._IsInitialized)
                throw new InvalidOperationException("Cache is not inititialized, therefore it can not create new loggers");

            if (this._Cache.ContainsKey(loggerName))
                return this._Cache[loggerName];

            var configuration = new LoggerConfiguration()
                  .Enrich.WithProperty("Source", _Source.ToString())
                  .Enrich.WithProperty("Version", _Version);

            // Lk is only added when lk is non-empty, so the default "" leaves it off.
            if (!string.IsNullOrEmpty(_Lock))
                configuration.Enrich.WithProperty("Lk", _Lock);
            configuration.WriteTo.File(Path.Combine(_Path, loggerName + ".log"), _RestrictedToMinimumLevel,
                fileSizeLimitBytes: _FileSizeLimitBytes, buffered: _Buffered, shared: _Shared, rollingInterval: _RollingInterval,
                rollOnFileSizeLimit: _RollOnFileSizeLimit, retainedFileCountLimit: _RetainedFileCountLimit);

            var logger = configuration.CreateLogger();

            // Add cannot meet a duplicate key here because the ContainsKey check above returns
            // early.
            this._Cache.Add(loggerName, logger);

            return logger;
        }
        /// <summary>
        /// Replaces an existing entry or adds a new one, so a repeated name overwrites instead of
        /// throwing.
        /// </summary>
        public void Set(string loggerName, Serilog.ILogger logger)
        {
            if (this._Cache.ContainsKey(loggerName))
                this._Cache[loggerName] = logger;
            else
                this._Cache.Add(loggerName, logger);
        }

        /// <summary>
        /// Calling Init again overwrites every setting, but loggers already cached keep the Source,
        /// Version and Lk they were built with. The default fileSizeLimitBytes is 1024 * 1024 *
        /// 1024 = 1,073,741,824 bytes.
        /// </summary>
        public void Init(ENSource source, string version, string path,
            string lk = "",
            LogEventLevel restrictedToMinimumLevel = LogEventLevel.Information,
            long? fileSizeLimitBytes = 1024 * 1024 * 1024,
            bool buffered = false, bool shared = false,
            RollingInterval rollingInterval = RollingInterval.Infinite,
            bool rollOnFileSizeLimit = false,
            int? retainedFileCountLimit = 31)
        {
            this._Source = source;
            this._Lock = lk;
            this._Version = version;
            this._Path = path;

            this._RestrictedToMinimumLevel = restrictedToMinimumLevel;
            this._FileSizeLimitBytes = fileSizeLimitBytes;
            this._Buffered = buffered;
            this._Shared = shared;
            this._RollingInterval = rollingInterval;
            this._RollOnFileSizeLimit = rollOnFileSizeLimit;
            this._RetainedFileCountLimit = retainedFileCountLimit;
            this._IsInitialized = true;
        }
    }
}
