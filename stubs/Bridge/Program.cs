/*
 * Stand-in for the Ethernet bridge device and the nodes behind it; no device exists here. It
 * keeps every unit's holding registers in memory and answers PelbeLix's Modbus TCP frames from
 * them: over its own TCP server, by connecting to the program's listener, or as the client of
 * the program's secure WebSocket. See Usage below.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace BridgeStandIn
{
    class Unit
    {
        public ushort[] Registers = new ushort[65536];
        public SortedSet<int> ChangedForList = new SortedSet<int>();
        public SortedSet<int> ChangedForValues = new SortedSet<int>();
    }

    class Bridge
    {
        const int DeviceIdRegister = 40002;
        const int ProductTypeRegister = 43000;
        const int BindCommandRegister = 43004;
        const int RemoveNodeRegister = 43399;
        const int BindingStatusRegister = 43900;

        readonly object sync = new object();
        readonly Dictionary<byte, Unit> units = new Dictionary<byte, Unit>();
        readonly List<byte> nodeList = new List<byte>();
        readonly byte bridgeAddress;
        readonly string imageFile;
        byte[] image = new byte[0];
        public int EventDelay = 300;
        public int BindingDelay = 700;

        public Bridge(IList<KeyValuePair<byte, uint>> unitIds, string imageFile)
        {
            bridgeAddress = unitIds[0].Key;
            this.imageFile = imageFile;
            foreach (var u in unitIds)
                AddUnit(u.Key, u.Value);
        }

        void AddUnit(byte address, uint deviceId)
        {
            Unit unit = new Unit();
            unit.Registers[DeviceIdRegister] = (ushort)deviceId;
            unit.Registers[DeviceIdRegister + 1] = (ushort)(deviceId >> 16);
            units[address] = unit;
            if (!nodeList.Contains(address))
                nodeList.Add(address);
        }

        /// <summary>
        /// Answers one Modbus TCP request. send carries frames the bridge sends unasked later on.
        /// </summary>
        public byte[] Answer(byte[] req, Action<byte[]> send)
        {
            byte unitAddress = req[6];
            byte fc = req[7];
            lock (sync)
            {
                Unit unit;
                if (!units.TryGetValue(unitAddress, out unit))
                    return Exception(req, 0x0B);
                switch (fc)
                {
                    case 3:
                        {
                            int start = Word(req, 8), count = Word(req, 10);
                            if (count < 1 || count > 125)
                                return Exception(req, 3);
                            if (start + count > 65536)
                                return Exception(req, 2);
                            List<byte> pdu = new List<byte> { fc, (byte)(count * 2) };
                            for (int i = 0; i < count; i++)
                                AddWord(pdu, unit.Registers[start + i]);
                            return Frame(req, unitAddress, pdu);
                        }
                    case 6:
                        {
                            Write(unitAddress, unit, Word(req, 8), new[] { (ushort)Word(req, 10) }, send);
                            return Frame(req, unitAddress, req.Skip(7).Take(5));
                        }
                    case 16:
                        {
                            int start = Word(req, 8);
                            ushort[] values = Registers(req);
                            // The Modbus specification answers a write-multiple request whose
                            // start plus count runs past the last register with exception code 2,
                            // but this stub answers it with code 3. The stub also never reads the
                            // byte count at req[12], so it does not refuse a byte count that is
                            // not twice the register count, as the specification does.
                            if (values.Length < 1 || values.Length > 123 || start + values.Length > 65536)
                                return Exception(req, 3);
                            Write(unitAddress, unit, start, values, send);
                            return Frame(req, unitAddress, req.Skip(7).Take(5));
                        }
                    case 100:
                        {
                            List<byte> pdu = new List<byte> { fc, (byte)nodeList.Count };
                            pdu.AddRange(nodeList);
                            return Frame(req, unitAddress, pdu);
                        }
                    case 101:
                        {
                            int[] changed = unit.ChangedForList.Take(120).ToArray();
                            unit.ChangedForList.ExceptWith(changed);
                            List<byte> pdu = new List<byte> { fc, (byte)changed.Length };
                            foreach (int register in changed)
                                AddWord(pdu, register);
                            return Frame(req, unitAddress, pdu);
                        }
                    case 102:
                        {
                            int[] changed = unit.ChangedForValues.Take(100).ToArray();
                            unit.ChangedForValues.ExceptWith(changed);
                            return Frame(req, unitAddress, ValueList(unit, changed));
                        }
                    case 0x41:
                        return FirmwareAnswer(req, unitAddress, FirmwareCommand(Registers(req)));
                    case 0x42:
                        return FirmwareAnswer(req, unitAddress, FirmwareBlock(Registers(req)));
                    default:
                        return Exception(req, 1);
                }
            }
        }

        void Write(byte unitAddress, Unit unit, int start, ushort[] values, Action<byte[]> send)
        {
            int[] written = new int[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                unit.Registers[start + i] = values[i];
                unit.ChangedForList.Add(start + i);
                unit.ChangedForValues.Add(start + i);
                written[i] = start + i;
            }
            Console.WriteLine("unit {0}: wrote {1} register(s) from {2}", unitAddress, values.Length, start);

            if (unitAddress == bridgeAddress && start <= BindCommandRegister && BindCommandRegister < start + values.Length)
                Bind(unit, unit.Registers[BindCommandRegister]);
            if (unitAddress == bridgeAddress && start <= RemoveNodeRegister && RemoveNodeRegister < start + values.Length)
            {
                byte uid = (byte)unit.Registers[RemoveNodeRegister];
                nodeList.Remove(uid);
                units.Remove(uid);
                Console.WriteLine("node {0} removed", uid);
            }

            // With events on, the bridge tells the written values a short while later.
            Task.Delay(EventDelay).ContinueWith(t =>
            {
                byte[] pdu;
                lock (sync)
                    pdu = ValueList(unit, written.Take(100)).ToArray();
                send(Frame(new byte[8], unitAddress, pdu));
            });
        }

        /// <summary>
        /// High byte the UID, low byte the binding type; the status goes to "initiated", and a
        /// while later to "completed" with a node of the set product type at that UID.
        /// </summary>
        void Bind(Unit bridge, ushort command)
        {
            byte uid = (byte)(command >> 8);
            uint productType = (uint)(bridge.Registers[ProductTypeRegister] | bridge.Registers[ProductTypeRegister + 1] << 16);
            bridge.Registers[BindingStatusRegister] = 1;
            Console.WriteLine("binding type {0} for UID {1} initiated", command & 0xFF, uid);
            Task.Delay(BindingDelay).ContinueWith(t =>
            {
                lock (sync)
                {
                    AddUnit(uid, productType);
                    bridge.Registers[BindingStatusRegister] = 2;
                }
                Console.WriteLine("binding of UID {0} completed", uid);
            });
        }

        int FirmwareCommand(ushort[] regs)
        {
            switch (regs[0])
            {
                case 1:
                    image = new byte[0];
                    Console.WriteLine("firmware: erasing");
                    return 1; // busy erasing
                case 2:
                    return 0;
                case 3:
                    int length = regs[1] | regs[2] << 16;
                    Array.Resize(ref image, length);
                    if (imageFile != null)
                        File.WriteAllBytes(imageFile, image);
                    Console.WriteLine("firmware: {0} bytes received", length);
                    return 0;
                default:
                    return 3; // invalid command
            }
        }

        int FirmwareBlock(ushort[] regs)
        {
            int address = regs[0] | regs[1] << 16;
            int count = regs[2];
            if (count > (regs.Length - 3) * 2)
                return 4; // invalid header
            if (image.Length < address + count)
                Array.Resize(ref image, address + count);
            for (int i = 0; i < count; i++)
                image[address + i] = (byte)(i % 2 == 0 ? regs[3 + i / 2] >> 8 : regs[3 + i / 2]);
            return 0;
        }

        static List<byte> ValueList(Unit unit, IEnumerable<int> registers)
        {
            List<byte> pdu = new List<byte> { 102, 0 };
            foreach (int register in registers)
            {
                AddWord(pdu, register);
                AddWord(pdu, unit.Registers[register]);
                pdu[1]++;
            }
            return pdu;
        }

        static byte[] FirmwareAnswer(byte[] req, byte unitAddress, int result)
        {
            List<byte> pdu = new List<byte> { req[7], 2 };
            AddWord(pdu, result);
            return Frame(req, unitAddress, pdu);
        }

        static byte[] Exception(byte[] req, byte code)
        {
            return Frame(req, req[6], new byte[] { (byte)(req[7] | 0x80), code });
        }

        static byte[] Frame(byte[] req, byte unitAddress, IEnumerable<byte> pdu)
        {
            byte[] body = pdu.ToArray();
            List<byte> frame = new List<byte> { req[0], req[1], 0, 0 };
            AddWord(frame, body.Length + 1);
            frame.Add(unitAddress);
            frame.AddRange(body);
            return frame.ToArray();
        }

        /// <summary>
        /// The registers of a write-multiple shaped request: start, count, byte count, registers.
        /// </summary>
        static ushort[] Registers(byte[] req)
        {
            int count = Math.Min(Word(req, 10), (req.Length - 13) / 2);
            ushort[] values = new ushort[count];
            for (int i = 0; i < count; i++)
                values[i] = (ushort)Word(req, 13 + i * 2);
            return values;
        }

        public static int Word(byte[] data, int index)
        {
            return data[index] << 8 | data[index + 1];
        }

        static void AddWord(List<byte> data, int value)
        {
            data.Add((byte)(value >> 8));
            data.Add((byte)value);
        }
    }

    static class Program
    {
        const string Usage =
@"Bridge stand-in for PelbeLix.
usage: mono Bridge.exe MODE HOST [--unit ADDRESS=DEVICEID]... [--image FILE]
  serve HOST      serve Modbus TCP on HOST:502 (for the program's TCP client)
  connect HOST    connect to the program's TCP listener on HOST:502
  websocket HOST  connect to the program's secure WebSocket on HOST:443
  announce HOST   send the bridge announcement to HOST:35353 a few times, then serve on port 502
  --unit          a unit and its device id in hex; the first is the bridge. Without any:
                  " + DefaultUnits + @"
  --image FILE    write the firmware image received to FILE";
        const string DefaultUnits = "1=0001C848 2=0001FA07 3=0001FA0B 4=00FFEE01";

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            string mode = args[0], host = args[1], imageFile = null;
            List<string> unitArgs = new List<string>();
            for (int i = 2; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--unit")
                    unitArgs.Add(args[i + 1]);
                else if (args[i] == "--image")
                    imageFile = args[i + 1];
            }
            if (unitArgs.Count == 0)
                unitArgs.AddRange(DefaultUnits.Split(' '));
            var unitIds = unitArgs.Select(u => u.Split('='))
                .Select(p => new KeyValuePair<byte, uint>(byte.Parse(p[0]), Convert.ToUInt32(p[1], 16))).ToList();
            Bridge bridge = new Bridge(unitIds, imageFile);

            switch (mode)
            {
                case "serve":
                    Serve(bridge, IPAddress.Parse(host));
                    break;
                case "announce":
                    Announce(host);
                    Serve(bridge, IPAddress.Any);
                    break;
                case "connect":
                    Reconnect(host, 502, stream => Session(bridge, stream));
                    break;
                case "websocket":
                    Reconnect(host, 443, stream => WebSocketSession(bridge, host, stream));
                    break;
                default:
                    Console.Error.WriteLine(Usage);
                    return 2;
            }
            return 0;
        }

        static void Announce(string host)
        {
            using (UdpClient udp = new UdpClient())
            {
                byte[] text = Encoding.ASCII.GetBytes("HWBRDG bridge stand-in, modbus tcp port 502");
                for (int i = 0; i < 3; i++)
                {
                    udp.Send(text, text.Length, host, 35353);
                    Console.WriteLine("announced to {0}", host);
                    Thread.Sleep(500);
                }
            }
        }

        static void Serve(Bridge bridge, IPAddress address)
        {
            TcpListener listener = new TcpListener(address, 502);
            listener.Start();
            Console.WriteLine("serving Modbus TCP on {0}:502", address);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => Run(() => Session(bridge, client.GetStream()), client)) { IsBackground = true }.Start();
            }
        }

        static void Reconnect(string host, int port, Action<Stream> session)
        {
            while (true)
            {
                TcpClient client = new TcpClient();
                try
                {
                    client.Connect(host, port);
                }
                catch (SocketException)
                {
                    client.Close();
                    Thread.Sleep(200);
                    continue;
                }
                client.NoDelay = true;
                Console.WriteLine("connected to {0}:{1}", host, port);
                Run(() => session(client.GetStream()), client);
                Thread.Sleep(200);
            }
        }

        static void Run(Action session, TcpClient client)
        {
            try
            {
                session();
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException || ex is AuthenticationException)
            {
                Console.WriteLine("connection ended: " + ex.Message);
            }
            client.Close();
            Console.WriteLine("connection closed");
        }

        static void Session(Bridge bridge, Stream stream)
        {
            object sendLock = new object();
            Action<byte[]> send = frame => { lock (sendLock) stream.Write(frame, 0, frame.Length); };
            while (true)
            {
                byte[] header = ReadExactly(stream, 7);
                if (header == null)
                    return;
                byte[] rest = ReadExactly(stream, (header[4] << 8 | header[5]) - 1);
                if (rest == null)
                    return;
                send(bridge.Answer(header.Concat(rest).ToArray(), send));
            }
        }

        /// <summary>
        /// A WebSocket client over TLS: the HTTP upgrade, then one Modbus TCP frame in each binary
        /// frame, masked as a client masks them.
        /// </summary>
        static void WebSocketSession(Bridge bridge, string host, Stream tcp)
        {
            SslStream ssl = new SslStream(tcp, false, (s, certificate, chain, errors) => true);
            ssl.AuthenticateAsClient(host, null, SslProtocols.Tls12, false);

            byte[] nonce = new byte[16];
            RandomNumberGenerator rng = RandomNumberGenerator.Create();
            rng.GetBytes(nonce);
            string key = Convert.ToBase64String(nonce);
            byte[] request = Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nHost: " + host + "\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n" +
                "Sec-WebSocket-Key: " + key + "\r\nSec-WebSocket-Version: 13\r\n\r\n");
            ssl.Write(request, 0, request.Length);

            StringBuilder response = new StringBuilder();
            while (!response.ToString().EndsWith("\r\n\r\n"))
            {
                int b = ssl.ReadByte();
                if (b < 0)
                    return;
                response.Append((char)b);
            }
            if (!response.ToString().StartsWith("HTTP/1.1 101"))
            {
                Console.WriteLine("upgrade refused: " + response);
                return;
            }
            string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            // HTTP header names are case-insensitive, yet this test looks for the exact text
            // "Sec-WebSocket-Accept: " before the value. A server that writes the name in other
            // case or with other spacing is refused here, where a standard client would accept it.
            if (!response.ToString().Contains("Sec-WebSocket-Accept: " + accept))
            {
                // As a standard client does, it closes a connection whose accept does not fit its key.
                Console.WriteLine("upgrade refused: Sec-WebSocket-Accept does not match the key sent");
                return;
            }
            Console.WriteLine("WebSocket open");

            object sendLock = new object();
            Action<byte[]> send = payload =>
            {
                List<byte> frame = new List<byte> { 0x82 };
                // RFC 6455 gives payloads over 65535 bytes an eight-byte length after the marker
                // 127; this sender writes only the one-byte and two-byte length forms.
                if (payload.Length < 126)
                    frame.Add((byte)(0x80 | payload.Length));
                else
                    frame.AddRange(new byte[] { 0x80 | 126, (byte)(payload.Length >> 8), (byte)payload.Length });
                byte[] mask = new byte[4];
                rng.GetBytes(mask);
                frame.AddRange(mask);
                for (int i = 0; i < payload.Length; i++)
                    frame.Add((byte)(payload[i] ^ mask[i % 4]));
                lock (sendLock)
                    ssl.Write(frame.ToArray(), 0, frame.Count);
            };

            while (true)
            {
                byte[] head = ReadExactly(ssl, 2);
                if (head == null)
                    return;
                int length = head[1] & 0x7F;
                if (length == 126)
                    length = Bridge.Word(ReadExactly(ssl, 2), 0);
                else if (length == 127)
                    length = (int)ReadExactly(ssl, 8).Skip(4).Aggregate(0L, (v, b) => v << 8 | b);
                byte[] mask = (head[1] & 0x80) != 0 ? ReadExactly(ssl, 4) : null;
                byte[] payload = ReadExactly(ssl, length);
                if (payload == null)
                    return;
                if (mask != null)
                    for (int i = 0; i < payload.Length; i++)
                        payload[i] ^= mask[i % 4];
                // Only opcodes 8 and 2 are acted on. A ping (9) gets no pong, which RFC 6455
                // requires of an endpoint. The FIN bit is never read, so a message split into
                // continuation frames (opcode 0) is not joined; its first part, if binary and at
                // least eight bytes, is answered as a whole frame.
                int opcode = head[0] & 0x0F;
                // A close frame ends the session without the answering close frame that RFC 6455
                // asks for.
                if (opcode == 8)
                    return;
                if (opcode == 2 && payload.Length >= 8)
                    send(bridge.Answer(payload, send));
            }
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return null;
                read += n;
            }
            return buffer;
        }
    }
}
