/*
 * Stand-in for an attendance terminal that pushes its logs over TCP to the program's listener
 * (PacketParser.Attendance.TerminalEbio reads them).
 *
 *   mono AttendanceDevice.exe <host> <port> [userId]
 *
 * It connects, then sends a TimeLog (userId punching in now), an AdminLog (admin 1 enrolling userId)
 * and a KeepAlive, each as one NUL-terminated XML <Message> with the fields TerminalEbio reads, and
 * after each waits for the reply with the same TransID (a NUL-terminated <Message> with Request and
 * TransID). Exit code 0 when every message got its reply.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace AttendanceDevice
{
    internal static class Program
    {
        private const string Header = "<TerminalType>ebio</TerminalType><TerminalID>1</TerminalID><DeviceSerialNo>STANDIN-0001</DeviceSerialNo>";

        private static int Main(string[] args)
        {
            var host = args.Length > 0 ? args[0] : "127.0.0.1";
            var port = args.Length > 1 ? int.Parse(args[1]) : 5005;
            var userId = args.Length > 2 ? args[2] : "1001";
            using var client = Connect(host, port);
            var stream = client.GetStream();
            stream.ReadTimeout = 10000;
            var now = DateTime.Now;
            var time = $"<Year>{now.Year}</Year><Month>{now.Month}</Month><Day>{now.Day}</Day><Hour>{now.Hour}</Hour><Minute>{now.Minute}</Minute><Second>{now.Second}</Second>";
            var messages = new[]
            {
                $"<Event>TimeLog</Event>{time}<UserID>{userId}</UserID><DoorID>1</DoorID><AttendStat>DutyOn</AttendStat><VerifMode>FP</VerifMode><JobCode>0</JobCode><APStat>0</APStat>",
                $"<Event>AdminLog</Event>{time}<AdminID>1</AdminID><UserID>{userId}</UserID><Action>EnrollUser</Action><Stat>0</Stat>",
                "<Event>KeepAlive</Event>",
            };
            var pending = new MemoryStream();
            for (var i = 0; i < messages.Length; i++)
            {
                var transId = i + 1;
                var text = $"<?xml version=\"1.0\"?><Message>{Header}<TransID>{transId}</TransID>{messages[i]}</Message>";
                var bytes = Encoding.ASCII.GetBytes(text + "\0");
                stream.Write(bytes, 0, bytes.Length);
                Console.WriteLine("device sent: " + text);
                if (!WaitForReply(stream, pending, transId))
                {
                    Console.WriteLine($"device: no reply to TransID {transId}");
                    return 1;
                }
            }
            return 0;
        }

        private static TcpClient Connect(string host, int port)
        {
            for (var i = 0; ; i++)
            {
                try
                {
                    return new TcpClient(host, port);
                }
                catch (SocketException) when (i < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }

        // Reads NUL-terminated replies until one carries the TransID; other replies are printed and passed over.
        private static bool WaitForReply(NetworkStream stream, MemoryStream pending, int transId)
        {
            var buffer = new byte[4096];
            while (true)
            {
                var data = pending.ToArray();
                var end = Array.IndexOf(data, (byte)0);
                if (end >= 0)
                {
                    pending.SetLength(0);
                    pending.Write(data, end + 1, data.Length - end - 1);
                    var reply = Encoding.ASCII.GetString(data, 0, end);
                    if (reply.Length == 0)
                        continue;
                    var doc = new XmlDocument();
                    doc.LoadXml(reply);
                    Console.WriteLine("device got: " + reply);
                    if (doc.DocumentElement["TransID"]?.InnerText == transId.ToString())
                        return true;
                    continue;
                }
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (IOException)
                {
                    return false;
                }
                if (count <= 0)
                    return false;
                pending.Write(buffer, 0, count);
            }
        }
    }
}
