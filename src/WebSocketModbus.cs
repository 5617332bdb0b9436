/*
 * Runs a WebSocket server that carries Modbus messages as binary frames. Connect loads a
 * certificate, either the single .pfx beside the executable or one picked in a dialog, and listens
 * on TCP port 443 for one client. AcceptCallback wraps the socket in TLS when a certificate exists
 * and reads the HTTP upgrade request. ReadRequestCallBack answers the handshake and starts the
 * frame chain: header, optional extended length, optional mask, then payload. Each step's callback
 * starts the next read, with opcode, lengths, mask flag and mask key kept in fields. Outgoing
 * Modbus data is wrapped in an unmasked binary frame by SendModbus.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PelbeLix
{
    class WebSocketModbus : ModbusEthernetBasis
    {
        /// <summary>
        /// Opcode values carried in the low four bits of a frame's first byte under the WebSocket
        /// framing standard.
        /// </summary>
        private enum Opcodes
        {
            ContinuationFrame = 0x0,
            TextFrame = 0x1,
            BinaryFrame = 0x2,
            CloseFrame = 0x8,
            PingFrame = 0x9,
            PongFrame = 0xA
        }

        /// <summary>
        /// Listening socket; it is set to null once a client is accepted or on Disconnect, and
        /// ConnectionState reads that.
        /// </summary>
        Socket server;
        X509Certificate cert;
        /// <summary>
        /// Either an SslStream over the accepted socket or a bare NetworkStream when no certificate
        /// was loaded.
        /// </summary>
        private Stream stream;
        Opcodes opcode;
        /// <summary>
        /// Payload bytes received so far for the current frame, reset to zero by each new header.
        /// </summary>
        int rxLen;
        /// <summary>
        /// Payload length announced by the current frame header, capped at rxBuffer.Length for
        /// extended lengths.
        /// </summary>
        int expectedLen;
        bool masked;
        /// <summary>
        /// Four-byte mask key of the current frame, allocated once and overwritten for each masked
        /// frame.
        /// </summary>
        byte[] masker;
        RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
        /// <summary>
        /// Collects the text of the HTTP upgrade request across reads until its blank-line
        /// terminator arrives.
        /// </summary>
        StringBuilder requestBuffer = new StringBuilder();

        /// <summary>
        /// The base class is connected first, then a certificate is looked for, then the listener
        /// starts; errors while loading the certificate only leave cert null.
        /// </summary>
        public override void Connect(string strConnect)
        {
            cert = null;
            base.Connect(strConnect);

            try
            {
                // Exactly one .pfx file loads without asking; zero or several files open the
                // dialog instead.
                string[] certFiles = Directory.GetFiles(Path.GetDirectoryName(Application.ExecutablePath), "*.pfx");
                if(certFiles != null && certFiles.Length == 1)
                {
                    cert = new X509Certificate2(certFiles[0], "secret");
                }
                else
                {
                    using(OpenFileDialog ofd = new OpenFileDialog())
                    {
                        ofd.Title = "Select a certificate to use with the WebSocket (private key password must be 'secret')";
                        ofd.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

                        if(ofd.ShowDialog() == DialogResult.OK)
                        {
                            cert = new X509Certificate2(ofd.FileName, "secret");
                        }
                        else
                        {
                            // Setup continues after this message with cert null, so the listener
                            // still starts but without TLS.
                            MessageBox.Show("Without a certificate the WebSocket will not function!");
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                Trace.TraceError("Failed to load certificate: " + ex.Message);
            }

            // dump certificate in debug
            Debug.WriteLine("Certificate:");
            // When no certificate was loaded this call throws and the empty catch swallows it.
            try { Debug.WriteLine(cert.ToString(true)); }
            catch { }

            server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            server.Bind(new IPEndPoint(IPAddress.Any, 443));
            // A backlog of one; the listener is closed after the first accepted client, so only
            // one client is served.
            server.Listen(1);
            server.BeginAccept(AcceptCallback, server);

            OnConnectionChanged(new EventArgs());
        }

        /// <summary>
        /// Accepts the client and starts reading the handshake request into rxBuffer; any failure
        /// disconnects.
        /// </summary>
        private void AcceptCallback(IAsyncResult ar)
        {
            Socket srvr = ar.AsyncState as Socket;
            if(srvr != null)
            {
                try
                {
                    ethModbus = srvr.EndAccept(ar);

                    if(cert != null)
                    {
                        // The false argument means closing the SslStream also closes the inner
                        // NetworkStream.
                        stream = new SslStream(new NetworkStream(ethModbus), false);

                        ((SslStream)stream).AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                    }
                    else
                    {
                        // Without a certificate the same handshake and frames travel as plain TCP
                        // on port 443.
                        stream = new NetworkStream(ethModbus);
                    }

                    stream.BeginRead(rxBuffer, 0, rxBuffer.Length, ReadRequestCallBack, stream);

                    // No second client is accepted once this listener is closed and nulled.
                    srvr.Close();
                    server = null;
                }
                catch(Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Gathers request text until a chunk ends with CRLF CRLF, then answers with 101 for a
        /// WebSocket upgrade or 400 otherwise.
        /// </summary>
        private void ReadRequestCallBack(IAsyncResult ar)
        {
            Stream strm = ar.AsyncState as Stream;
            if(strm != null)
            {
                try
                {
                    int n = strm.EndRead(ar);

                    string read = Encoding.ASCII.GetString(rxBuffer, 0, n);
                    requestBuffer.Append(read);

                    // An empty read gives an empty string, which fails this test, so the n == 0
                    // branch below handles a closed peer.
                    if(read.EndsWith("\r\n\r\n"))
                    {
                        read = requestBuffer.ToString();
                        Console.Write(read);

                        // test contains only
                        if(read.Contains("Upgrade: websocket"))
                        {
                            // make & send response, its accept value derived from the client's key
                            string key = Regex.Match(read, @"Sec-WebSocket-Key:\s*(\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
                            // The accept value is the Base64 SHA-1 of the client's key joined with
                            // the fixed GUID the WebSocket handshake defines.
                            string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                            string response = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accept + "\r\n\r\n";
                            byte[] data = Encoding.ASCII.GetBytes(response);

                            stream.Write(data, 0, data.Length);

                            // start listening for messages
                            stream.BeginRead(rxBuffer, 0, 2, ReceiveWebSocketHeaderCallback, stream);

                            // Raised after the 101 reply is written and the first frame read is
                            // started.
                            OnConnectionChanged(EventArgs.Empty);

                            SslStream ssls = stream as SslStream;
                            if(ssls != null)
                            {
                                DumpSslDetails(ssls);
                            }
                        }
                        else
                        {
                            // not a Websocket request, send 400 Bad Request
                            string response = "HTTP/1.1 400 Bad request\r\n\r\n";
                            byte[] data = Encoding.ASCII.GetBytes(response);

                            stream.Write(data, 0, data.Length);
                            Disconnect();
                        }
                    }
                    else if(n == 0)
                    {
                        // The client closed before its request ended.
                        Disconnect();
                    }
                    else
                    {
                        // Keep listening for more header bytes
                        stream.BeginRead(rxBuffer, 0, rxBuffer.Length, ReadRequestCallBack, stream);
                    }
                }
                catch
                {
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Writes the negotiated cipher, hash, key exchange and protocol to debug output.
        /// </summary>
        private void DumpSslDetails(SslStream stream)
        {
            Debug.WriteLine("Cipher: {0} strength {1}", stream.CipherAlgorithm, stream.CipherStrength);
            Debug.WriteLine("Hash: {0} strength {1}", stream.HashAlgorithm, stream.HashStrength);
            Debug.WriteLine("Key exchange: {0} strength {1}", stream.KeyExchangeAlgorithm, stream.KeyExchangeStrength);
            Debug.WriteLine("Protocol: {0}", stream.SslProtocol);
        }

        /// <summary>
        /// Reads the two-byte frame header, stores the opcode and mask flag, and picks the next
        /// read by the 7-bit length. For 0x82 0x8C: opcode 2 (binary), masked, length 12, so a
        /// 4-byte mask read follows.
        /// </summary>
        private void ReceiveWebSocketHeaderCallback(IAsyncResult ar)
        {
            Stream strm = ar.AsyncState as Stream;
            if(strm != null)
            {
                try
                {
                    // This local shadows the field, which is why the field is reached through
                    // this.rxLen below.
                    int rxLen = strm.EndRead(ar);
                    // Anything other than exactly two bytes ends the connection; zero bytes means
                    // the peer closed.
                    if(rxLen == 2)
                    {
                        opcode = (Opcodes)(rxBuffer[0] & 0xf);

                        // get the expected length and mask flag
                        this.expectedLen = rxBuffer[1] & 0x7f;
                        this.masked = (rxBuffer[1] & 0x80) != 0;

                        // Resets the payload count so ReceiveModbusCallback starts filling
                        // rxBuffer at offset 0.
                        this.rxLen = 0;

                        // if < 126, it's the actual length
                        if(this.expectedLen <= 125)
                        {
                            // if we have a mask, read it
                            if(this.masked)
                            {
                                strm.BeginRead(rxBuffer, 0, 4, ReceiveMaskCallback, stream);
                            }
                            else
                            {
                                // no mask, just receive data
                                strm.BeginRead(rxBuffer, 0, this.expectedLen, ReceiveModbusCallback, stream);
                            }
                        }
                        else
                        {
                            // get 2 or 8 bytes
                            if(expectedLen == 126)
                            {
                                // A length field of 126 means a 16-bit big-endian length follows.
                                strm.BeginRead(rxBuffer, 0, 2, ReceiveLengthCallback, stream);
                            }
                            else
                            {
                                // A length field of 127 means an 8-byte length follows.
                                strm.BeginRead(rxBuffer, 0, 8, ReceiveLengthCallback, stream);
                            }
                        }
                    }
                    else
                    {
                        if(rxLen > 0)
                        {
                            Trace.TraceError("WS: Wrong length for header (2): {0}", rxLen);
                        }
                        else
                        {
                            Trace.TraceInformation("WS: socket closed");
                        }

                        stream.Close();
                        ethModbus.Close();
                        Disconnect();
                    }
                }
                catch(ObjectDisposedException)
                {
                    // A stream that is already closed ends this callback without another
                    // Disconnect.
                    return;
                }
                catch(Exception ex)
                {
                    Trace.TraceError("WS: {0} | {1}", ex.Message, ex.GetType());
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Decodes the extended length, caps it to the buffer, then reads the mask or the payload.
        /// </summary>
        private void ReceiveLengthCallback(IAsyncResult ar)
        {
            Stream strm = ar.AsyncState as Stream;
            if(strm != null)
            {
                try
                {
                    int rxLen = strm.EndRead(ar);
                    if(rxLen == 2 || rxLen == 8)
                    {
                        if(rxLen == 2)
                        {
                            // Big-endian 16-bit value; bytes 0x01 0x2C give 256 + 44 = 300.
                            this.expectedLen = (rxBuffer[0] << 8) | rxBuffer[1];
                        }
                        else
                        {
                            // Only the last two bytes of the eight are combined into the length.
                            this.expectedLen = (rxBuffer[6] << 8) | rxBuffer[7];
                        }

                        // A longer payload is cut to the buffer size, so the read stops at
                        // rxBuffer.Length bytes.
                        if(expectedLen > rxBuffer.Length)
                        {
                            Trace.TraceError("WS: Message (Modbus) too long!");
                            expectedLen = rxBuffer.Length;
                        }

                        // if we have a mask, read it
                        if(this.masked)
                        {
                            strm.BeginRead(rxBuffer, 0, 4, ReceiveMaskCallback, stream);
                        }
                        else
                        {
                            // no mask, just receive data
                            strm.BeginRead(rxBuffer, 0, this.expectedLen, ReceiveModbusCallback, stream);
                        }
                    }
                    else
                    {
                        // A short length read closes both streams here without calling Disconnect.
                        Trace.TraceError("WS: Wrong length for length (2/8): {0}", rxLen);
                        stream.Close();
                        ethModbus.Close();
                    }
                }
                catch(Exception ex)
                {
                    Trace.TraceError("WS: " + ex.Message);
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Saves the four-byte mask key from rxBuffer before the payload read overwrites the
        /// buffer.
        /// </summary>
        private void ReceiveMaskCallback(IAsyncResult ar)
        {
            Stream strm = ar.AsyncState as Stream;
            if(strm != null)
            {
                try
                {
                    int rxLen = strm.EndRead(ar);
                    if(rxLen == 4)
                    {
                        if(masker == null)
                            masker = new byte[4];

                        Array.Copy(rxBuffer, masker, 4);
                        strm.BeginRead(rxBuffer, 0, this.expectedLen, ReceiveModbusCallback, stream);
                    }
                    else
                    {
                        Trace.TraceError("WS: Wrong length for mask (4): {0}", rxLen);
                        stream.Close();
                        ethModbus.Close();
                    }
                }
                catch(Exception ex)
                {
                    Trace.TraceError("WS: " + ex.Message);
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Gathers payload bytes until expectedLen is reached, unmasks them, hands binary frames
        /// on, then waits for the next header.
        /// </summary>
        public void ReceiveModbusCallback(IAsyncResult ar)
        {
            Stream strm = ar.AsyncState as Stream;
            if(strm != null)
            {
                try
                {
                    // Partial reads add up here; each further read resumes at offset this.rxLen.
                    this.rxLen += strm.EndRead(ar);

                    if(this.rxLen >= this.expectedLen)
                    {
                        // unmask it
                        if(masked)
                        {
                            for(int i = 0; i < this.rxLen; ++i)
                            {
                                // Each byte is XORed with the key byte at its position modulo 4;
                                // byte 5 uses masker[1].
                                this.rxBuffer[i] ^= this.masker[i % 4];
                            }
                        }

                        if(opcode == Opcodes.BinaryFrame)
                        {
                            // The byte count is passed to the base class through rxLength before
                            // HandlePayload runs.
                            rxLength = this.rxLen;
                            HandlePayload();
                        }
                        else
                        {
                            // Text, ping, pong and close frames are logged and dropped; reading
                            // goes on with the next header.
                            Trace.TraceWarning("WS: Unsupported type received: {0}", opcode);
                        }

                        // start over for next frame
                        stream.BeginRead(rxBuffer, 0, 2, ReceiveWebSocketHeaderCallback, stream);
                    }
                    else
                    {
                        // keep collecting
                        stream.BeginRead(rxBuffer, this.rxLen, this.expectedLen - this.rxLen, ReceiveModbusCallback, stream);
                    }
                }
                catch(Exception ex)
                {
                    Trace.TraceError("WS: " + ex.Message);
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Writes the mask bit and payload length in the shortest form. A length of 300 writes 126,
        /// then 0x01 and 0x2C.
        /// </summary>
        private void AddLength(List<byte> p, bool mask, int length)
        {
            byte lb = 0;

            if(mask)
                lb = 0x80;

            // Lengths up to 125 fit in the seven bits of the second byte.
            if(length < 126)
            {
                lb |= (byte)length;
                p.Add(lb);
            }
            else
            {
                if(length < 65536)
                {
                    lb |= 126;
                    p.Add(lb);
                    p.Add((byte)(length >> 8));
                    p.Add((byte)length);
                }
                else
                {
                    lb |= 127;

                    p.Add(lb);
                    // An int has only 32 bits, so the high four bytes of the 64-bit length are
                    // always zero.
                    p.Add(0);
                    p.Add(0);
                    p.Add(0);
                    p.Add(0);
                    p.Add((byte)(length >> 24));
                    p.Add((byte)(length >> 16));
                    p.Add((byte)(length >> 8));
                    p.Add((byte)length);
                }
            }
        }

        /// <summary>
        /// Sends the whole Modbus message as a single binary frame.
        /// </summary>
        protected override void SendModbus(byte[] rawModbus)
        {
            List<byte> payload = new List<byte>();

            // Server frames are sent unmasked, so no mask key follows the length.
            bool masked = false;
            // 0x80 sets the final-fragment bit; with the binary opcode the first byte is 0x82.
            payload.Add(0x80 | (byte)Opcodes.BinaryFrame);
            AddLength(payload, masked, rawModbus.Length);

            payload.AddRange(rawModbus);

            stream.Write(payload.ToArray(), 0, payload.Count);
        }

        /// <summary>
        /// Closes the client stream and the listener, if present, before the base class
        /// disconnects.
        /// </summary>
        public override void Disconnect()
        {
            // The stream is closed but the field keeps its reference.
            if(stream != null)
            {
                stream.Close();
            }

            if(server != null)
            {
                server.Close();
                server = null;
            }

            base.Disconnect();
        }

        /// <summary>
        /// Disconnected when neither socket exists, Connecting while only the listener exists,
        /// Connected once ethModbus is set.
        /// </summary>
        public override ConnectionState ConnectionState
        {
            get
            {
                if(this.ethModbus == null)
                {
                    if(this.server == null)
                        return ConnectionState.Disconnected;
                    else
                        return ConnectionState.Connecting;
                }
                else
                    return ConnectionState.Connected;
            }
        }
    }
}
