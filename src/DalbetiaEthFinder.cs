/*
 * Listens for UDP announcements from bridges and collects the sender addresses of matching
 * messages in a bindable list. The constructor arms one asynchronous receive, and each completion
 * handles its datagram and then arms the next, so listening goes on as long as receives succeed.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;

namespace PelbeLix
{
    class DalbetiaEthFinder
    {
        private UdpClient listener;
        private BindingList<IPAddress> devices = new BindingList<IPAddress>();

        public DalbetiaEthFinder()
        {
            try
            {
                listener = new UdpClient();
                listener.EnableBroadcast = true;
                // ReuseAddress lets this socket share port 35353 with other listeners on the same
                // machine.
                listener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                listener.Client.Bind(new IPEndPoint(IPAddress.Any, 35353));
                listener.BeginReceive(new AsyncCallback(rxCallback), listener);
            }
            catch
            {
                // On failure no receive is armed, and Devices stays empty for the life of the
                // object.
                Trace.TraceWarning("Couldn't create UDP listener for DALBETIA detection");
            }
        }

        private void rxCallback(IAsyncResult ar)
        {
            UdpClient u = ar.AsyncState as UdpClient;
            if (u != null)
            {
                // EndReceive overwrites this with the sender's endpoint, so the starting value is
                // not used.
                IPEndPoint ip = new IPEndPoint(IPAddress.Broadcast, 0);
                byte[] bytes = new byte[0];
                try
                {
                    bytes = u.EndReceive(ar, ref ip);
                }
                catch (SocketException ex)
                {
                    // An error reported on the socket ends this receive only; the next is armed below.
                    Trace.TraceWarning("DALBETIA detection: " + ex.Message);
                }
                string data = Encoding.ASCII.GetString(bytes);

                // A datagram counts only if its ASCII text contains both markers. Each address is
                // added once and then pinged so its MAC reaches the ARP table.
                if( data.Contains("modbus") && data.Contains("HWBRDG"))
                { 
                    if (!devices.Contains(ip.Address))
                    {
                        devices.Add(ip.Address);
                        ARP.PingIP(ip.Address);
                    }
                }
                u.BeginReceive(new AsyncCallback(rxCallback), listener);
            }
        }

        public BindingList<IPAddress> Devices
        {
            get
            {
                return devices; 
            }
        }
    }
}
