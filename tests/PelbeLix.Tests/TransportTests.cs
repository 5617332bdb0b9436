/*
 * Drives each Modbus transport through its action queue against a peer on the loopback interface
 * and checks the answers it raises. Queue builds a ManualModbusAction for slave 2 and returns the
 * answer its Finished event delivers, and ReadsDeviceId uses it to compare two registers at 40002
 * with the production node's id. The client, listener and WebSocket tests pair a transport with a
 * StandIn started in the matching mode. The remaining tests play the bridge themselves in raw
 * Modbus TCP or WebSocket bytes to check framing: an answer inside the send, two frames in one
 * read, one frame over two reads, and a half HTTP request.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace PelbeLix.Tests
{
    /// <summary>
    /// Each transport against the bridge stand-in: node 2 answers with its device id.
    /// </summary>
    public class TransportTests
    {
        /// <summary>
        /// ModbusConvert.ConvertDataToUInt32 combines the two 16-bit registers read from 40002, and
        /// the result must equal this value.
        /// </summary>
        const uint ProductionNodeId = 0x0001FA07;

        /// <summary>
        /// Slave is fixed at 2, the node every test in this class reads; for reads the single data
        /// value is the register count, for writes the data are the values written.
        /// </summary>
        static ModbusAnswerReceivedEventArgs Queue(Modbus modbus, ModBusFunctionCode function, ushort register, params short[] data)
        {
            ModbusAnswerReceivedEventArgs answer = null;
            ManualModbusAction act = new ManualModbusAction();
            act.FuncCode = function;
            act.slave = 2;
            act.registerAddress = register;
            act.SetSendData(data);
            // The handler is attached before the action is queued, so an answer that is handled at
            // once, even inside the send, is still captured.
            act.Finished += (s, e) => answer = e;
            modbus.AddModbusActionToQueue(act);
            Ui.WaitUntil(() => answer != null, function + " answer");
            return answer;
        }

        static void ReadsDeviceId(Modbus modbus, StandIn standIn)
        {
            // The StandIn's output is part of the failure text, so a StandIn that never came up
            // shows why.
            Ui.WaitUntil(() => modbus.ConnectionState == ConnectionState.Connected, "connection\n" + standIn.Output);
            // The lone data value 2 asks for two registers, which is what a 32-bit id needs.
            ModbusAnswerReceivedEventArgs answer = Queue(modbus, ModBusFunctionCode.READ_HOLDING_REGISTERS, 40002, 2);
            Assert.Equal(ProductionNodeId, ModbusConvert.ConvertDataToUInt32(answer.ReceivedData));
            Assert.Equal(2, answer.SlaveAdress);
        }

        [Fact]
        public void ClientReadsDeviceIdAndFinishesWrites()
        {
            Ui.Run(form =>
            {
                using (StandIn standIn = new StandIn("serve 127.0.0.1"))
                {
                    Ui.WaitUntil(() => standIn.Output.Contains("serving"), "the stand-in");
                    ModbusEthernetClient client = new ModbusEthernetClient();
                    client.Connect("127.0.0.1");
                    try
                    {
                        ReadsDeviceId(client, standIn);
                        // Writing 7 and 8 from 45003 gets an answer that repeats start address and
                        // count; 45003 does not fit a short and wraps to -20533 under unchecked.
                        ModbusAnswerReceivedEventArgs written = Queue(client, ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS, 45003, 7, 8);
                        Assert.Equal(new short[] { unchecked((short)45003), 2 }, written.ReceivedData);
                        // Reading both registers back shows the write reached the StandIn.
                        Assert.Equal(new short[] { 7, 8 }, Queue(client, ModBusFunctionCode.READ_HOLDING_REGISTERS, 45003, 2).ReceivedData);
                    }
                    finally
                    {
                        // The side that owns port 502 closes last, so the port is free for the next test.
                        client.Disconnect();
                    }
                }
            });
        }

        [Fact]
        public void ListenerReadsDeviceId()
        {
            Ui.Run(form =>
            {
                // The listener is given an empty host and waits; the StandIn started afterwards in
                // connect mode dials in to it.
                ModbusEthernetListener listener = new ModbusEthernetListener();
                listener.Connect("");
                using (StandIn standIn = new StandIn("connect 127.0.0.1"))
                    ReadsDeviceId(listener, standIn);
                // The listener, which owns port 502 here, is closed only after the StandIn is
                // disposed.
                listener.Disconnect();
            });
        }

        [Fact]
        public void WebSocketReadsDeviceId()
        {
            Ui.Run(form =>
            {
                // WebSocketModbus needs test.pfx beside the executable before Connect is called.
                MakeCertificate();
                WebSocketModbus webSocket = new WebSocketModbus();
                webSocket.Connect("");
                using (StandIn standIn = new StandIn("websocket 127.0.0.1"))
                {
                    // The socket counts as connected from the accept on, before TLS and the upgrade.
                    Ui.WaitUntil(() => standIn.Output.Contains("WebSocket open"), "the upgrade\n" + standIn.Output);
                    ReadsDeviceId(webSocket, standIn);
                }
                // The bridge has gone, and its closed connection ends the WebSocket's.
                Ui.WaitUntil(() => webSocket.ConnectionState == ConnectionState.Disconnected, "the close");
                // Disconnect is called even though the state already reads Disconnected.
                webSocket.Disconnect();
            });
        }

        /// <summary>
        /// A bridge that answers a write at once: the answer is handled inside the send, before
        /// SendModbusAction returns.
        /// </summary>
        class AnswerInsideSend : ModbusEthernetBasis
        {
            /// <summary>
            /// The connect completes from the listener's backlog; the test never accepts it,
            /// because the overridden SendModbus puts no byte on this socket.
            /// </summary>
            public AnswerInsideSend(TcpListener bridge)
            {
                ethModbus = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                ethModbus.Connect((IPEndPoint)bridge.LocalEndpoint);
            }

            protected override void SendModbus(byte[] rawModbus)
            {
                // A write's answer repeats the request's header, address and count.
                Array.Copy(rawModbus, rxBuffer, 12);
                rxLength = 12;
                HandlePayload();
            }
        }

        [Fact]
        public void AnswerBeforeTheSendReturnsFinishesItsAction()
        {
            Ui.Run(form =>
            {
                // Port 0 lets the system choose a free port, so this test does not contend for
                // 502.
                TcpListener bridge = new TcpListener(IPAddress.Loopback, 0);
                bridge.Start();
                AnswerInsideSend transport = new AnswerInsideSend(bridge);
                try
                {
                    ModbusAnswerReceivedEventArgs written = Queue(transport, ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS, 45003, 7);
                    // One value was written, so the count is 1; the address again wraps to -20533.
                    Assert.Equal(new short[] { unchecked((short)45003), 1 }, written.ReceivedData);
                }
                finally
                {
                    transport.Disconnect();
                    bridge.Stop();
                }
            });
        }

        [Fact]
        public void AnswersInOneReadWithAnotherFrameOrSplitOverTwoFinishTheirActions()
        {
            Ui.Run(form =>
            {
                ModbusEthernetListener listener = new ModbusEthernetListener();
                listener.Connect("");
                try
                {
                    // Connecting to 502 plays a bridge dialling in to the listener.
                    using (TcpClient bridge = new TcpClient("127.0.0.1", 502))
                    {
                        NetworkStream stream = bridge.GetStream();
                        // The bridge side runs as its own task, so its blocking reads do not hold
                        // up the actions queued below.
                        Task.Run(() =>
                        {
                            byte[] request = new byte[12];
                            // The request is read only to learn its transaction id, which the
                            // answer echoes in its first two bytes.
                            stream.Read(request, 0, request.Length);
                            // A value list the bridge sends unasked (45003 = 9), then the answer (7), in one write.
                            byte[] frames = { 0, 0, 0, 0, 0, 7, 2, 0x66, 1, 0xAF, 0xCB, 0, 9, request[0], request[1], 0, 0, 0, 5, 2, 3, 2, 0, 7 };
                            stream.Write(frames, 0, frames.Length);
                            // The next answer (8) comes in two reads.
                            stream.Read(request, 0, request.Length);
                            // Only the transaction and protocol ids come first; length and PDU
                            // follow 200 ms later, so the transport must keep the partial header
                            // and wait for the rest.
                            stream.Write(new byte[] { request[0], request[1], 0, 0 }, 0, 4);
                            Thread.Sleep(200);
                            stream.Write(new byte[] { 0, 5, 2, 3, 2, 0, 8 }, 0, 7);
                        });
                        Ui.WaitUntil(() => listener.ConnectionState == ConnectionState.Connected, "connection");
                        // The unasked value list arrives in the same read ahead of it, yet this
                        // read must still get 7.
                        Assert.Equal(new short[] { 7 }, Queue(listener, ModBusFunctionCode.READ_HOLDING_REGISTERS, 45003, 1).ReceivedData);
                        Assert.Equal(new short[] { 8 }, Queue(listener, ModBusFunctionCode.READ_HOLDING_REGISTERS, 45003, 1).ReceivedData);
                    }
                }
                finally
                {
                    listener.Disconnect();
                }
            });
        }

        static SslStream WebSocketClient()
        {
            // The validation callback accepts any certificate, because MakeCertificate makes a
            // self-signed one; its subject is localhost, the name passed below.
            SslStream ssl = new SslStream(new TcpClient("127.0.0.1", 443).GetStream(), false, (s, certificate, chain, errors) => true);
            ssl.AuthenticateAsClient("localhost");
            return ssl;
        }

        /// <summary>
        /// Builds one frame with the FIN bit set: 0x80 or'd with the opcode, then the mask bit and
        /// the payload length in the low seven bits, so payloads must stay under 126 bytes. When a
        /// four-byte mask is given, it follows the header and payload byte i is XORed with mask[i %
        /// 4]. Example: opcode 2, mask {1,2,3,4} and 13 bytes give 0x82 then 0x8D.
        /// </summary>
        static byte[] WebSocketFrame(byte opcode, byte[] mask, byte[] payload)
        {
            return new byte[] { (byte)(0x80 | opcode), (byte)((mask == null ? 0 : 0x80) | payload.Length) }.Concat(mask ?? new byte[0])
                .Concat(payload.Select((b, i) => (byte)(mask == null ? b : b ^ mask[i % 4]))).ToArray();
        }

        [Fact]
        public void WebSocketLetsAHalfRequestGoAndHandlesEachFrameOfOneRead()
        {
            Ui.Run(form =>
            {
                MakeCertificate();
                WebSocketModbus webSocket = new WebSocketModbus();
                webSocket.Connect("");
                try
                {
                    // Only a request line is sent before the client closes, so the WebSocket must
                    // give up the half request and fall back to Disconnected.
                    using (SslStream client = WebSocketClient())
                        client.Write(Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\n"));
                    Ui.WaitUntil(() => webSocket.ConnectionState == ConnectionState.Disconnected, "the end of the half request");
                }
                finally
                {
                    webSocket.Disconnect();
                }

                // A fresh instance is used for the second half; the count uses Interlocked because
                // the event handler may run off the test's thread.
                webSocket = new WebSocketModbus();
                int valueLists = 0;
                webSocket.RegisterValueListReceived += (s, e) => Interlocked.Increment(ref valueLists);
                webSocket.Connect("");
                try
                {
                    using (SslStream client = WebSocketClient())
                    {
                        // The request carries an Upgrade header and a key and ends with a blank
                        // line; the answer to it must begin with status 101.
                        client.Write(Encoding.ASCII.GetBytes("GET / HTTP/1.1\r\nUpgrade: websocket\r\nSec-WebSocket-Key: AAAAAAAAAAAAAAAAAAAAAA==\r\n\r\n"));
                        byte[] response = new byte[512];
                        Assert.StartsWith("HTTP/1.1 101", Encoding.ASCII.GetString(response, 0, client.Read(response, 0, response.Length)));
                        // Value lists, masked and not, and an empty ping, in one write.
                        byte[] list = { 0, 0, 0, 0, 0, 7, 2, 0x66, 1, 0xAF, 0xCB, 0, 9 }, mask = { 1, 2, 3, 4 };
                        // Of the four frames, the ping is not a value list, so exactly three
                        // count: two masked and one unmasked.
                        client.Write(WebSocketFrame(2, mask, list).Concat(WebSocketFrame(9, mask, new byte[0]))
                            .Concat(WebSocketFrame(2, null, list)).Concat(WebSocketFrame(2, mask, list)).ToArray());
                        Ui.WaitUntil(() => valueLists == 3, "three value lists");
                    }
                    // Leaving the using closes the client, and that must end the WebSocket's
                    // connection.
                    Ui.WaitUntil(() => webSocket.ConnectionState == ConnectionState.Disconnected, "the close");
                }
                finally
                {
                    webSocket.Disconnect();
                }
            });
        }

        /// <summary>
        /// WebSocketModbus loads the one certificate beside the executable, with password "secret".
        /// </summary>
        public static void MakeCertificate()
        {
            // The pfx is made once and reused on later runs, and openssl must be found on the
            // path.
            string dir = Path.GetDirectoryName(Application.ExecutablePath);
            string pfx = Path.Combine(dir, "test.pfx");
            if (File.Exists(pfx))
                return;
            string key = Path.Combine(dir, "test.key"), cert = Path.Combine(dir, "test.crt");
            // A self-signed certificate for localhost, valid two days, with its key written
            // unencrypted beside it.
            Run("openssl", "req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=localhost -keyout " + key + " -out " + cert);
            // The export chooses SHA1 and 3DES for key, certificate and MAC in place of openssl's
            // defaults.
            Run("openssl", "pkcs12 -export -in " + cert + " -inkey " + key + " -out " + pfx +
                " -passout pass:secret -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1");
        }

        /// <summary>
        /// Reads all of standard output and then all of standard error, and returns both together;
        /// on a non-zero exit code the same text goes into the exception.
        /// </summary>
        public static string Run(string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + arguments + ": " + output);
                return output;
            }
        }
    }
}
