using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PelbeLix.supported_nodes;
using Xunit;

namespace PelbeLix.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void WindowStartsWithItsPartsJoined()
        {
            Ui.Run(form =>
            {
                DateTime built = typeof(Form1).Assembly.GetLinkerTime();
                Assert.Contains("build " + built, form.Text);
                Assert.InRange(built, DateTime.Now.AddDays(-30), DateTime.Now.AddMinutes(1));
                Assert.Equal(typeof(production_node), Nodes.GetNodeTypeIfSupported(DeviceId.GetDeviceId(1, 0xFA, 0x07)));
                Assert.IsType<UcBindDevice>(Ui.Get<TabPage>(form, "tabBind").Controls[0]);
                Assert.IsType<ucFirmwareUpload>(Ui.Get<TabPage>(form, "tabFirmware").Controls[0]);
                Assert.Equal(3, Ui.Get<ComboBox>(form, "cbTransport").Items.Count);
                Assert.NotNull(Ui.Get<DalbetiaEthFinder>(form, "finder"));

                Trace.TraceWarning("trace reaches the log pane");
                Ui.WaitUntil(() => Ui.Log(form).Contains("Warning: trace reaches the log pane"), "the trace in the log pane");
            });
        }
    }
}
