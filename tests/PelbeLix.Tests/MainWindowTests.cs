/*
 * Checks the main window as it starts and its log pane. The first test checks several things: the
 * title carries the assembly's linker time, which must be recent; the id built from 1, 0xFA and
 * 0x07 maps to the production node class; each tab and combo holds the expected control; and trace
 * output appears in the log pane. The second test adds twenty trace rows and checks the grid has
 * scrolled so the last row is fully visible.
 */
using System;
using System.Diagnostics;
using System.Drawing;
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
                // A build older than 30 days, or stamped more than a minute ahead of the clock,
                // fails here.
                Assert.InRange(built, DateTime.Now.AddDays(-30), DateTime.Now.AddMinutes(1));
                Assert.Equal(typeof(production_node), Nodes.GetNodeTypeIfSupported(DeviceId.GetDeviceId(1, 0xFA, 0x07)));
                Assert.IsType<UcBindDevice>(Ui.Get<TabPage>(form, "tabBind").Controls[0]);
                Assert.IsType<ucFirmwareUpload>(Ui.Get<TabPage>(form, "tabFirmware").Controls[0]);
                Assert.Equal(3, Ui.Get<ComboBox>(form, "cbTransport").Items.Count);
                Assert.NotNull(Ui.Get<DalbetiaEthFinder>(form, "finder"));

                Trace.TraceWarning("trace reaches the log pane");
                // Warning-level trace text must appear in the log with its level as a "Warning: "
                // prefix.
                Ui.WaitUntil(() => Ui.Log(form).Contains("Warning: trace reaches the log pane"), "the trace in the log pane");
            });
        }

        [Fact]
        public void LogPaneKeepsTheNewestRowInView()
        {
            Ui.Run(form =>
            {
                DataGridView log = Ui.Get<DataGridView>(form, "dgvLog");
                int rows = log.Rows.Count;
                for (int i = 0; i < 20; i++)
                    Trace.TraceInformation("row " + i + " of more than the pane holds");
                Ui.WaitUntil(() => log.Rows.Count >= rows + 20, "the rows in the log pane");
                Rectangle newest = log.GetRowDisplayRectangle(log.Rows.Count - 1, false);
                // A positive height means the newest row is displayed at all, and a bottom within
                // the client height means it is not cut off below.
                Assert.True(newest.Height > 0 && newest.Bottom <= log.ClientSize.Height, "the newest row is at " + newest);
            });
        }
    }
}
