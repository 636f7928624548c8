/*
 * Fluent configuration for tracing. Each Set method writes straight into static members of
 * TraceStatistician or JaegerMonitor and returns the builder for chaining. Settings therefore
 * apply to the whole process and persist across builder instances. Build() ends the chain: it does
 * nothing when tracing is disabled, requires a source otherwise, and then creates a
 * TraceStatistician with any metrics engine given to SetMetrics. SetEnabled(true) and SetSource
 * must run before Build for tracing to start.
 */
using Microsoft.Extensions.Options;
using PacketParser.Entities;
using PacketParser.Performance.Monitor;
using System;

namespace PacketParser
{
    public class JaegerBuilder
    {
        Serilog.ILogger logger;
        public JaegerBuilder()
        {
            logger = Serilog.Log.Logger;
        }

        public JaegerBuilder(Serilog.ILogger logger)
        {
            this.logger = logger;
        }

        bool consoleExporter;
        string depUser_Username = "";
        string serviceName = ENSource.None.ToString();

        PacketParser.Performance.Monitor.ITraceSummaryMetrics _metricsEngine;

        public JaegerBuilder SetIme(long ime)
        {
            TraceStatistician.AndroidIme = ime;
            return this;
        }
        public JaegerBuilder SetVersion(string version)
        {
            TraceStatistician.VersionStr = version;
            return this;
        }
        public JaegerBuilder SetVersion(int version)
        {
            TraceStatistician.Version = version;
            return this;
        }
        public JaegerBuilder SetSource(ENSource source)
        {
            TraceStatistician.ENSource = source;
            return this;
        }
        public JaegerBuilder SetLock(long lk)
        {
            TraceStatistician.LKSerial = lk;
            return this;
        }
        public JaegerBuilder SetEnabled(bool isActive)
        {
            JaegerMonitor.IsEnable = isActive;
            return this;
        }
        public JaegerBuilder SetExpireDate(DateTime date)
        {
            JaegerMonitor.ExpireDate = date;
            return this;
        }
        public JaegerBuilder SetUsername(string username)
        {
            depUser_Username = username;
            TraceStatistician.Username = username;
            return this;
        }
        public JaegerBuilder SetServiceName(string serviceName)
        {
            this.serviceName = serviceName;
            return this;
        }
        public JaegerBuilder SetPassword(string password)
        {
            TraceStatistician.Password = password;
            return this;
        }
        /// <summary>
        /// Creates a TraceStatistician at once, even when no engine is passed, but keeps the engine
        /// for Build only when one is given.
        /// </summary>
        public JaegerBuilder SetMetrics(ITraceSummaryMetrics metricsEngine = default)
        {
            _ = new TraceStatistician(metricsEngine);
            if (metricsEngine != default)
            {
                this._metricsEngine = metricsEngine;
            }
            return this;
        }
        public JaegerBuilder AddConsoleExporter()
        {
            consoleExporter = true;
            return this;
        }
        public void Build()
        {
            #region config

            // When tracing is disabled, Build returns before the source check, so an unset source
            // raises no error.
            if (JaegerMonitor.IsEnable == false)
            {
                return;
            }

            // The check reads static state, so a source set earlier in the process by any builder
            // satisfies it.
            if (TraceStatistician.ENSource == ENSource.None)
                throw new InvalidOperationException("Source has not been set");

            #endregion

            // Passes the engine stored by SetMetrics, or null when none was given.
            _ = new TraceStatistician(_metricsEngine);

        }
    }
}
