/*
 * The main window: connects one of the three Modbus transports to the bridge, lists the bridges
 * found on the network and the nodes behind the connected bridge, shows the chosen node's
 * registers with its panel, and holds the binding and firmware tabs. Modbus answers and events
 * arrive on socket threads and are handed to the UI thread here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using PelbeLix.Properties;
using PelbeLix.supported_nodes;

namespace PelbeLix
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The active transport. It is replaced on each Connect click and set to null by
        /// Disconnect, so every handler that sends checks it for null first.
        /// </summary>
        private Modbus modbus;
        /// <summary>
        /// Bridge discovery; each change of its Devices list rebuilds lbBridges.
        /// </summary>
        private DalbetiaEthFinder finder;
        /// <summary>
        /// The node whose registers fill dgvRegisters. It is set only in deviceId_Finished and is
        /// also read from socket threads in modbus_RegisterValueListReceived.
        /// </summary>
        private NodeGeneral node;
        /// <summary>
        /// Rebuilt whenever the bridge address changes, because the control takes the address when
        /// it is constructed.
        /// </summary>
        private UcBindDevice ucBindDevice;

        public Form1()
        {
            InitializeComponent();
            Trace.Listeners.Add(new MyDgTraceListener(dgvLog));
            Nodes.LoadSupportedNodes();
            Text = "PelbeLix - build " + Assembly.GetExecutingAssembly().GetLinkerTime();

            tbHost.Text = Settings.Default.ConnectionString;
            // Assigning an address that differs from the current value raises ValueChanged, which
            // already builds the bind control through ShowBindDevice. An unchanged value raises
            // nothing, so the null check below creates the control instead; for example, a saved 0
            // equals the default 0 and the check's branch runs.
            nudBridgeAddress.Value = Settings.Default.lastUsedMasterAddress;
            // Index 0 is the TCP client, which is also the fallback in btnConnect_Click.
            cbTransport.SelectedIndex = 0;
            tabFirmware.Controls.Add(new ucFirmwareUpload(this) { Dock = DockStyle.Fill });
            if (ucBindDevice == null)
                ShowBindDevice();
        }

        /// <summary>
        /// The Modbus connection in use, null when there is none.
        /// </summary>
        public Modbus ModbusInterface { get { return modbus; } }

        /// <summary>
        /// Modbus address of the bridge itself.
        /// </summary>
        public byte DalbetiaSlaveId { get { return (byte)nudBridgeAddress.Value; } }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The finder reports from its socket thread, which needs this window's handle.
            finder = new DalbetiaEthFinder();
            finder.Devices.ListChanged += Devices_ListChanged;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The transport is closed before the host text and bridge address are persisted for
            // the next start.
            Disconnect();
            Settings.Default.ConnectionString = tbHost.Text;
            Settings.Default.lastUsedMasterAddress = nudBridgeAddress.Value;
            Settings.Default.Save();
            base.OnFormClosing(e);
        }

        private void ShowBindDevice()
        {
            // The previous control is disposed rather than reused, since its slave id is fixed at
            // construction.
            if (ucBindDevice != null)
                ucBindDevice.Dispose();
            ucBindDevice = new UcBindDevice(this, DalbetiaSlaveId) { Dock = DockStyle.Fill };
            tabBind.Controls.Add(ucBindDevice);
            // Its answers are shown through BeginInvoke, which needs a handle while the tab is hidden.
            IntPtr handle = ucBindDevice.Handle;
        }

        private void nudBridgeAddress_ValueChanged(object sender, EventArgs e)
        {
            ShowBindDevice();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Any existing transport is closed first, so only one is held in the field. The combo
            // index picks the class, and anything other than 1 or 2 falls back to the TCP client.
            Disconnect();
            switch (cbTransport.SelectedIndex)
            {
                case 1:
                    modbus = new ModbusEthernetListener();
                    break;
                case 2:
                    modbus = new WebSocketModbus();
                    break;
                default:
                    modbus = new ModbusEthernetClient();
                    break;
            }
            // The retry flag is copied now; later toggles reach the live transport through
            // cbRetryOnTimeout_CheckedChanged.
            modbus.RetryOnTimeout = cbRetryOnTimeout.Checked;
            modbus.ConnectionChanged += modbus_ConnectionChanged;
            modbus.NodeListReceived += modbus_NodeListReceived;
            modbus.RegisterListReceived += modbus_RegisterListReceived;
            modbus.RegisterValueListReceived += modbus_RegisterValueListReceived;
            // The host is stored even when Connect throws, and it is saved to disk on close.
            Settings.Default.ConnectionString = tbHost.Text;
            try
            {
                // A failure is only traced, so it appears in the log grid while the new transport
                // stays assigned to the field.
                modbus.Connect(tbHost.Text);
            }
            catch (Exception ex)
            {
                Trace.TraceError("Failed to connect to: " + tbHost.Text + " (" + ex.Message + ")");
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void Disconnect()
        {
            if (modbus != null)
            {
                // The field is cleared before Disconnect runs, so events raised during shutdown
                // see no connection and a repeated call does nothing.
                Modbus m = modbus;
                modbus = null;
                m.Disconnect();
            }
        }

        private void cbRetryOnTimeout_CheckedChanged(object sender, EventArgs e)
        {
            if (modbus != null)
                modbus.RetryOnTimeout = cbRetryOnTimeout.Checked;
        }

        private void modbus_ConnectionChanged(object sender, EventArgs e)
        {
            // A call from a socket thread re-posts itself to the UI thread without blocking and
            // returns; the other Modbus handlers use the same pattern.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(modbus_ConnectionChanged), sender, e);
                return;
            }
            Modbus m = (Modbus)sender;
            lblConnection.Text = m.ConnectionState + " " + m.ConnectionString;
        }

        private void Devices_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new ListChangedEventHandler(Devices_ListChanged), sender, e);
                return;
            }
            // Starting from an empty table lets bridges still be listed, without a MAC, when the
            // ARP read fails.
            ARP.ARPEntry[] table = new ARP.ARPEntry[0];
            try
            {
                table = ARP.GetTable();
            }
            catch (Exception ex)
            {
                Trace.TraceWarning("Couldn't read the ARP table: " + ex.Message);
            }

            lbBridges.Items.Clear();
            // The list is rebuilt from scratch on each change. When several ARP entries share an
            // IP, the last one wins.
            foreach (IPAddress ip in finder.Devices)
            {
                IpMacInfo info = new IpMacInfo(ip);
                foreach (ARP.ARPEntry entry in table)
                {
                    if (entry.IPAddress.Equals(ip))
                        info = new IpMacInfo(ip, entry.MAC);
                }
                lbBridges.Items.Add(info);
            }
        }

        private void lbBridges_SelectedIndexChanged(object sender, EventArgs e)
        {
            IpMacInfo info = lbBridges.SelectedItem as IpMacInfo;
            if (info != null)
                tbHost.Text = info.Ip.ToString();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            if (modbus == null)
            {
                Trace.TraceWarning("No modbus connection");
                return;
            }
            // The request goes to the bridge's own address, and the answer arrives asynchronously
            // through NodeListReceived.
            ManualModbusAction act = new ManualModbusAction();
            act.FuncCode = ModBusFunctionCode.EVENT_NODE_LIST;
            act.slave = DalbetiaSlaveId;
            modbus.AddModbusActionToQueue(act);
        }

        private void modbus_NodeListReceived(object sender, EventNodeListEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EventNodeListEventArgs>(modbus_NodeListReceived), sender, e);
                return;
            }
            lbNodes.Items.Clear();
            // Items are boxed bytes; lbNodes_SelectedIndexChanged unboxes them with a byte cast.
            foreach (byte address in e.ModbusAddresses)
                lbNodes.Items.Add(address);
        }

        private void lbNodes_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modbus == null || lbNodes.SelectedItem == null)
                return;
            ManualModbusAction act = new ManualModbusAction();
            act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
            // The device id is read as two registers starting at 40002. deviceId_Finished joins
            // them into a 32-bit value, which then picks the node class.
            act.registerAddress = 40002; // device id
            act.slave = (byte)lbNodes.SelectedItem;
            act.SetSendData((ushort)2);
            act.Finished += deviceId_Finished;
            modbus.AddModbusActionToQueue(act);
        }

        private void deviceId_Finished(object sender, ModbusAnswerReceivedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ModbusAnswerReceivedEventArgs>(deviceId_Finished), sender, e);
                return;
            }
            uint deviceId = ModbusConvert.ConvertDataToUInt32(e.ReceivedData);
            // The id selects the node class, and a fresh instance is made each time a node is
            // chosen.
            NodeGeneral shown = (NodeGeneral)Activator.CreateInstance(Nodes.GetNodeTypeIfSupported(deviceId));
            shown.ModBusAddress = e.SlaveAdress;
            // Each register's change notification is hooked so that values pushed by events
            // repaint the grid.
            foreach (ModBusRegisterDefine register in shown.ModBusRegisters)
                register.PropertyChanged += register_PropertyChanged;
            node = shown;
            Trace.TraceInformation(string.Format("Node {0}: device id {1:X8}, {2}", e.SlaveAdress, deviceId, shown.GetType().Name));

            // A copy of the register list is bound, so the grid rows follow ModBusRegisters in
            // order.
            dgvRegisters.DataSource = new List<ModBusRegisterDefine>(shown.ModBusRegisters);

            // Disposing a control removes it from its parent's collection, so this loop empties
            // pnlNode.
            while (pnlNode.Controls.Count > 0)
                pnlNode.Controls[0].Dispose();
            Control panel = shown.GetNodeControl();
            pnlNode.Visible = panel != null;
            if (panel != null)
            {
                pnlNode.Controls.Add(panel);
                // Room is added for the vertical scroll bar so that the auto-scrolling panel does
                // not cover part of the node control.
                pnlNode.Width = panel.Width + SystemInformation.VerticalScrollBarWidth;
                IModBusControl modBusControl = panel as IModBusControl;
                // Controls that talk Modbus get the current transport and the node's address.
                if (modBusControl != null)
                    modBusControl.SetModBus(ModbusInterface, shown.ModBusAddress);
            }
        }

        /// <summary>
        /// Register values change on socket threads; the grid is redrawn on the UI thread.
        /// </summary>
        private void register_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // BeginInvoke needs a window handle; without one, the repaint is skipped.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(dgvRegisters.Invalidate));
        }

        /// <summary>
        /// Callers make sure modbus and node are set. The register's Length is sent as data, so a
        /// multi-register value is read in one request; for example, a 2-register value at 100
        /// reads 100 and 101 together.
        /// </summary>
        private void QueueRead(ModBusRegisterDefine register)
        {
            AutoModbusAction act = new AutoModbusAction();
            act.define = register;
            act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
            act.registerAddress = (ushort)register.RegisterAddress;
            act.slave = node.ModBusAddress;
            act.SetSendData((ushort)register.Length);
            modbus.AddModbusActionToQueue(act);
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            if (modbus == null || node == null)
                return;
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvRegisters.SelectedRows)
                rows.Add(row);
            // Sorting by Index queues the reads from the top of the grid down, whatever order
            // SelectedRows returns.
            rows.Sort((a, b) => a.Index.CompareTo(b.Index));
            foreach (DataGridViewRow row in rows)
            {
                ModBusRegisterDefine register = (ModBusRegisterDefine)row.DataBoundItem;
                // Write-only registers are skipped; read and read-write ones are queued.
                if (register.Access != RegisterAccessRights.Write)
                    QueueRead(register);
            }
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Only the current row is written, even when several rows are selected.
            if (modbus == null || node == null || dgvRegisters.CurrentRow == null)
                return;
            ModBusRegisterDefine register = (ModBusRegisterDefine)dgvRegisters.CurrentRow.DataBoundItem;
            if (register.Access == RegisterAccessRights.Read)
            {
                Trace.TraceWarning(register.Name + " is read-only");
                return;
            }
            AutoModbusAction act = new AutoModbusAction();
            act.define = register;
            act.FuncCode = ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS;
            act.registerAddress = (ushort)register.RegisterAddress;
            act.slave = node.ModBusAddress;
            // SetSendData converts the text for the register and returns false when it can't; in
            // that case nothing is queued.
            if (!act.SetSendData(tbWriteValue.Text))
            {
                Trace.TraceWarning("'" + tbWriteValue.Text + "' can't be written to " + register.Name + " as " + register.RegisterFormat);
                return;
            }
            modbus.AddModbusActionToQueue(act);
        }

        private void modbus_RegisterValueListReceived(object sender, EventRegisterValueListEventArgs e)
        {
            // This handler runs on the socket thread without marshalling. node is copied once so
            // that a selection change on the UI thread cannot swap it mid-loop. Setting Data
            // raises PropertyChanged, which repaints the grid through register_PropertyChanged.
            NodeGeneral shown = node;
            if (shown == null || shown.ModBusAddress != e.Slave)
                return;
            foreach (int address in e.RegisterAdresses)
            {
                ModBusRegisterDefine register = shown.GetRegisterInfo(address);
                if (register == null)
                    continue;
                // A value of several registers is gathered from the registers that follow it.
                short[] data = new short[register.Length];
                // Example: a 2-register value at 100, with event addresses [100, 101] and values
                // [5, 7], gets {5, 7}. If 101 is absent, its word stays 0. An address that starts
                // no defined register was already skipped above.
                for (int i = 0; i < data.Length; i++)
                {
                    int index = Array.IndexOf(e.RegisterAdresses, address + i);
                    if (index >= 0)
                        data[i] = e.RegisterValues[index];
                }
                register.Data = ConversionTool.DecodeModBusValue(data, register.RegisterFormat);
                // Marks the value as pushed by the bridge rather than read; it shows in the From
                // event column.
                register.DataFromEvent = true;
            }
        }

        private void modbus_RegisterListReceived(object sender, EventRegisterListEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<EventRegisterListEventArgs>(modbus_RegisterListReceived), sender, e);
                return;
            }
            // The event names registers only, so each readable one gets its own queued read.
            // Events for any other slave are ignored.
            if (modbus == null || node == null || node.ModBusAddress != e.Slave)
                return;
            foreach (int address in e.RegisterAdresses)
            {
                ModBusRegisterDefine register = node.GetRegisterInfo(address);
                if (register != null && register.Access != RegisterAccessRights.Write)
                    QueueRead(register);
            }
        }

        private void tabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bind control loads its values only when its tab is shown over a live connection.
            if (tabs.SelectedTab == tabBind && modbus != null && modbus.ConnectionState == ConnectionState.Connected)
                ucBindDevice.LoadValues();
        }
    }
}
