/*
 * Exposes the parser's connection and two async events carrying FactorEventArgs and
 * PacketEventArgs.
 */
using PacketParser.Entities;
using PacketParser.Scale.EventArguments;
using PacketParser.Scale.Services;
using System;
using System.Threading.Tasks;

namespace PacketParser.Scale;

public interface IScalePacketParser
{
    /// <summary>
    /// واسط اتصال
    /// </summary>
    IScaleConnection Connection { get; }

    /// <summary>
    /// These events return a Task, so whoever raises them must await each handler. A plain invoke
    /// returns only the last handler's Task.
    /// </summary>
    event Func<object, FactorEventArgs, Task> NewFactor;
    event Func<object, PacketEventArgs, Task> NewMessage;
}
