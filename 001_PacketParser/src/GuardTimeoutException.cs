/*
 * Derives from OperationCanceledException, so handlers that catch cancellation also catch guard
 * timeouts.
 */
using System;

namespace PacketParser
{
    public class GuardTimeoutException : OperationCanceledException
    {
    }
}
