/*
 * Stand-in for a shop scale with a PLU memory and a stored sale, reached over TCP or a serial line
 * (PacketParser.Assistance.Net.BaseTcpClientConnection / Assistance.SerialPort talk to it;
 * Scale.Entities.FactorModel and ProductModel read its answers).
 *
 *   mono ScaleDevice.exe <port>                TCP on 127.0.0.1:<port>, one connection after another
 *   mono ScaleDevice.exe --serial <device>     on a serial device, e.g. one end of a socat pty pair
 *
 * Commands end with '$'; answers are framed '@...$':
 *   PING$     @OK$
 *   RECEIPT$  the stored sale as a receipt: @memory,HHmm,yyMMdd,scale,cashier,number,total,count,tax,
 *             discount,quantity,0,{plu,weight-or-count,unit price,row sum,product code}...$
 *             (row sums and totals worked out from the PLU prices; weights in grams)
 *   PLU$      the PLU memory: @D{price,name,type,code,barcode},...,$  (type 0 weight, 1 count)
 * Anything else is not answered.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ScaleDevice
{
    internal static class Program
    {
        private class Plu
        {
            public int Price;
            public string Name;
            public int Type;
            public string Code;
            public string Barcode;
        }

        private static readonly Plu[] Memory =
        {
            new Plu { Price = 120000, Name = "Apple", Type = 0, Code = "101", Barcode = "6260000000017" },
            new Plu { Price = 45000, Name = "Bread", Type = 1, Code = "102", Barcode = "6260000000024" },
            new Plu { Price = 300000, Name = "Cheese", Type = 0, Code = "103", Barcode = "6260000000031" },
        };

        // The sale in the scale's memory: PLU number (1-based) and grams or pieces.
        private static readonly (int plu, int amount)[] Sale = { (1, 1250), (2, 3), (3, 400) };

        private static int Main(string[] args)
        {
            if (args.Length > 1 && args[0] == "--serial")
            {
                using var device = new FileStream(args[1], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1); // unbuffered: a tty does not seek
                Console.WriteLine("scale on " + args[1]);
                Serve(device);
                return 0;
            }
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 7401);
            listener.Start();
            Console.WriteLine("scale listening on " + listener.LocalEndpoint);
            while (true)
            {
                using var client = listener.AcceptTcpClient();
                Console.WriteLine("scale: connected");
                Serve(client.GetStream());
                Console.WriteLine("scale: connection closed");
            }
        }

        private static void Serve(Stream stream)
        {
            var encoding = Encoding.ASCII;
            var command = new StringBuilder();
            var buffer = new byte[1024];
            while (true)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (IOException)
                {
                    return;
                }
                if (count <= 0)
                    return;
                foreach (var c in encoding.GetString(buffer, 0, count))
                {
                    command.Append(c);
                    if (c != '$')
                        continue;
                    var answer = Answer(command.ToString().Trim());
                    command.Clear();
                    if (answer == null)
                        continue;
                    var bytes = encoding.GetBytes(answer);
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
            }
        }

        private static string Answer(string command)
        {
            switch (command)
            {
                case "PING$":
                    return "@OK$";
                case "PLU$":
                    return "@D" + string.Concat(Memory.Select(p => $"{p.Price},{p.Name},{p.Type},{p.Code},{p.Barcode},")) + "$";
                case "RECEIPT$":
                    var rows = Sale.Select(s =>
                    {
                        var plu = Memory[s.plu - 1];
                        var sum = plu.Type == 0 ? (long)plu.Price * s.amount / 1000 : (long)plu.Price * s.amount;
                        return (number: s.plu, s.amount, plu, sum);
                    }).ToList();
                    var total = rows.Sum(r => r.sum);
                    var now = DateTime.Now;
                    return $"@1,{now:HHmm},{now:yyMMdd},Scale1,1,17,{total},{rows.Count},0,0,{rows.Sum(r => r.amount)},0,"
                        + string.Join(",", rows.Select(r => $"{r.number},{r.amount},{r.plu.Price},{r.sum},{r.plu.Code}")) + "$";
                default:
                    Console.WriteLine("scale: unknown command " + command);
                    return null;
            }
        }
    }
}
