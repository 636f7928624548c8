/*
 * Declares an async callback that takes one terminal time log's fields and its TerminalEbio and
 * returns a ReturnedSaveFuncInfo.
 */
using System;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;

namespace PacketParser.Attendance
{
    public delegate Task<ReturnedSaveFuncInfo> TimeLogCallback(string TerminalType, int TerminalID, string SerialNumber, int TransactionID, DateTime LogTime, long UserID, int DoorID, string AttendStat, string VerifMode, int JobCode, string APStat, byte[] Photo, TerminalEbio terminal);
}
