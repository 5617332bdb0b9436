/*
 * Runs the main window's jobs end to end against a StandIn serving on the loopback interface,
 * setting controls by name as a user would. It checks both what the window shows and what the
 * StandIn prints. WithBridge connects through the transport combo, host box and bridge-address
 * box, runs one job once Connected and then clicks Disconnect. RefreshNodes, ShowNode, Select,
 * Read and Write build on one another to list nodes, open one and read or write a register row by
 * its name. Writes counts "wrote" in the StandIn's output, so a test can show that a refused write
 * never left the window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using PelbeLix.supported_nodes;
using Xunit;

namespace PelbeLix.Tests
{
    /// <summary>
    /// The main window's jobs against the bridge stand-in (bridge 1; production node 2, fan
    /// controller 3 and an unknown device 4 behind it), connected as a user does.
    /// </summary>
    public class WindowJobTests
    {
        /// <summary>
        /// Any arguments are appended to the StandIn's serve command, as in the later tests' --unit
        /// and --image options.
        /// </summary>
        static void WithBridge(Action<Form1, StandIn> job, string arguments = "")
        {
            Ui.Run(form =>
            {
                using (StandIn standIn = new StandIn("serve 127.0.0.1 " + arguments))
                {
                    Ui.WaitUntil(() => standIn.Output.Contains("serving"), "the stand-in");
                    // Index 0 is the transport that connects out to the host typed here; the
                    // firmware test's index 1 instead takes a bridge dialling in on port 502.
                    Ui.Get<ComboBox>(form, "cbTransport").SelectedIndex = 0;
                    Ui.Get<TextBox>(form, "tbHost").Text = "127.0.0.1";
                    Ui.Get<NumericUpDown>(form, "nudBridgeAddress").Value = 1;
                    Ui.Get<TabControl>(form, "tabs").SelectedIndex = 0;
                    Ui.Click(form, "btnConnect");
                    // ModbusInterface stays null until Connect has made a transport, so it is
                    // checked before its state.
                    Ui.WaitUntil(() => form.ModbusInterface != null && form.ModbusInterface.ConnectionState == ConnectionState.Connected, "connection");
                    // Disconnect is clicked in the finally only once the connection is up; a
                    // failed wait above skips it.
                    try
                    {
                        job(form, standIn);
                    }
                    finally
                    {
                        // The window closes first, so port 502 is free for the next test.
                        Ui.Click(form, "btnDisconnect");
                    }
                }
            });
        }

        static List<byte> RefreshNodes(Form1 form)
        {
            ListBox nodes = Ui.Get<ListBox>(form, "lbNodes");
            // The list is cleared first, so items seen afterwards can only come from this refresh;
            // each item is a node address as a byte.
            nodes.Items.Clear();
            Ui.Click(form, "btnRefresh");
            Ui.WaitUntil(() => nodes.Items.Count > 0, "the node list");
            return nodes.Items.Cast<byte>().ToList();
        }

        static NodeGeneral ShowNode(Form1 form, byte address)
        {
            RefreshNodes(form);
            // The wait below ends only when the window's node field holds an object other than the
            // one held before the selection.
            NodeGeneral before = Ui.Get<NodeGeneral>(form, "node");
            Ui.Get<ListBox>(form, "lbNodes").SelectedItem = address;
            Ui.WaitUntil(() => Ui.Get<NodeGeneral>(form, "node") != before, "node " + address);
            return Ui.Get<NodeGeneral>(form, "node");
        }

        static DataGridViewRow Select(Form1 form, string name)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dgvRegisters");
            // Single throws if no row or several rows carry the name, and the comparison is
            // case-sensitive.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => ((ModBusRegisterDefine)r.DataBoundItem).Name == name);
            grid.CurrentCell = row.Cells[0];
            // The row ends up as both the current cell's row and the only selected row, which is
            // the state the Read and Write clicks start from.
            grid.ClearSelection();
            row.Selected = true;
            return row;
        }

        static ModBusRegisterDefine Read(Form1 form, string name)
        {
            ModBusRegisterDefine register = (ModBusRegisterDefine)Select(form, name).DataBoundItem;
            // Data is cleared first, so the wait cannot pass on a value left from an earlier read.
            register.Data = null;
            Ui.Click(form, "btnRead");
            Ui.WaitUntil(() => register.Data != null, "a value for " + name);
            return register;
        }

        static ModBusRegisterDefine Write(Form1 form, string name, string text)
        {
            ModBusRegisterDefine register = (ModBusRegisterDefine)Select(form, name).DataBoundItem;
            Ui.Get<TextBox>(form, "tbWriteValue").Text = text;
            Ui.Click(form, "btnWrite");
            // Write returns without waiting; callers read back, or watch the log or the StandIn's
            // output.
            return register;
        }

        static int Writes(StandIn standIn)
        {
            // Counts every "wrote" in all output so far, so tests compare counts taken before and
            // after an action.
            return Regex.Matches(standIn.Output, "wrote").Count;
        }

        [Fact]
        public void ConnectFailureAndExchangesShowInTheLogByLevel()
        {
            Ui.Run(form =>
            {
                Ui.Get<ComboBox>(form, "cbTransport").SelectedIndex = 0;
                // Transport 0 with an empty host must fail, and the failure must appear as an
                // Error row.
                Ui.Get<TextBox>(form, "tbHost").Text = "";
                Ui.Click(form, "btnConnect");
                Ui.WaitUntil(() => Ui.Log(form).Contains("Error: Failed to connect to"), "the connect error");
                Ui.Click(form, "btnDisconnect");
            });
            WithBridge((form, standIn) =>
            {
                RefreshNodes(form);
                DataGridView log = Ui.Get<DataGridView>(form, "dgvLog");
                Ui.WaitUntil(() => Ui.Log(form).Contains("| EVENT_NODE_LIST ,data"), "the node list answer in the log");
                DataGridViewRow[] rows = log.Rows.Cast<DataGridViewRow>().ToArray();
                // Cells[2] holds the message; the last matching row must be AliceBlue for an
                // exchange and LightPink for a connect failure.
                Assert.Equal(Color.AliceBlue, rows.Last(r => r.Cells[2].Value.ToString().Contains("EVENT_NODE_LIST")).DefaultCellStyle.BackColor);
                Assert.Equal(Color.LightPink, rows.Last(r => r.Cells[2].Value.ToString().StartsWith("Failed to connect to")).DefaultCellStyle.BackColor);
            });
        }

        [Fact]
        public void RefreshListsNodesAndEachShowsTheRegistersOfItsClass()
        {
            WithBridge((form, standIn) =>
            {
                // Addresses 1 to 4 come back in order, each matching a node class, with the
                // unknown device falling back to DeviceGeneral.
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, RefreshNodes(form));
                foreach (var expected in new[] { Tuple.Create((byte)1, typeof(DALBETIA_03EM23)), Tuple.Create((byte)2, typeof(production_node)),
                    Tuple.Create((byte)3, typeof(FanController)), Tuple.Create((byte)4, typeof(DeviceGeneral)) })
                {
                    NodeGeneral node = ShowNode(form, expected.Item1);
                    Assert.IsType(expected.Item2, node);
                    Assert.Equal(expected.Item1, node.ModBusAddress);
                    // The grid holds one row for each register of the node's class.
                    Assert.Equal(node.ModBusRegisters.Count, Ui.Get<DataGridView>(form, "dgvRegisters").Rows.Count);
                }
            });
        }

        [Fact]
        public void ReadAndWriteInTheRegistersFormats()
        {
            WithBridge((form, standIn) =>
            {
                ShowNode(form, 2);
                // The id register reads as 0x and eight hex digits, the same value TransportTests
                // holds as ProductionNodeId.
                Assert.Equal("0x0001FA07", Read(form, "Mf ID, subID, prod type").Data);
                // A decimal, a string and, further down, a negative value each round-trip through
                // their register's own format.
                Write(form, "Table content (0)", "21.25");
                Write(form, "custom OEM string", "hello bridge");
                Assert.Equal("21.25", Read(form, "Table content (0)").Data);
                Assert.Equal("hello bridge", Read(form, "custom OEM string").Data);
                // Column 5 of the grid shows the same text the read returned.
                Assert.Equal("hello bridge", Select(form, "custom OEM string").Cells[5].FormattedValue);

                ShowNode(form, 3);
                Write(form, "Ambient Temperature", "-3.5");
                Assert.Equal("-3.5", Read(form, "Ambient Temperature").Data);

                // Both refusals below are made in the window, so the write count taken here must
                // not change.
                int writes = Writes(standIn);
                // Lower-case "temperature" names a separate, read-only register, distinct under
                // Select's case-sensitive match.
                Write(form, "Ambient temperature", "20");
                Ui.WaitUntil(() => Ui.Log(form).Contains("Ambient temperature is read-only"), "the read-only refusal");
                Write(form, "Ambient Temperature", "warm");
                Ui.WaitUntil(() => Ui.Log(form).Contains("'warm' can't be written to Ambient Temperature"), "the refusal");
                Ui.Pump(500);
                // An unchanged count shows neither refused value reached the StandIn.
                Assert.Equal(writes, Writes(standIn));
            });
            WithBridge((form, standIn) =>
            {
                // With the --unit option for node 1 below, node 1 is shown as a different node
                // class, whose serial register takes and returns hex text.
                Assert.IsType<DALBETIA_02A55>(ShowNode(form, 1));
                Write(form, "New RF serial", "0x12345678");
                Assert.Equal("0x12345678", Read(form, "New RF serial").Data);
            }, "--unit 1=0001C92A");
        }

        [Fact]
        public void EventsUpdateValuesAndRegisterListsAreRead()
        {
            WithBridge((form, standIn) =>
            {
                ShowNode(form, 3);
                // The write is followed by a value list event for the same register, which sets
                // DataFromEvent.
                ModBusRegisterDefine register = Write(form, "Outdoor Temperature", "12.5");
                Ui.WaitUntil(() => register.DataFromEvent, "the value list event");
                Assert.Equal("12.5", register.Data);

                // An EVENT_REGISTER_LIST action for node 3 makes the window read the register
                // again; that read clears DataFromEvent, keeps 12.5 and logs a holding-register
                // read of 42103 at 3.
                ManualModbusAction registerList = new ManualModbusAction { FuncCode = ModBusFunctionCode.EVENT_REGISTER_LIST, slave = 3 };
                form.ModbusInterface.AddModbusActionToQueue(registerList);
                Ui.WaitUntil(() => !register.DataFromEvent, "the read of the listed register");
                Assert.Equal("12.5", register.Data);
                Assert.Contains("READ_HOLDING_REGISTERS - 42103 at 3", Ui.Log(form));
            });
        }

        [Fact]
        public void NodePanelsWriteThroughTheConnection()
        {
            WithBridge((form, standIn) =>
            {
                ShowNode(form, 1);
                DALBETIA_03EM23control bridgePanel = Assert.IsType<DALBETIA_03EM23control>(Ui.Get<Panel>(form, "pnlNode").Controls[0]);
                int writes = Writes(standIn);
                // The panel rejects this password and shows the error on the box; the write count
                // taken above rises only with the table write later.
                Ui.Get<TextBox>(bridgePanel, "tbPassword").Text = "ABCDEFGHJKMNPQ";
                Ui.Click(bridgePanel, "btnWrite");
                Assert.Equal("Password incorrect", Ui.Get<ErrorProvider>(bridgePanel, "errorProvider1").GetError(Ui.Get<TextBox>(bridgePanel, "tbPassword")));

                ShowNode(form, 2);
                ProductionNodeControl productionPanel = Assert.IsType<ProductionNodeControl>(Ui.Get<Panel>(form, "pnlNode").Controls[0]);
                // The panel's list of 20 table boxes fills only after it is shown, so it is
                // awaited before use.
                Ui.WaitUntil(() => Ui.Get<List<TextBox>>(productionPanel, "lstTableDataTextbox").Count == 20, "the table boxes");
                List<TextBox> boxes = Ui.Get<List<TextBox>>(productionPanel, "lstTableDataTextbox");
                for (int i = 0; i < boxes.Count; i++)
                    boxes[i].Text = (i + 0.5m).ToString();
                Ui.Click(productionPanel, "btnWriteAll");
                // The 20 values go out in one write of 40 registers from 46003, two registers per
                // value.
                Ui.WaitUntil(() => standIn.Output.Contains("unit 2: wrote 40 register(s) from 46003"), "the table write");
                Assert.Equal(writes + 1, Writes(standIn));
                Assert.Equal("19.5", Read(form, "Table content (19)").Data);

                // One box that does not parse stops the whole write with a message naming its
                // index, and nothing reaches the StandIn.
                boxes[3].Text = "x";
                Ui.Click(productionPanel, "btnWriteAll");
                Assert.Equal(new[] { "Parsing error in textbox: 3" }, Ui.MessageBoxes);
                Ui.Pump(500);
                Assert.Equal(writes + 1, Writes(standIn));
            });
        }

        [Fact]
        public void BindingOnTheBridge()
        {
            WithBridge((form, standIn) =>
            {
                UcBindDevice bind = Ui.Get<UcBindDevice>(form, "ucBindDevice");
                // Group 1, manufacturer 0xFA and hardware type 0x0B are read back below as
                // "0001FA0B".
                Ui.Get<NumericUpDown>(bind, "nudMfGroup").Value = 1;
                Ui.Get<NumericUpDown>(bind, "nudManufact").Value = 0xFA;
                Ui.Get<NumericUpDown>(bind, "nudHwType").Value = 0x0B;
                Ui.Click(bind, "btnUpdateProductType");
                Ui.Get<TextBox>(bind, "tbSerialBind").Text = "ABCDEF";
                Ui.Click(bind, "btnSendBindSerial");
                Ui.Get<RadioButton>(bind, "rbPBBOutgoing").Checked = true;
                Ui.Click(bind, "btnSetPushButtonBinding");

                // The boxes are emptied and Disabled is chosen, so what they show after the Get
                // clicks can only come from the bridge.
                Ui.Get<TextBox>(bind, "tbPoductTypeRaw").Text = "";
                Ui.Get<TextBox>(bind, "tbSerialBind").Text = "";
                Ui.Get<RadioButton>(bind, "rbPBBDisabled").Checked = true;
                Ui.Click(bind, "btnGetProductType");
                Ui.Click(bind, "bndGetBindSerial");
                Ui.Click(bind, "btnGetPushButtonBinding");
                Ui.WaitUntil(() => Ui.Get<RadioButton>(bind, "rbPBBOutgoing").Checked, "the push-button binding");
                Assert.Equal("0001FA0B", Ui.Get<TextBox>(bind, "tbPoductTypeRaw").Text);
                Assert.Equal("ABCDEF", Ui.Get<TextBox>(bind, "tbSerialBind").Text);

                Ui.Get<ComboBox>(bind, "cbBindingType").SelectedIndex = 3; // outgoing product type
                Ui.Get<NumericUpDown>(bind, "nudUID").Value = 9;
                Ui.Click(bind, "btnBind");
                // Binding unit 9 as an outgoing product type must end in status 2 and add 9 to the
                // node list.
                Ui.WaitUntil(() => Ui.Get<Label>(bind, "lblActualBindingStatus").Text == "2: Outgoing binding completed successfully", "the binding status");
                Assert.Contains((byte)9, RefreshNodes(form));

                Ui.Click(bind, "btnRemoveUID");
                Ui.WaitUntil(() => standIn.Output.Contains("node 9 removed"), "the removal");
                // After the removal, a fresh refresh must no longer list 9.
                Assert.DoesNotContain((byte)9, RefreshNodes(form));
            });
        }

        [Fact]
        public void FirmwareUploadStoresTheFileOnTheBridge()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pelbelix-firmware");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "firmware.bin"), received = Path.Combine(dir, "received.bin");
            // Deleting the old copy first means the File.Exists wait below sees only this run's
            // image.
            File.Delete(received);
            byte[] firmware = new byte[451]; // blocks of 200, 200 and 51 bytes
            // A fixed seed gives the same image on every run.
            new Random(7).NextBytes(firmware);
            File.WriteAllBytes(file, firmware);

            WithBridge((form, standIn) =>
            {
                // The user opens the tab, which gives the control the handle that takes its answers to the UI thread.
                Ui.Get<TabControl>(form, "tabs").SelectedTab = Ui.Get<TabPage>(form, "tabFirmware");
                ucFirmwareUpload upload = (ucFirmwareUpload)Ui.Get<TabPage>(form, "tabFirmware").Controls[0];
                Ui.Click(upload, "btnUpdate");
                Assert.Equal(new[] { "No file loaded" }, Ui.MessageBoxes);

                Ui.Set(upload, "firmware", File.ReadAllBytes(file)); // as the file dialog loads it
                Ui.Click(upload, "btnUpdate");
                // The second message box, after "No file loaded", reports how many bytes were
                // uploaded.
                Ui.WaitUntil(() => Ui.MessageBoxes.Count == 2, "the upload");
                Assert.Equal("Bytes Uploaded: 451", Ui.MessageBoxes[1]);
                ProgressBar progress = Ui.Get<ProgressBar>(upload, "pbProgress");
                // A full bar shows every block was sent.
                Assert.Equal(progress.Maximum, progress.Value);
                Ui.WaitUntil(() => File.Exists(received), "the stored image");
                // The file the StandIn stored at the --image path must match the image byte for
                // byte.
                Assert.Equal(firmware, File.ReadAllBytes(received));
            }, "--image " + received);

            // A bridge that refuses the last block: the upload stops there and says why.
            Ui.Run(form =>
            {
                // Transport 1 waits for a bridge to dial in on port 502, played here by the raw
                // TcpClient below.
                Ui.Get<ComboBox>(form, "cbTransport").SelectedIndex = 1;
                Ui.Get<NumericUpDown>(form, "nudBridgeAddress").Value = 1;
                Ui.Click(form, "btnConnect");
                try
                {
                    using (TcpClient bridge = new TcpClient("127.0.0.1", 502))
                    {
                        NetworkStream stream = bridge.GetStream();
                        Task.Run(() =>
                        {
                            BinaryReader reader = new BinaryReader(stream);
                            // The loop serves requests until the connection is closed.
                            while (true)
                            {
                                // The 7-byte MBAP header's length at bytes 4 and 5 counts the unit
                                // id, so the PDU is one byte shorter.
                                byte[] header = reader.ReadBytes(7), pdu = reader.ReadBytes((header[4] << 8 | header[5]) - 1);
                                // The command and each 200-byte block are taken; the shorter last block fails its hash check (5).
                                byte code = (byte)(pdu[0] == 0x42 && pdu[11] < 200 ? 5 : 0);
                                // The answer echoes transaction id, unit and function, with length
                                // 5, byte count 2 and the code as one 16-bit value.
                                stream.Write(new byte[] { header[0], header[1], 0, 0, 0, 5, header[6], pdu[0], 2, 0, code }, 0, 11);
                            }
                        });
                        Ui.WaitUntil(() => form.ModbusInterface.ConnectionState == ConnectionState.Connected, "connection");
                        Ui.Pump(500); // the stand-in's answer to the last command, if still on its way, comes to the idle upload
                        Ui.Get<TabControl>(form, "tabs").SelectedTab = Ui.Get<TabPage>(form, "tabFirmware");
                        ucFirmwareUpload upload = (ucFirmwareUpload)Ui.Get<TabPage>(form, "tabFirmware").Controls[0];
                        Ui.Set(upload, "firmware", firmware);
                        Ui.Click(upload, "btnUpdate");
                        Ui.WaitUntil(() => Ui.MessageBoxes.Count == 1, "the refusal");
                        // Code 5 reaches the user as HashFail, and no message box follows it.
                        Assert.Equal("Error uploading: HashFail", Ui.MessageBoxes[0]);
                    }
                }
                finally
                {
                    Ui.Click(form, "btnDisconnect");
                }
            });
        }
    }
}
