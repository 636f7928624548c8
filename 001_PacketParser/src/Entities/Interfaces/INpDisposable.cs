/*
 * IDisposable that also reports, through IsDisposed, whether the object is disposed.
 */
using System;

namespace PacketParser.Entities.Interfaces
{
    public interface INpDisposable : IDisposable
    {
        bool IsDisposed { get; }
    }
}
