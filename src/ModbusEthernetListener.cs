/*
 * Waits for one incoming Modbus TCP connection on port 502 of all local IPv4 addresses and uses
 * the accepted socket as ethModbus for the shared send and receive code. Connect binds and posts a
 * single BeginAccept; AcceptCallback stores the accepted socket, starts the receive loop and
 * raises ConnectionChanged. No further accept is posted, so one peer is served per Connect call.
 */
namespace PelbeLix
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Modbus TCP communication class.
    /// </summary>
    public class ModbusEthernetListener : ModbusEthernetBasis
    {
        private Socket listener;

        /// <summary>
        /// Starts listening for a TCP modbus connection.
        /// </summary>
        /// <param name="strConnect">
        /// The connection string.
        /// </param>
        public override void Connect(string strConnect)
        {
            base.Connect(strConnect);
            
            try
            {
                this.listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                this.listener.Bind(new IPEndPoint(IPAddress.Any, 502));
                // A backlog of 1 fits the single connection that is ever accepted.
                this.listener.Listen(1);
                this.listener.BeginAccept(AcceptCallback, this.listener);
            }
            catch
            {
                if (this.listener != null)
                {
                    this.listener.Close();
                }

                this.listener = null;
                Trace.TraceError("Failed to connect to: " + strConnect);
            }

            this.masterAddress = 1;

            this.OnConnectionChanged(new EventArgs());
        }

        private void AcceptCallback(IAsyncResult ar)
        {
            Socket listener = ar.AsyncState as Socket;

            if (listener != null)
            {
             try {
                    this.ethModbus = listener.EndAccept(ar);
                    this.ethModbus.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Debug, 1);
                    this.ethModbus.BeginReceive(this.rxBuffer, 0, this.rxBuffer.Length, SocketFlags.None, this.ReceiveCallback, this.ethModbus);
                    
                    

                    Trace.TraceInformation("External connection accepted");
                    
                    this.OnConnectionChanged(new EventArgs());
                
                }
                catch
                {
                    // Any failure while accepting or setting up the socket runs Disconnect, which
                    // closes both the listener and any accepted socket.
                    this.Disconnect();
                }
            }
        }

        /// <summary>
        /// Stops listening and disconnects from the modbus peer.
        /// </summary>
        public override void Disconnect()
        {
            if (this.listener != null)
            {
                // Closes the listening socket; base Disconnect then closes the accepted socket and
                // raises ConnectionChanged.
                this.listener.Close();
                this.listener = null;
            }

            base.Disconnect();
        }

        public override ConnectionState ConnectionState
        {
            get
            {
                if (this.listener == null)
                {
                    return ConnectionState.Disconnected;
                }


                // Here Connected means a peer was accepted; unlike the base version, the accepted
                // socket's Connected flag is not checked.
                return this.ethModbus == null ? ConnectionState.Connecting : ConnectionState.Connected;
            }
        }
    }
}
