using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace PelbeLix.Tests
{
    public class DiscoveryTests
    {
        const string Namespace = "plx-test", Bridge = "198.18.53.6", Here = "198.18.53.5";

        /// <summary>
        /// With check false, an InvalidOperationException from the command is swallowed; the first
        /// delete uses this because the namespace may not exist.
        /// </summary>
        static void Ip(string arguments, bool check = true)
        {
            try
            {
                TransportTests.Run("ip", arguments);
            }
            catch (InvalidOperationException) when (!check)
            {
            }
        }

        /// <summary>
        /// The stand-in announces itself from a network namespace of its own, joined to this one
        /// by veth; the window lists it with that interface's MAC, and connects to it.
        /// </summary>
        [Fact]
        public void AnnouncedBridgeIsListedWithItsMacAndReached()
        {
            Ip("netns del " + Namespace, false);
            Ip("netns add " + Namespace);
            try
            {
                Ip("link add plxt0 type veth peer name plxt1 netns " + Namespace);
                Ip("addr add " + Here + "/30 dev plxt0");
                Ip("link set plxt0 up");
                Ip("-n " + Namespace + " addr add " + Bridge + "/30 dev plxt1");
                Ip("-n " + Namespace + " link set plxt1 up");
                // The MAC is made uppercase with dashes to match BitConverter.ToString, the form
                // both the window text and the ARP check compare against.
                string mac = TransportTests.Run("ip", "netns exec " + Namespace + " cat /sys/class/net/plxt1/address").Trim().ToUpper().Replace(':', '-');

                Ui.Run(form =>
                {
                    using (StandIn standIn = new StandIn("announce " + Here, Namespace))
                    {
                        ListBox bridges = Ui.Get<ListBox>(form, "lbBridges");
                        Ui.WaitUntil(() => bridges.Items.Cast<IpMacInfo>().Any(b => b.Ip.ToString() == Bridge), "the announced bridge\n" + standIn.Output);
                        IpMacInfo found = bridges.Items.Cast<IpMacInfo>().Single(b => b.Ip.ToString() == Bridge);
                        Assert.Equal("IP: " + Bridge + " MAC: " + mac, found.ToString());
                        Assert.Contains(ARP.GetTable(), entry => entry.IPAddress.Equals(IPAddress.Parse(Bridge)) && BitConverter.ToString(entry.MAC) == mac);

                        bridges.SelectedItem = found;
                        Assert.Equal(Bridge, Ui.Get<TextBox>(form, "tbHost").Text);
                        // Announce mode sends three announcements half a second apart before it
                        // starts listening, so the window can list the bridge before its port is
                        // open.
                        Ui.WaitUntil(() => standIn.Output.Contains("serving"), "the stand-in's server");
                        Ui.Get<ComboBox>(form, "cbTransport").SelectedIndex = 0;
                        Ui.Click(form, "btnConnect");
                        ListBox nodes = Ui.Get<ListBox>(form, "lbNodes");
                        nodes.Items.Clear();
                        Ui.WaitUntil(() => form.ModbusInterface.ConnectionState == ConnectionState.Connected, "the connection");
                        Ui.Click(form, "btnRefresh");
                        Ui.WaitUntil(() => nodes.Items.Count == 4, "the bridge's nodes");
                        Ui.Click(form, "btnDisconnect");
                    }
                });
            }
            finally
            {
                Ip("netns del " + Namespace);
            }
        }
    }
}
