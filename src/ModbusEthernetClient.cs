/*
 * Opens an outgoing Modbus TCP connection to port 502 of the host named by the connection string,
 * then starts the shared receive loop once the asynchronous connect completes. Connect creates
 * ethModbus and posts BeginConnect, so ConnectionState reports Connecting until ConnectCallback
 * runs. ConnectCallback either starts BeginReceive into rxBuffer at offset 0 or closes and clears
 * the socket, and both methods raise ConnectionChanged when done.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace PelbeLix
{
    public class ModbusEthernetClient : ModbusEthernetBasis
    {
        /// <summary>
        /// Connects to a TCP modbus server.
        /// </summary>
        /// <param name="strConnect">
        /// The connection string.
        /// </param>
        public override void Connect(string strConnect)
        {
            base.Connect(strConnect);
            
            var ipE = Dns.GetHostAddresses(strConnect);

            int i = 0;
            while (ipE[i].AddressFamily != AddressFamily.InterNetwork)
            {
                i++;
            }

            try
            {
                this.ethModbus = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // The socket is passed as the state object so ConnectCallback completes the
                // attempt on that same instance.
                this.ethModbus.BeginConnect(strConnect, 502, this.ConnectCallback, this.ethModbus);
            }
            catch
            {
                if (this.ethModbus != null)
                {
                    this.ethModbus.Close();
                }

                // A synchronous failure leaves ethModbus null, so ConnectionState reads
                // Disconnected, yet the event below still fires.
                this.ethModbus = null;
                System.Diagnostics.Trace.TraceError("Failed to connect to: " + strConnect);
            }

            this.masterAddress = 1;

            this.OnConnectionChanged(new EventArgs());
        }

        private void ConnectCallback(IAsyncResult ar)
        {
            // Retrieve the socket from the state object.
            Socket client = ar.AsyncState as Socket;

            // Complete the connection.
            try
            {
                client.EndConnect(ar);

                client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Debug, 1);

                client.BeginReceive(this.rxBuffer, 0, this.rxBuffer.Length, SocketFlags.None, this.ReceiveCallback, client);
            }
            catch
            {
                if (this.ethModbus != null)
                {
                    System.Diagnostics.Trace.TraceError("Failed to connect to: ");
                    this.ethModbus.Close();
                }

                this.ethModbus = null;
            }

            this.OnConnectionChanged(new EventArgs());
        }
    }
}
