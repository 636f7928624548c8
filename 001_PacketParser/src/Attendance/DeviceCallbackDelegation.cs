/*
 * Callback signatures for attendance terminal events. Admin-log and alarm-log callbacks return a
 * save result asynchronously, while ping callbacks return nothing and carry a timeLive value. Each
 * one passes the terminal type, id, serial number, transaction id and the TerminalEbio instance.
 */
using System;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace PacketParser.Attendance
{
    public delegate Task<ReturnedSaveFuncInfo> AdminLogCallback(string TerminalType, int TerminalID, string SerialNumber, int TransactionID, DateTime LogTime, long AdminID, long UserID, string Action, int Result, TerminalEbio terminal);

    public delegate Task<ReturnedSaveFuncInfo> AlarmLogCallback(string TerminalType, int TerminalID, string SerialNumber, int TransactionID, DateTime LogTime, long UserID, int DoorID, string AlarmType, TerminalEbio terminal);

    public delegate void PingCallback(string TerminalType, int TerminalID, string SerialNumber, int TransactionID, DateTime timeLive, TerminalEbio terminal);
    
}
