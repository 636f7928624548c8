/*
 * A logging contract. The caller's member, file and line are filled in at each call site, trycount
 * defaults to 10 and group to None.
 */
using System;
using System.Runtime.CompilerServices;
using PacketParser.Entities;

namespace PacketParser
{
    public interface ILogger
    {


        void SaveLog(string message, Entities.EnGroup @group = Entities.EnGroup.None, DateTime? date = null, short trycount = 10, [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

    }
}
