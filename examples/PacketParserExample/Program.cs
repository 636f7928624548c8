// The caller's part of PacketParser's packet and device jobs, one job per argument:
//   mono PacketParserExample.exe packets|delivery|waiter|attendance|scale|serial|network
// attendance and scale start their stand-ins from stubs/ (run from the repository root).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PacketParser;
using PacketParser.Assistance;
using PacketParser.Assistance.Net;
using PacketParser.Attendance;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.EventArgs;
using PacketParser.Scale.Entities;
using PacketParser.TransferLayer.Waiters.Accounting.Product;

namespace PacketParserExample
{
    /// <summary>
    /// One end of a connection: its own context holder, parsing what the other end sends and answering
    /// a packet that asks for delivery with its delivery response.
    /// </summary>
    public class Side
    {
        /// <summary>
        /// Both sides parse under this one connection id, and the delivery sends and waiters use it
        /// too.
        /// </summary>
        public const string ConnectionId = "loopback-1";
        public WebContextHolder Context { get; } = WebContextHolder.GetWebContextHolder();
        public ConnectionData Connection { get; }
        /// <summary>
        /// Must be set before ReceiveAsync can answer a delivery request; Pair links the two sides
        /// both ways.
        /// </summary>
        public Side Peer { get; set; }
        /// <summary>
        /// Cleared so that a side parses but never answers, which the Delivery job uses for its
        /// unanswered send.
        /// </summary>
        public bool AnswerDelivery { get; set; } = true;

        public Side()
        {
            Connection = new ConnectionData(CancellationToken.None, Context);
        }

        public async Task<ReturnedSaveFuncInfoWithValue<Packet>> ReceiveAsync(byte[] bytes)
        {
            var ret = await Packet.ParsePacket(Context, bytes, ConnectionId, Connection, new StringBuilder());
            var packet = ret.value;
            // The response goes straight into the peer's parser and is awaited, so the peer has
            // handled it before this returns; a packet of type PacketType.Packet, one asking for
            // no delivery, or a cleared AnswerDelivery gets no response.
            if (packet != null && packet.PacketType != PacketType.Packet && packet.DeliveryRequested && AnswerDelivery)
                await Peer.ReceiveAsync(packet.GenerateDeliveryResponse().ToBytes());
            return ret;
        }
    }

    /// <summary>
    /// The sender the caller hands to PacketDeliveryManager: puts the packet's bytes into the peer's
    /// parser, losing the first <see cref="Lose"/> sends.
    /// </summary>
    public class LoopbackSender : ISender
    {
        private readonly Side _to;
        /// <summary>
        /// Sends still to drop; the count keeps going below zero after the losses.
        /// </summary>
        public int Lose { get; set; }
        public int Sent { get; private set; }

        public LoopbackSender(Side to)
        {
            _to = to;
        }

        public async Task SendData(Packet packet, string connectionUniqueId)
        {
            // Sent counts lost sends too; with Lose = 1, send 1 sees 1 > 0 and is dropped (Lose
            // becomes 0), and send 2 sees 0 > 0 false and is delivered.
            Sent++;
            if (Lose-- > 0)
            {
                Console.WriteLine($"send #{Sent}: lost on the way");
                return;
            }
            Console.WriteLine($"send #{Sent}: delivered");
            // The other side's parser answers a delivery request back into the sending side before
            // this returns.
            await _to.ReceiveAsync(packet.ToBytes());
        }
    }

    /// <summary>
    /// The caller's scale connection: BaseTcpClientConnection with the stand-in scale's ping command.
    /// </summary>
    public class ScaleConnection : BaseTcpClientConnection
    {
        /// <summary>
        /// The base connection gets the port, the already connected client and the global Serilog
        /// logger.
        /// </summary>
        public ScaleConnection(TcpClient client, int port) : base(port, client, Serilog.Log.Logger)
        {
        }

        public override string PingCommand => "PING$";
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            // No argument gives the empty job name, which is not a key and prints the usage.
            var job = args.FirstOrDefault() ?? "";
            // Job names match ignoring case; each job gets the arguments after its name and
            // returns whether it passed.
            var jobs = new Dictionary<string, Func<string[], Task<bool>>>(StringComparer.OrdinalIgnoreCase)
            {
                ["packets"] = Packets,
                ["delivery"] = Delivery,
                ["waiter"] = Waiter,
                ["attendance"] = AttendanceJob,
                ["scale"] = ScaleJob,
                ["serial"] = SerialJob,
                ["network"] = NetworkJob,
            };
            if (!jobs.TryGetValue(job, out var run))
            {
                Console.WriteLine("usage: PacketParserExample.exe " + string.Join("|", jobs.Keys));
                return 2;
            }
            var ok = run(args.Skip(1).ToArray()).GetAwaiter().GetResult();
            Console.WriteLine(ok ? "OK" : "FAILED");
            // Exit code 0 for a passed job, 1 for a failed one, and 2 from the usage path for an
            // unknown name.
            return ok ? 0 : 1;
        }

        private static (Side a, Side b) Pair()
        {
            // b is made already pointing at a, then a is pointed back at b, so either side can
            // answer the other.
            var a = new Side();
            var b = new Side { Peer = a };
            a.Peer = b;
            return (a, b);
        }

        private static List<WebProduct> Products(int count)
            => Enumerable.Range(1, count).Select(i => new WebProduct { Guid = Guid.NewGuid(), Name = "product " + i }).ToList();

        // A save request of five products in parts of two, read by the other side's parser.
        private static async Task<bool> Packets(string[] args)
        {
            var (a, b) = Pair();
            var complete = false;
            b.Context.WebProduct.OnSaveRequest += (s, e) =>
            {
                Console.WriteLine($"B: part {e.Part + 1}/{e.TotalParts}: {string.Join(", ", e.ConnectionData.Select(p => p.Name))}");
                // complete keeps the result of the latest part's call, so the job passes only if
                // PacketManager reports the set finished on the last part.
                complete = PacketParser.Assistance.InstanceOnSyncManagement.PacketManager(e.Part, e.TotalParts, e.PacketReferenceId);
                if (complete)
                    Console.WriteLine("B: all parts came");
                return Task.CompletedTask;
            };
            // With at most two items per part, five products need three parts; the setting is
            // static and stays for the rest of the process.
            Utilities.MaxItemsPerPart = 2;
            // deliveryRequest is false, so B parses without sending anything back to A.
            foreach (var packet in WebProduct.GenerateSaveRequest(Products(5), 0, deliveryRequest: false))
                await b.ReceiveAsync(packet.ToBytes());
            // A packet cast from an undefined type value is parsed as well; the job prints its
            // type, but its result does not depend on it.
            var unknown = await b.ReceiveAsync(new Packet((PacketType)(-7), 1).ToBytes());
            Console.WriteLine($"B: a packet of unknown type {unknown.value?.PacketType} raised nothing");
            return complete;
        }

        // Send with delivery: the first send is lost, the resend is answered; then a send nobody answers.
        private static async Task<bool> Delivery(string[] args)
        {
            var (a, b) = Pair();
            // B needs a save-request handler but does nothing in it; this job only looks at
            // delivery.
            b.Context.WebProduct.OnSaveRequest += (s, e) => Task.CompletedTask;
            // The first send is dropped, so delivery can only succeed through a resend.
            var sender = new LoopbackSender(b) { Lose = 1 };
            var packet = WebProduct.GenerateSaveRequest(Products(1), 0).Single();
            var delivered = await PacketDeliveryManager.Send(sender, packet, a.Context, 1, 3, 1, Side.ConnectionId);
            Console.WriteLine($"A: delivered={delivered} after {sender.Sent} sends");

            // B still parses every send but never answers, so the second Send has to come back
            // false.
            b.AnswerDelivery = false;
            var silent = new LoopbackSender(b);
            var given = await PacketDeliveryManager.Send(silent, WebProduct.GenerateSaveRequest(Products(1), 0).Single(), a.Context, 1, 2, 0, Side.ConnectionId);
            Console.WriteLine($"A: no delivery response: delivered={given} after {silent.Sent} sends");
            return delivered && !given;
        }

        // A waits with ProductWaiter for the save response B sends back; then a wait nobody answers.
        private static async Task<bool> Waiter(string[] args)
        {
            var (a, b) = Pair();
            // B answers each product with a successful SaveResponse for its Guid, fed into A's
            // parser inside b.ReceiveAsync.
            b.Context.WebProduct.OnSaveRequest += async (s, e) =>
            {
                var responses = e.ConnectionData.Select(p => new SaveResponse(0, p.Guid, DateTime.Now, true, "saved " + p.Name)).ToList();
                foreach (var packet in WebProduct.GenerateSaveResponse(responses))
                    await a.ReceiveAsync(packet.ToBytes());
            };
            var product = Products(1).Single();
            // The waiter is made before the request goes out, because B's answer reaches A during
            // b.ReceiveAsync, before WaitForSaveResponse is called.
            var waiter = new ProductWaiter(a.Context, product.Guid, CancellationToken.None, 5000);
            foreach (var packet in WebProduct.GenerateSaveRequest(new[] { product }, 0, deliveryRequest: false))
                await b.ReceiveAsync(packet.ToBytes());
            var answer = await waiter.WaitForSaveResponse("save " + product.Name);
            Console.WriteLine($"A: {answer.value?.Shortmessage} (status {answer.value?.SaveResultStatus})");

            // A waiter for a Guid nobody answers has to come back with a false status.
            var lonely = new ProductWaiter(a.Context, Guid.NewGuid(), CancellationToken.None, 1000);
            var none = await lonely.WaitForSaveResponse("nobody answers");
            // Split('\n')[1] prints only the second line of the short message.
            Console.WriteLine($"A: no answer: status {none.value?.SaveResultStatus}, {none.value?.Shortmessage.Split('\n')[1].Trim()}");
            return answer.value?.SaveResultStatus == true && answer.value.Guid == product.Guid && none.value?.SaveResultStatus == false;
        }

        private static Process StartStub(string name, string args, bool waitForLine = false)
        {
            // The relative path only resolves when the working directory holds stubs/.
            var exe = $"stubs/{name}/bin/Debug/net48/{name}.exe";
            var process = Process.Start(new ProcessStartInfo("mono", exe + " " + args) { UseShellExecute = false, RedirectStandardOutput = waitForLine });
            // When waiting, the stub's output is redirected and its first line is read and echoed,
            // which blocks until the stub prints it; otherwise the output goes straight to the
            // console.
            if (waitForLine)
                Console.WriteLine(process.StandardOutput.ReadLine());
            return process;
        }

        // The listener the caller runs for attendance devices; each accepted device goes to a TerminalEbio.
        private static async Task<bool> AttendanceJob(string[] args)
        {
            // Port 0 lets the system choose a free port, which is why the real port is read back
            // from LocalEndpoint; with no argument 5005 is used.
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 5005);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Console.WriteLine($"listening on 127.0.0.1:{port}");
            var events = 0;
            // Every handled event, whatever its kind, counts once and is answered with SendReply
            // for its transaction id.
            Task<ReturnedSaveFuncInfo> Reply(TerminalEbio terminal, string evt, int transId)
            {
                events++;
                terminal.SendReply(evt, transId);
                return Task.FromResult(new ReturnedSaveFuncInfo());
            }
            // The stub starts after the listener is up, so its connection finds the listener
            // waiting.
            var device = StartStub("AttendanceDevice", $"127.0.0.1 {port}");
            var client = await listener.AcceptTcpClientAsync();
            var ebio = new TerminalEbio(
                (type, id, sn, trans, time, user, door, attend, verify, job, ap, photo, t) =>
                {
                    Console.WriteLine($"TimeLog: terminal {type}/{id} sn {sn} trans {trans} user {user} at {time:yyyy-MM-dd HH:mm:ss} door {door} stat {attend} verify {verify} job {job} ap {ap} photo {photo?.Length ?? 0} bytes");
                    return Reply(t, "TimeLog", trans);
                },
                (type, id, sn, trans, time, admin, user, action, result, t) =>
                {
                    Console.WriteLine($"AdminLog: terminal {type}/{id} trans {trans} admin {admin} user {user} action {action} result {result} at {time:yyyy-MM-dd HH:mm:ss}");
                    return Reply(t, "AdminLog", trans);
                },
                null,
                (type, id, sn, trans, time, t) =>
                {
                    Console.WriteLine($"KeepAlive: terminal {type}/{id} sn {sn} trans {trans}");
                    // This callback returns nothing, so Reply's already finished task is simply
                    // not used.
                    Reply(t, "KeepAlive", trans);
                });
            ebio.EstablishConnect(client);
            device.WaitForExit(20000);
            listener.Stop();
            ebio.Dispose();
            // Passes only if the stub exited within the 20 seconds with code 0 and exactly three
            // events were answered.
            return device.HasExited && device.ExitCode == 0 && events == 3;
        }

        private static async Task<ScaleConnection> ConnectScale(int port)
        {
            TcpClient client;
            // Each try uses a fresh TcpClient; failed tries 0 to 49 wait 100 ms and retry, and a
            // failure on try 50 is not caught and leaves the method, so there are at most 51
            // attempts.
            for (var i = 0; ; i++)
            {
                client = new TcpClient();
                try
                {
                    await client.ConnectAsync(IPAddress.Loopback, port);
                    break;
                }
                catch (SocketException) when (i < 50)
                {
                    await Task.Delay(100);
                }
            }
            var connection = new ScaleConnection(client, port);
            // Logs every disconnect with its reason; callers can add their own handlers beside
            // this one.
            connection.Disconnected += (s, e) =>
            {
                Console.WriteLine("scale disconnected: " + e.Reason);
                return Task.CompletedTask;
            };
            return connection;
        }

        // Talks to the stand-in scale: ping, a receipt, the PLU list; then the scale hangs (ping timeout)
        // and, on a new connection, is switched off (disconnect).
        private static async Task<bool> ScaleJob(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 7401;
            // Set on the base class before either connection in TalkToScale is created.
            BaseTcpClientConnection.ConnectionTimeoutDuration = 1000;
            var scale = StartStub("ScaleDevice", port.ToString());
            try
            {
                return await TalkToScale(scale, port);
            }
            finally
            {
                // Kills the stub whenever it is still running, including when TalkToScale throws.
                if (!scale.HasExited)
                    scale.Kill();
            }
        }

        private static async Task<bool> TalkToScale(Process scale, int port)
        {
            var connection = await ConnectScale(port);
            // Filled by the Received handler and read by Ask, both under a lock on it.
            var received = new StringBuilder();
            connection.Received += (s, e) =>
            {
                lock (received)
                    received.Append(e.Data);
                return Task.CompletedTask;
            };
            await connection.InitializeAsync();
            // Clears the buffer, sends the command and polls every 50 ms, up to 50 times (about
            // 2.5 seconds), for a reply ending in $; without a complete reply it returns an empty
            // string.
            async Task<string> Ask(string command)
            {
                lock (received)
                    received.Clear();
                await connection.SendAsync(command);
                for (var i = 0; i < 50; i++)
                {
                    lock (received)
                        if (received.ToString().EndsWith("$"))
                            return received.ToString();
                    await Task.Delay(50);
                }
                return "";
            }
            Console.WriteLine("PING$ -> " + await Ask("PING$"));
            var receipt = await Ask("RECEIPT$");
            var factor = new FactorModel(receipt);
            Console.WriteLine($"receipt {factor.Number} of {factor.Date} {factor.Time}, scale {factor.ScaleName}, cashier {factor.Cashier}: {factor.Items.Count} items, total {factor.SumTotalOnScale}, valid {factor.FactorValid}");
            foreach (var item in factor.Items)
                Console.WriteLine($"  PLU {item.MemoryNumber}: {item.WeightOrCount} x {item.UnitPriceOnScale} = {item.RowSumOnScale} (code {item.ProductCode})");
            var plu = ProductModel.Parse(await Ask("PLU$"), 1);
            foreach (var p in plu)
                Console.WriteLine($"  memory {p.MemoryNumber}: {p.Name} {p.Price} {p.Type} code {p.Code} barcode {p.BarCode}");

            var gone = new TaskCompletionSource<string>();
            // Added beside ConnectScale's logging handler; only the first reason is kept.
            connection.Disconnected += (s, e) => { gone.TrySetResult(e.Reason); return Task.CompletedTask; };
            // SIGSTOP freezes the stub without closing its socket, so only unanswered pings can
            // reveal the hang; timeout becomes true if Disconnected comes within 10 seconds.
            Process.Start("kill", "-STOP " + scale.Id).WaitForExit();
            Console.WriteLine("scale hangs (SIGSTOP)");
            var timeout = await Task.WhenAny(gone.Task, Task.Delay(10000)) == gone.Task;
            // SIGCONT lets the stub run again so it can accept the second connection.
            Process.Start("kill", "-CONT " + scale.Id).WaitForExit();

            var second = await ConnectScale(port);
            var closed = new TaskCompletionSource<string>();
            second.Disconnected += (s, e) => { closed.TrySetResult(e.Reason); return Task.CompletedTask; };
            await second.InitializeAsync();
            // Killing the process closes its socket, which this connection is expected to report
            // as a disconnect within 10 seconds.
            scale.Kill();
            Console.WriteLine("scale switched off");
            var off = await Task.WhenAny(closed.Task, Task.Delay(10000)) == closed.Task;
            // Passes only if the receipt was valid, the PLU list had entries and both disconnects
            // were seen.
            return factor.FactorValid && plu.Count > 0 && timeout && off;
        }

        // Assistance.SerialPort on one end of a pseudo-terminal pair; the stand-in scale answers on the other.
        private static async Task<bool> SerialJob(string[] args)
        {
            // The stub is started in serial mode on the other end, and its first output line is
            // awaited before this end is opened.
            var device = StartStub("ScaleDevice", "--serial " + (args.Length > 1 ? args[1] : "/tmp/ttyB"), true);
            var port = new SerialPort(args.Length > 0 ? args[0] : "/tmp/ttyA", 9600);
            var answer = new TaskCompletionSource<string>();
            // TrySetResult keeps the first data that arrives and ignores any later data.
            port.DataRecived += (s, e) => { answer.TrySetResult(e.Item2); return Task.CompletedTask; };
            Console.WriteLine($"port {port.PortName} open: {port.PortOpened} ({port.LastPortOpenStatusMessage})");
            await port.SendDataAsync("PING$");
            var got = await Task.WhenAny(answer.Task, Task.Delay(5000)) == answer.Task;
            Console.WriteLine("received: " + (got ? answer.Task.Result : "(nothing)"));
            // The port is disposed and the stub killed whether or not an answer came.
            port.Dispose();
            device.Kill();
            return got;
        }

        // NetworkAssistance's internet check, its ping addresses pointed at 127.0.0.1.
        private static async Task<bool> NetworkJob(string[] args)
        {
            // The override replaces the addresses the check pings; a first argument can name
            // another one.
            NetworkAssistance.PingAddressOverride = args.Length > 0 ? args[0] : "127.0.0.1";
            var ok = await NetworkAssistance.CheckIntenetAccessAsync();
            Console.WriteLine($"ping {NetworkAssistance.PingAddressOverride}: {ok}");
            return ok;
        }
    }
}
