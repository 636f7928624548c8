using System;

namespace SharedPerformanceEntites.Entities.Interfaces
{
    public interface INpDisposable : IDisposable
    {
        /// <summary>
        ///     Is the thing disposed and no longer valid to access?
        /// </summary>
        bool IsDisposed { get; }
    }
}
