/*
 * Routes Microsoft.Extensions.Logging calls into ErrorLogInstance.StartLog, filtered by a minimum
 * level. The provider hands out one cached logger per category, and each logger fixes the
 * provider's current minimum level when it is first created. The options-monitor constructor keeps
 * that level in step with configuration changes.
 */
namespace PacketParser
{
    using Microsoft.Extensions.Logging;
    using System;
    using System.Collections.Concurrent;
    using static PacketParser.Entities.WebErrorLog;
    using Microsoft.Extensions.Options;

    public class NpLogger : Microsoft.Extensions.Logging.ILogger
    {
        readonly LogLevel _logLevel;
        public NpLogger(string name, LogLevel logLevel)
        {
            _logLevel = logLevel;
        }
        public IDisposable BeginScope<TState>(TState state)
        {
            return null;
        }
        public bool IsEnabled(LogLevel logLevel)
        {
            // Inclusive threshold: with a minimum of Error, Error and Critical pass while Warning
            // is dropped.
            return logLevel >= _logLevel;
        }
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel))
            {
                return;
            }

            // StartLog always receives an exception, so a plain message is wrapped in a new one
            // carrying the formatted text, and the formatter runs again below with it.
            if (exception == null)
            {
                exception = new Exception(formatter(state, exception));
            }
            ErrorLogInstance.StartLog(exception, formatter(state, exception), logLevel);
        }
    }
    public class NpLoggerProvider : ILoggerProvider
    {
        readonly ConcurrentDictionary<string, NpLogger> _loggers = new ConcurrentDictionary<string, NpLogger>();
        private LogLevel _logLevel;
        private readonly IDisposable _onChangeToken;
        private NpLoggerConfiguration _currentConfig;
        public NpLoggerProvider(LogLevel logLevel)
        {
            _logLevel = logLevel;

        }
        public NpLoggerProvider(IOptionsMonitor<NpLoggerConfiguration> config)
        {
            _currentConfig = config.CurrentValue;
            _logLevel = _currentConfig.MinLogLevel;
            // Later updates reach only loggers created afterwards, since existing loggers keep
            // their own copy of the level.
            _onChangeToken = config.OnChange(updatedConfig => { _currentConfig = updatedConfig; _logLevel = updatedConfig.MinLogLevel; });
        }
        public NpLoggerProvider(NpLoggerConfiguration configuration)
        {
            _logLevel = configuration.MinLogLevel;
        }
        public Microsoft.Extensions.Logging.ILogger CreateLogger(string categoryName)
        {
            // Repeated requests for the same category return the same logger instance.
            return _loggers.GetOrAdd(categoryName, name => new NpLogger(name, _logLevel));
        }
        public void Dispose()
        {
            _loggers.Clear();
            _onChangeToken?.Dispose();
        }
    }
}
