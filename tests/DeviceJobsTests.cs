/*
 * Drives device jobs over real loopback sockets, with the test acting as the device: TerminalEbio
 * XML messages, ScaleConnection receipts, pings and hang-ups, caller-ID events, the internet ping
 * check, and a serial round trip through a socat pty pair running the example program. Connect
 * makes a socket pair in which either side can be the dialer, Send writes a zero-ended message,
 * and ReadUntil collects the answer. Tests that change static state (timeouts, the ping address,
 * static event handlers) put it back in finally blocks so later tests see the usual values.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using PacketParser.Assistance.Net;
using PacketParser.Attendance;
using PacketParser.BusinessLayer;
using PacketParser.Entities.CRM;
using PacketParser.Scale.Entities;
using PacketParserExample;
using Xunit;

namespace Tests
{
    public class DeviceJobsTests
    {
        /// <summary>
        /// The second constructor argument is the port of the peer end of our socket.
        /// </summary>
        private static ScaleConnection Scale(TcpClient ours) => new ScaleConnection(ours, ((IPEndPoint)ours.Client.RemoteEndPoint).Port);

        // A connected pair on 127.0.0.1: the program's end and the device's end.
        private static async Task<(TcpClient ours, TcpClient device)> Connect(bool deviceDials)
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // when dialing.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var dialer = new TcpClient();
            // Accept is started before dialing and awaited after it, so the one incoming
            // connection is taken as soon as the dial completes.
            var accept = listener.AcceptTcpClientAsync();
            await dialer.ConnectAsync(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            var accepted = await accept;
            // Only one connection is needed; stopping the listener leaves the accepted socket
            // open.
            listener.Stop();
            // With deviceDials the program gets the accepted socket, as a terminal dials in;
            // otherwise the program dials, as it does to a scale.
            return deviceDials ? (accepted, dialer) : (dialer, accepted);
        }

        private static async Task<string> ReadUntil(NetworkStream stream, string end)
        {
            var text = new StringBuilder();
            var buffer = new byte[4096];
            stream.ReadTimeout = 5000;
            // The whole collected text is searched each time, so an end marker split across two
            // reads is still found; anything after the marker is returned too.
            while (!text.ToString().Contains(end))
            {
                var count = await stream.ReadAsync(buffer, 0, buffer.Length);
                // Zero bytes means the other end closed; whatever came so far is returned, which
                // is "" in the alive-timer test.
                if (count == 0)
                    break;
                text.Append(Encoding.ASCII.GetString(buffer, 0, count));
            }
            return text.ToString();
        }

        private static async Task Send(NetworkStream stream, string text)
        {
            // Every message is ended by a zero byte, which is how the terminal tells messages
            // apart when several come in one read.
            var bytes = Encoding.ASCII.GetBytes(text + "\0");
            await stream.WriteAsync(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Shared message start; its TerminalType, TerminalID and DeviceSerialNo come back as "ebio
        /// 3 SN9" in the time log line.
        /// </summary>
        private const string Head = "<?xml version=\"1.0\"?><Message><TerminalType>ebio</TerminalType><TerminalID>3</TerminalID><DeviceSerialNo>SN9</DeviceSerialNo>";

        /// <summary>
        /// Four callbacks, for time logs, admin logs, alarms and keep-alives; each records one line
        /// in log and answers through t.SendReply with the event name and TransID. The first three
        /// return an empty ReturnedSaveFuncInfo, while the keep-alive callback returns nothing.
        /// </summary>
        private static TerminalEbio Terminal(List<string> log)
            => new TerminalEbio(
                (type, id, sn, trans, time, user, door, attend, verify, job, ap, photo, t) =>
                {
                    // The separate Year to Second fields come back as one DateTime, for example
                    // 2024, 3, 9, 8, 5, 7 gives 2024-03-09 08:05:07.
                    log.Add($"time {type} {id} {sn} {trans} {time:yyyy-MM-dd HH:mm:ss} {user} {door} {attend} {verify} {job} {ap}");
                    t.SendReply("TimeLog", trans);
                    return Task.FromResult(new ReturnedSaveFuncInfo());
                },
                (type, id, sn, trans, time, admin, user, action, result, t) =>
                {
                    log.Add($"admin {trans} {time:HH:mm:ss} {admin} {user} {action} {result}");
                    t.SendReply("AdminLog", trans);
                    return Task.FromResult(new ReturnedSaveFuncInfo());
                },
                (type, id, sn, trans, time, user, door, alarm, t) =>
                {
                    log.Add($"alarm {trans} {time:HH:mm:ss} {user} {door} {alarm}");
                    t.SendReply("Alarm", trans);
                    return Task.FromResult(new ReturnedSaveFuncInfo());
                },
                (type, id, sn, trans, time, t) =>
                {
                    log.Add($"alive {sn} {trans}");
                    t.SendReply("KeepAlive", trans);
                });

        [Fact]
        public async Task TerminalPassesEachMessageToItsCallbackAndTheDeviceGetsTheReply()
        {
            var (ours, device) = await Connect(deviceDials: true);
            var log = new List<string>();
            var terminal = Terminal(log);
            terminal.EstablishConnect(ours);
            var stream = device.GetStream();
            const string time = "<Year>2024</Year><Month>3</Month><Day>9</Day><Hour>8</Hour><Minute>5</Minute><Second>7</Second>";
            await Send(stream, Head + "<TransID>11</TransID><Event>TimeLog</Event>" + time + "<UserID>42</UserID><DoorID>1</DoorID><AttendStat>In</AttendStat><VerifMode>FP</VerifMode><JobCode>5</JobCode><APStat>0</APStat></Message>");
            // Each reply is awaited before the next message is sent, so every message arrives in
            // its own read except the pair sent on purpose below.
            var replies = await ReadUntil(stream, "<TransID>11</TransID>");
            await Send(stream, Head + "<TransID>12</TransID><Event>AdminLog</Event>" + time + "<AdminID>1</AdminID><UserID>42</UserID><Action>Enroll</Action><Stat>0</Stat></Message>");
            replies += await ReadUntil(stream, "<TransID>12</TransID>");
            await Send(stream, Head + "<TransID>13</TransID><Event>Alarm</Event>" + time + "<UserID>42</UserID><DoorID>1</DoorID><Type>Tamper</Type></Message>");
            replies += await ReadUntil(stream, "<TransID>13</TransID>");
            // two messages in one read, each ended by its zero
            await Send(stream, Head + "<TransID>14</TransID><Event>KeepAlive</Event></Message>\0" + Head + "<TransID>15</TransID><Event>KeepAlive</Event></Message>");
            // Only the second keep-alive reply ends with this text, so waiting for it covers both
            // replies.
            replies += await ReadUntil(stream, "<Request>KeepAlive</Request><TransID>15</TransID>");
            Assert.Equal(new[] { "time ebio 3 SN9 11 2024-03-09 08:05:07 42 1 In FP 5 0", "admin 12 08:05:07 1 42 Enroll 0", "alarm 13 08:05:07 42 1 Tamper", "alive SN9 14", "alive SN9 15" }, log);
            // Splitting on "<Message>" gives one piece more than there are replies, hence the
            // minus one: 5 replies for 5 messages.
            Assert.Equal(5, replies.Split(new[] { "<Message>" }, StringSplitOptions.None).Length - 1); // one reply a message
            terminal.Dispose();
        }

        [Fact]
        public async Task TerminalPassesOverAMessageThatIsNotWellFormed()
        {
            var (ours, device) = await Connect(deviceDials: true);
            var log = new List<string>();
            var terminal = Terminal(log);
            terminal.EstablishConnect(ours);
            var stream = device.GetStream();
            // The closing tag is cut off; the checks below show this message gets neither a
            // callback nor a reply, while the next one still works.
            await Send(stream, Head + "<TransID>21</TransID><Event>KeepAlive</Event></Mess");
            await Task.Delay(100); // one message a read, as the device sends them
            await Send(stream, Head + "<TransID>22</TransID><Event>KeepAlive</Event></Message>");
            var reply = await ReadUntil(stream, "<TransID>22</TransID>");
            Assert.DoesNotContain("<TransID>21</TransID>", reply);
            Assert.Contains("<TransID>22</TransID>", reply);
            Assert.Equal(new[] { "alive SN9 22" }, log);
            terminal.Dispose();
        }

        [Fact]
        public async Task AnIdleTerminalIsClosedWhenItsAliveTimerRunsOut()
        {
            var (ours, device) = await Connect(deviceDials: true);
            var terminal = Terminal(new List<string>());
            terminal.EstablishConnect(ours);
            // Called directly with null state in place of the timer firing; the terminal is then
            // expected to close the socket.
            terminal.OnAliveTimerExpired(null);
            // The device never sends "$", so the read can only end by the socket closing, which
            // returns "".
            var read = ReadUntil(device.GetStream(), "$");
            // If the 5-second delay finishes first, the two tasks differ and the assertion fails.
            Assert.Same(read, await Task.WhenAny(read, Task.Delay(5000)));
            Assert.Equal("", read.Result);
        }

        [Fact]
        public async Task ScaleConnectionSendsAndReadsAReceiptAndThePluList()
        {
            // Here the program dials and the scale end is the accepted socket.
            var (ours, scale) = await Connect(deviceDials: false);
            var connection = Scale(ours);
            var received = new StringBuilder();
            var gotAll = new TaskCompletionSource<bool>();
            // The receipt may arrive in several pieces; they are joined until the text ends with
            // '$', the end of a frame.
            connection.Received += (s, e) =>
            {
                received.Append(e.Data);
                if (received.ToString().EndsWith("$"))
                    gotAll.TrySetResult(true);
                return Task.CompletedTask;
            };
            await connection.InitializeAsync();
            await connection.SendAsync("RECEIPT$");
            var scaleStream = scale.GetStream();
            Assert.Equal("RECEIPT$", await ReadUntil(scaleStream, "$"));
            var receipt = Encoding.ASCII.GetBytes("@1,0930,240309,S1,2,17,285000,2,0,0,1253,0,1,1250,120000,150000,101,2,3,45000,135000,102$");
            await scaleStream.WriteAsync(receipt, 0, receipt.Length);
            await gotAll.Task;
            var factor = new FactorModel(received.ToString());
            Assert.True(factor.FactorValid);
            Assert.Equal(new[] { "101", "102" }, factor.Items.Select(i => i.ProductCode));
            // The HHmm field 0930 comes back as "09:30".
            Assert.Equal("09:30", factor.Time);
            var plu = ProductModel.Parse("@D120000,Apple,0,101,6260000000017,45000,Bread,1,102,6260000000024,$", 1);
            Assert.Equal(new[] { "Apple", "Bread" }, plu.Select(p => p.Name));
            // With 1 as the second argument to Parse, the records get memory numbers 1 and 2 in
            // the order they appear.
            Assert.Equal(new short[] { 1, 2 }, plu.Select(p => p.MemoryNumber));
            // A type field of 1 gives ProductType.Number.
            Assert.Equal(ProductModel.ProductType.Number, plu[1].Type);
            Assert.Equal("6260000000024", plu[1].BarCode);
            // Digit runs inside a name come back reversed: "25 125" is read as "52 521".
            Assert.Equal("Tea 52 521", ProductModel.Parse("@D30000,Tea 25 125,0,103,6260000000031,$", 1).Single().Name);
            connection.Dispose();
        }

        [Fact]
        public async Task ScaleConnectionPingsASilentScaleThenReportsThePingTimeout()
        {
            var (ours, scale) = await Connect(deviceDials: false);
            // A static value shared by every connection; it is lowered so the silent scale runs
            // out of pings quickly, and the finally block raises it again for later tests.
            BaseTcpClientConnection.ConnectionTimeoutDuration = 100;
            try
            {
                var connection = Scale(ours);
                var reason = new TaskCompletionSource<string>();
                // the closed socket may also end the read loop: the ping timeout is the reason looked for
                connection.Disconnected += (s, e) => { if (e.Reason.Contains("maximum timeout count")) reason.TrySetResult(e.Reason); return Task.CompletedTask; };
                await connection.InitializeAsync();
                // The connection pings on its own after InitializeAsync and the scale never
                // answers; StartsWith allows for more than one PING$ arriving in the same read.
                Assert.StartsWith("PING$", await ReadUntil(scale.GetStream(), "$"));
                Assert.Same(reason.Task, await Task.WhenAny(reason.Task, Task.Delay(5000)));
            }
            finally
            {
                BaseTcpClientConnection.ConnectionTimeoutDuration = 20000;
            }
        }

        [Fact]
        public async Task ScaleConnectionReportsTheScaleHangingUp()
        {
            var (ours, scale) = await Connect(deviceDials: false);
            var connection = Scale(ours);
            var reason = new TaskCompletionSource<string>();
            connection.Disconnected += (s, e) => { reason.TrySetResult(e.Reason); return Task.CompletedTask; };
            await connection.InitializeAsync();
            // Closing the scale end is reported through Disconnected with a reason that contains
            // "half closed".
            scale.Close();
            Assert.Same(reason.Task, await Task.WhenAny(reason.Task, Task.Delay(5000)));
            Assert.Contains("half closed", reason.Task.Result);
        }

        [Fact]
        public async Task CallerIdEventsCarryTheirDeviceLineAndDuration()
        {
            // The same folder is set here and passed to each DataReceived call below.
            RegexInfo.Path = Path.GetTempPath();
            var events = new List<string>();
            Func<object, HookOnEventArgument, Task> on = (s, e) => { events.Add($"on {e.DeviceNumber} {e.LineNumber}"); return Task.CompletedTask; };
            Func<object, HookOffEventArgument, Task> off = (s, e) => { events.Add($"off {e.DeviceNumber} {e.LineNumber}"); return Task.CompletedTask; };
            Func<object, PacketParser.Entities.CRM.OtherEvent.OtherEvent, Task> other = (s, e) => { events.Add($"other {e.DeviceNumber} {e.Action} {e.Msg}"); return Task.CompletedTask; };
            // These events are static, so the handlers are removed in finally to keep them from
            // firing in other tests.
            HookOnEventArgument.HookOnEvent += on;
            HookOffEventArgument.HookOffEvent += off;
            PacketParser.Entities.CRM.OtherEvent.OtherEvent.ConnectEvent += other;
            try
            {
                new CallerIdEventGenerator().DataReceived("D1:L2:HookOn.", Guid.NewGuid(), true, path: RegexInfo.Path);
                new CallerIdEventGenerator().DataReceived("D3:L4:HookOff.", Guid.NewGuid(), true, path: RegexInfo.Path);
                // Device 4 becomes an OtherEvent with action DEVICECONNECT in capitals and the
                // serial 889911 as its message.
                new CallerIdEventGenerator().DataReceived("D4:DeviceConnect,Serial=889911,CountLine=4.", Guid.NewGuid(), true, path: RegexInfo.Path);
            }
            finally
            {
                HookOnEventArgument.HookOnEvent -= on;
                HookOffEventArgument.HookOffEvent -= off;
                PacketParser.Entities.CRM.OtherEvent.OtherEvent.ConnectEvent -= other;
            }
            Assert.Equal(new[] { "on 1 2", "off 3 4", "other 4 DEVICECONNECT 889911" }, events);

            var start = new DateTime(2024, 3, 9, 10, 0, 0);
            // Duration is the whole number of seconds between start and end: 70 here.
            Assert.Equal(70, new DialedEventArgumen(Guid.Empty, 1, 2, "02112345678", start, start.AddSeconds(70)).Duration);

            // the line hangs up after three digits, before the pause ends: the number is still reported
            var side = new Side();
            var reported = new TaskCompletionSource<string>();
            side.Context.WebModem.DialedEvent += (s, e) => { reported.TrySetResult($"{e.ConnectionData.Single().DeviceNumber} {e.ConnectionData.Single().Number}"); return Task.CompletedTask; };
            for (short digit = 1; digit <= 3; digit++)
                NumberDialed.CallerIdInstance.Dialed(Guid.NewGuid(), "SN7", 5, 1, digit, Side.ConnectionId, side.Connection, true, start.AddSeconds(digit));
            NumberDialed.CallerIdInstance.EndDialed(this, 5, 1, "SN7", Guid.NewGuid());
            Assert.Same(reported.Task, await Task.WhenAny(reported.Task, Task.Delay(5000)));
            Assert.Equal("5 123", await reported.Task);
        }

        [Fact]
        public async Task InternetCheckPingsTheAddressSetFor127001()
        {
            // Pointing the check at the loopback address makes it pass without outside network
            // access; null is set back in finally.
            NetworkAssistance.PingAddressOverride = "127.0.0.1";
            try
            {
                Assert.True(await NetworkAssistance.CheckIntenetAccessAsync());
            }
            finally
            {
                NetworkAssistance.PingAddressOverride = null;
            }
        }

        // The serial job as the example runs it: Assistance.SerialPort on one end of a socat pty pair, the
        // stand-in scale on the other, the modem lines a pty lacks preloaded from stubs/PtyModemLines.
        [Fact]
        public void SerialPortSendsAndReceivesThroughAPseudoTerminalPair()
        {
            // Walks up from the test binaries until it finds the folder holding Enterprise.sln,
            // the root that the C source and example paths are relative to.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "Enterprise.sln")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            var dir = Path.Combine(Path.GetTempPath(), "pp-serial-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Builds the preload library; -ldl links the dynamic loader library it is built
            // against.
            System.Diagnostics.Process.Start("gcc", $"-shared -fPIC -o {dir}/ptymodem.so {root}/stubs/PtyModemLines/ptymodem.c -ldl").WaitForExit();
            // socat links two ptys and names them ttyA and ttyB in the folder; raw with echo=0
            // passes bytes unchanged and echoes nothing back.
            var socat = System.Diagnostics.Process.Start("socat", $"pty,raw,echo=0,link={dir}/ttyA pty,raw,echo=0,link={dir}/ttyB");
            try
            {
                // Waits up to 50 times 100 ms, 5 seconds, for socat to create the links.
                for (var i = 0; i < 50 && !File.Exists($"{dir}/ttyB"); i++)
                    Thread.Sleep(100);
                // The example runs its serial job on both pty ends; the test passes if its output
                // shows the scale's "@OK$" answer to PING$.
                var start = new System.Diagnostics.ProcessStartInfo("mono", $"examples/PacketParserExample/bin/Debug/net48/PacketParserExample.exe serial {dir}/ttyA {dir}/ttyB")
                { WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true };
                // LD_PRELOAD loads the built library into the mono process that the example runs
                // in.
                start.EnvironmentVariables["LD_PRELOAD"] = $"{dir}/ptymodem.so";
                var example = System.Diagnostics.Process.Start(start);
                // Output is read to the end before WaitForExit, so a full redirected pipe cannot
                // stall the child.
                var output = example.StandardOutput.ReadToEnd();
                example.WaitForExit();
                Assert.Contains("received: @OK$", output);
            }
            finally
            {
                // socat is stopped even when the test fails, so the pty pair does not outlive the
                // test.
                socat.Kill();
            }
        }
    }
}
