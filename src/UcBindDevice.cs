/*
 * Lets the user read and change a Modbus slave's binding settings: product type, serial number,
 * push-button binding mode, start or remove a binding by UID, and watch the binding status. Each
 * button queues a ManualModbusAction on the parent form's ModbusInterface for the slave address
 * given at construction. Reads subscribe bindingAction_Finished, which routes each answer by
 * register address back into the ProductType, SerialBind, PushButtonBinding or status label
 * setters. The product type lives in three linked views kept in sync through events: the 8-digit
 * hex text box, the three numeric fields and the rawProdType field. After Bind, a timer polls the
 * status register a few times and then stops.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeLix {
    public partial class UcBindDevice : UserControl {
        /// <summary>
        /// Pairs a one-byte protocol code with its display text; ToString returns the text, so a
        /// ComboBox shows the label while the code stays in Value.
        /// </summary>
        public class TextNumberRelation {
            private string text;

            public string Text {
                get { return text; }
                set { text = value; }
            }

            private byte val;
            public byte Value {
                get { return val; }
                set { val = value; }
            }

            public TextNumberRelation(byte number, string s) {
                Text = s;
                Value = number;
            }

            public override string ToString() { return Text; }
        }

        private Form1 pForm;
        /// <summary>
        /// Packed product type built by nudProdTypeChanged: bits 16–31 hold the manufacturer group,
        /// bits 8–15 the manufacturer and bits 0–7 the hardware type. UpdateProductTypeRegister
        /// sends this value.
        /// </summary>
        private uint rawProdType;
        private byte slaveAddress = 1;
        /// <summary>
        /// UID sent by Bind and Remove; the constructor overwrites this initial 2 with nudUID's
        /// value, which is 0 by default.
        /// </summary>
        private byte bindAddress = 2;
        private Timer tmBindingStatus;

        public UcBindDevice(Form1 form1Link, byte slaveAddress) {
            pForm = form1Link;
            this.slaveAddress = slaveAddress;
            // Must run before the combo boxes are filled and before the nud handlers are called,
            // because those touch designer-created controls.
            InitializeComponent();

            //load binding status possibilities
            cbBindingType.Items.Add(new TextNumberRelation(0x00, "0 - Incoming single product"));
            cbBindingType.Items.Add(new TextNumberRelation(0x01, "1 - Incoming Product type"));
            cbBindingType.Items.Add(new TextNumberRelation(0x02, "2 - Incoming Product type + serial"));
            cbBindingType.Items.Add(new TextNumberRelation(0x03, "3 - Outgoing ProductType"));
            cbBindingType.Items.Add(new TextNumberRelation(0x04, "4 - Outgoing ProductType + serial"));

            cbBindingType.Items.Add(new TextNumberRelation(0x0A, "10 - Incoming auto-detect"));

            cbBindingType.Items.Add(new TextNumberRelation(0x0F, "15 - Learn device (by serial)"));
            cbBindingType.Items.Add(new TextNumberRelation(0x14, "20 - Incoming on existing node"));
            cbBindingType.Items.Add(new TextNumberRelation(0x15, "21 - Outgoing on existing node"));
            cbBindingType.Items.Add(new TextNumberRelation(0xC8, "200 - Abort"));

            // Selecting index 0 raises cbBindingType_SelectedIndexChanged, so the group boxes
            // start enabled to match type 0.
            cbBindingType.SelectedIndex = 0;

            // Codes the device can report in the binding status register; UpdateBindingStatusText
            // and UpdateBindingStatus look up labels here by Value.
            lstActBindingStatus.Add(new TextNumberRelation(0x00, "N/A (default)"));
            lstActBindingStatus.Add(new TextNumberRelation(0x01, "Outgoing binding procedure initiated"));
            lstActBindingStatus.Add(new TextNumberRelation(0x02, "Outgoing binding completed successfully"));

            lstActBindingStatus.Add(new TextNumberRelation(0x03, "Incoming binding active"));
            lstActBindingStatus.Add(new TextNumberRelation(0x04, "Incoming binding finished successful"));
            lstActBindingStatus.Add(new TextNumberRelation(0x05, "Learn complete"));

            lstActBindingStatus.Add(new TextNumberRelation(0x0a, "Incoming auto-detect window closed"));

            lstActBindingStatus.Add(new TextNumberRelation(0x64, "Outgoing binding failed, no answer"));
            lstActBindingStatus.Add(new TextNumberRelation(0x65, "Binding failed, incompatible device"));
            lstActBindingStatus.Add(new TextNumberRelation(0x66, "Binding failed, node list is full"));
            lstActBindingStatus.Add(new TextNumberRelation(0x67, "Binding failed, Modbus address or UID is invalid"));
            lstActBindingStatus.Add(new TextNumberRelation(0x68, "Incoming binding window closed without binding a product"));
            lstActBindingStatus.Add(new TextNumberRelation(0x69, "Wrong Serial"));

            lstActBindingStatus.Add(new TextNumberRelation(0xc8, "Unknown binding command"));
            lstActBindingStatus.Add(new TextNumberRelation(0xc9, "Unknown product type"));

            tmBindingStatus = new Timer();
            // Polls every 500 ms; each tick that still has retries left queues one status read.
            tmBindingStatus.Interval = 500;
            tmBindingStatus.Tick += tmBindingStatus_Tick;

            // Syncs rawProdType and the hex box with the designer defaults: group 1, manufacturer
            // 200, hardware 0 gives 0x0001C800, shown as "0001C800".
            nudProdTypeChanged(this, null);
            // Copies nudUID's starting value into bindAddress so both agree before any click.
            nudUID_ValueChanged(this, null);

            // only on MY PC I'd like to include the predefined device list, I don't want this to end up in a release version...
            if (System.Environment.UserDomainName == "RENLANOR") {
                foreach (var dtype in supported_nodes.Nodes.SupportedDeviceIDs) {
                    cbPredefinedList.Items.Add(new DeviceSelectHelper() { DeviceIdent = dtype });
                }
            }
            else {
                cbPredefinedList.Visible = false;
                // Hiding the combo alone would leave empty space, so the group box is cut to 8
                // pixels below the hardware-type field.
                gbProductType.Height = nudHwType.Bottom + 8;
            }
        }

        /// <summary>
        /// Queues reads of product type, push-button binding and serial; the answers come back
        /// later through bindingAction_Finished, so the fields are not filled when this returns.
        /// </summary>
        public void LoadValues() {
            btnGetProductType_Click(this, null);
            btnGetPushButtonBinding_Click(this, null);
            btnGetSerial_Click(this, null);
        }

        /// <summary>
        /// Set to 3 by Bind and by the status Get button; with 3, the timer sends three reads about
        /// 0.5 s apart and stops on the fourth tick.
        /// </summary>
        private int requestBindingStatusRetries = 0;
        private void tmBindingStatus_Tick(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                if (requestBindingStatusRetries > 0) {
                    requestBindingStatusRetries--;

                    ManualModbusAction act = new ManualModbusAction();
                    act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
                    act.registerAddress = 43900; // binding status
                    act.slave = slaveAddress;
                    // For a read, the send data is the register count: one register holds the
                    // status.
                    act.SetSendData((ushort)1);
                    act.Finished += bindingAction_Finished;
                    pForm.ModbusInterface.AddModbusActionToQueue(act);
                }
                else {
                    tmBindingStatus.Stop();
                }
            }
            else {
                // Without an interface, polling stops at once after the message so it does not
                // repeat each tick.
                MessageBox.Show("Not connected");
                tmBindingStatus.Stop();
            }
        }

        private List<TextNumberRelation> lstActBindingStatus = new List<TextNumberRelation>();

        /// <summary>
        /// Runs through BeginInvoke so the label is changed on the control's thread; it is called
        /// from the Finished callback of a status read.
        /// </summary>
        private void UpdateBindingStatusText(byte command) {
            this.BeginInvoke(new MethodInvoker(
                () => {
                    foreach (var dt in lstActBindingStatus) {
                        if (dt.Value == command) {
                            // Shows the numeric code and its label, for example "3: Incoming
                            // binding active", in black; an unknown code falls through to the red
                            // text below.
                            lblActualBindingStatus.Text = String.Format("{0}: {1}", command, dt.Text);
                            lblActualBindingStatus.ForeColor = Color.Black;
                            return;
                        }
                    }

                    lblActualBindingStatus.Text = "binding status command not recognized";
                    lblActualBindingStatus.ForeColor = Color.Red;
                }
            ));

        }

        /// <summary>
        /// Accepts 0–9 and a–f in either case, the digits allowed by NumberStyles.HexNumber
        /// parsing.
        /// </summary>
        private bool IsHexDigit(char chr) { return (Char.IsDigit(chr)) || ("abcdefABCDEF".IndexOf(chr) >= 0); }
        private void OnlyHexKeyPresses(Object sender, KeyPressEventArgs e) {
            // Printable non-hex keys are swallowed, while control keys such as Backspace still
            // reach the text box.
            if (!IsHexDigit(e.KeyChar)) {
                if (Char.IsControl(e.KeyChar)) {
                    if (e.KeyChar == '\r') {
                        // Enter moves focus to the next control, so the box's Leave event runs and
                        // the hex text is reparsed.
                        SelectNextControl((Control)sender, true, true, true, true);
                    }
                }
                else { //no number
                    e.Handled = true;
                }
            }
        }

        private void tbPoductTypeRaw_Leave(object sender, EventArgs e) {
            UpdateProductTypeNuds();
        }

        /// <summary>
        /// Parses the hex box, rewrites it as 8 uppercase digits and spreads it over the three
        /// nuds. Text that does not parse, including an empty box, becomes 0. Example: "1c800"
        /// gives 0x0001C800, so HwType 0, Manufacturer 200, MfGroup 1.
        /// </summary>
        private void UpdateProductTypeNuds() {
            uint prodTypeRaw;
            if (!uint.TryParse(tbPoductTypeRaw.Text, System.Globalization.NumberStyles.HexNumber, null, out prodTypeRaw))
                prodTypeRaw = 0;

            // Each nud assignment can raise ValueChanged, and nudProdTypeChanged then rebuilds
            // rawProdType from the nuds.
            this.BeginInvoke(new MethodInvoker(() => {
                tbPoductTypeRaw.Text = prodTypeRaw.ToString("X8");

                nudHwType.Value = prodTypeRaw & 0xFF;
                prodTypeRaw >>= 8;
                nudManufact.Value = prodTypeRaw & 0xFF;
                prodTypeRaw >>= 8;

                // After two 8-bit shifts only the upper 16 bits remain, which fits nudMfGroup's
                // 0–65535 range.
                nudMfGroup.Value = prodTypeRaw;
            }));
        }

        /// <summary>
        /// Enables only the inputs a binding type uses. Types 1 and 3 use the product type without
        /// a serial. Type 10 needs none of them. Types 0, 2 and 4, and every type not listed (15,
        /// 20, 21, 200), leave all inputs enabled.
        /// </summary>
        private void cbBindingType_SelectedIndexChanged(object sender, EventArgs e) {
            switch (((TextNumberRelation)cbBindingType.SelectedItem).Value) {
                case 1:
                case 3:
                    gbSerial.Enabled = false;
                    nudUID.Enabled = true;
                    gbProductType.Enabled = true;
                    break;

                case 0:
                case 2:
                case 4:
                    gbSerial.Enabled = true;
                    gbProductType.Enabled = true;
                    nudUID.Enabled = true;
                    break;

                case 10: //incoming auto-detect
                    gbSerial.Enabled = false;
                    gbProductType.Enabled = false;
                    nudUID.Enabled = false;
                    break;

                default:
                    gbSerial.Enabled = true;
                    gbProductType.Enabled = true;
                    nudUID.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Packs the three nuds into rawProdType as group&lt;&lt;16 | manufacturer&lt;&lt;8 |
        /// hardware, e.g. 1, 200, 5 gives 0x0001C805, "0001C805".
        /// </summary>
        private void nudProdTypeChanged(object sender, EventArgs e) {
            rawProdType = (uint)nudMfGroup.Value;
            rawProdType <<= 16;
            rawProdType |= (uint)nudManufact.Value << 8;
            rawProdType |= (uint)nudHwType.Value;

            tbPoductTypeRaw.Text = rawProdType.ToString("X8");
        }

        private void UpdateProductTypeRegister() {
            short[] buffer = new short[2];

            if (pForm.ModbusInterface != null) {
                // Splits the 32-bit product type into two registers for register 43000; the empty
                // buffer above is replaced.
                buffer = ModbusConvert.ConvertUIn32ToData(rawProdType);

                ManualModbusAction act = new ManualModbusAction();
                act.registerAddress = 43000;
                act.slave = slaveAddress;
                act.FuncCode = ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS;
                act.SetSendData(buffer);
                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnBind_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                // Packs UID and binding type into one register, UID in the high byte and type in
                // the low byte: UID 2 with type 3 gives 0x0203 (515).
                ushort buffer = bindAddress;
                buffer <<= 8;
                buffer += (byte)((TextNumberRelation)cbBindingType.SelectedItem).Value;

                ManualModbusAction act = new ManualModbusAction();
                act.registerAddress = 43004;
                act.slave = slaveAddress;
                act.FuncCode = ModBusFunctionCode.WRITE_SINGLE_REGISTER;
                act.SetSendData(buffer);
                pForm.ModbusInterface.AddModbusActionToQueue(act);

                // Shows code 0 ("N/A (default)") so an old result is not mistaken for the answer
                // to this request.
                UpdateBindingStatus(0);
                tmBindingStatus.Start();
                // Setting the count after Start is enough because Tick runs on the same UI thread
                // and cannot fire between the two lines.
                requestBindingStatusRetries = 3;
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        /// <summary>
        /// Sets the label text directly, without BeginInvoke, so it must be called on the control's
        /// thread; a code not in the list is shown with its number.
        /// </summary>
        public void UpdateBindingStatus(byte statusValue) {
            bool found = false;
            foreach (TextNumberRelation dt in lstActBindingStatus) {
                if (dt.Value == statusValue) {
                    found = true;
                    lblActualBindingStatus.Text = dt.Text;
                }
            }
            if (!found)
                lblActualBindingStatus.Text = String.Format("Unknown status received ({0})", statusValue);
        }

        /// <summary>
        /// The getter reads the hex box, not rawProdType, and yields 0 when the text does not
        /// parse.
        /// </summary>
        public uint ProductType {
            get {
                uint retval;
                if (!uint.TryParse(tbPoductTypeRaw.Text, System.Globalization.NumberStyles.HexNumber, null, out retval))
                    retval = 0;
                return retval;
            }
            set {
                this.BeginInvoke(new MethodInvoker(
                    () => {
                        // Writes the hex text and then reparses it, so the nuds and rawProdType
                        // follow the new value.
                        tbPoductTypeRaw.Text = value.ToString("X8");
                        UpdateProductTypeNuds();
                    }
                ));
            }
        }

        /// <summary>
        /// The getter yields 0 for text that does not parse; the setter formats at least six hex
        /// digits, and larger values use up to eight, the box's MaxLength.
        /// </summary>
        public uint SerialBind {
            get {
                uint retval;
                if (!uint.TryParse(tbSerialBind.Text, System.Globalization.NumberStyles.HexNumber, null, out retval))
                    retval = 0;
                return retval;
            }
            set {
                this.BeginInvoke(new MethodInvoker(
                    () => {
                        tbSerialBind.Text = value.ToString("X6");
                    }
                ));
            }
        }

        /// <summary>
        /// Returns 0, 1 or 2 in the order of the radio buttons; if none is checked it logs a
        /// warning and returns 0.
        /// </summary>
        public byte PushButtonBinding {
            get {
                if (rbPBBDisabled.Checked)
                    return 0;

                if (rbPBBIncoming.Checked)
                    return 1;

                if (rbPBBOutgoing.Checked)
                    return 2;

                Trace.TraceWarning("No valid push button binding option is selected!");
                return 0;
            }
            set {
                this.BeginInvoke(new MethodInvoker(
                    () => {
                        // Any value other than 0–2 is only logged, and the current selection
                        // stays.
                        switch (value) {
                            case 0:
                                rbPBBDisabled.Checked = true;
                                break;
                            case 1:
                                rbPBBIncoming.Checked = true;
                                break;
                            case 2:
                                rbPBBOutgoing.Checked = true;
                                break;

                            default:
                                Trace.TraceWarning("invalid push button binding value received");
                                break;
                        }
                    }
                ));
            }
        }

        private void nudUID_ValueChanged(object sender, EventArgs e) {
            // nudUID's maximum of 255 means Convert.ToByte cannot overflow here.
            bindAddress = Convert.ToByte(nudUID.Value);
        }

        private void btnUpdateProductType_Click(object sender, EventArgs e) {
            UpdateProductTypeRegister();
        }

        /// <summary>
        /// Shared Finished handler for every read in this control; the register address decides
        /// which field gets the answer. Writes do not subscribe, so they never reach it.
        /// </summary>
        private void bindingAction_Finished(object sender, ModbusAnswerReceivedEventArgs e) {
            switch (e.RegisterAddress) {
                case 43000:
                    // Two registers read from 43000 are joined back into the 32-bit product type.
                    ProductType = ModbusConvert.ConvertDataToUInt32(e.ReceivedData);
                    break;

                case 43002:
                    SerialBind = ModbusConvert.ConvertDataToUInt32(e.ReceivedData);
                    break;

                case 43300:
                    // The device keeps the mode in the high byte, matching
                    // btnSetPushButtonBinding_Click, which shifts it up by 8.
                    PushButtonBinding = (byte)(e.ReceivedData[0] >> 8); // set in the high byte
                    break;

                case 43900:
                    // Only the low byte of the status register is used for the label lookup.
                    UpdateBindingStatusText((byte)e.ReceivedData[0]);
                    break;

                default:
                    break;
            }
        }

        private void btnGetSerial_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
                act.registerAddress = 43002;
                act.slave = slaveAddress;
                // Two registers, the 32-bit serial at 43002.
                act.SetSendData((ushort)2);
                act.Finished += bindingAction_Finished;

                if (pForm.ModbusInterface != null)
                    pForm.ModbusInterface.AddModbusActionToQueue(act);
                else
                    Trace.TraceWarning("no modbus connection made");
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnSendBindSerial_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                uint serialNum;
                // If the text does not parse as hex, nothing is queued and no message is shown.
                if (uint.TryParse(tbSerialBind.Text, System.Globalization.NumberStyles.HexNumber, null, out serialNum)) {
                    ManualModbusAction act = new ManualModbusAction();
                    act.FuncCode = ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS;
                    act.registerAddress = 43002;
                    act.slave = slaveAddress;
                    act.SetSendData(ModbusConvert.ConvertUIn32ToData(serialNum));

                    pForm.ModbusInterface.AddModbusActionToQueue(act);
                }
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnGetProductType_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
                act.registerAddress = 43000;
                act.slave = slaveAddress;
                act.SetSendData((ushort)2);
                act.Finished += bindingAction_Finished;
                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnSetPushButtonBinding_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                // The mode goes into the high byte: Incoming (1) is sent as 0x0100.
                ushort regVal = PushButtonBinding;
                regVal <<= 8;

                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.WRITE_SINGLE_REGISTER;
                act.registerAddress = 43300;
                act.slave = slaveAddress;
                act.SetSendData(regVal);

                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnGetPushButtonBinding_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
                act.registerAddress = 43300;
                act.slave = slaveAddress;
                act.SetSendData((ushort)1);
                act.Finished += bindingAction_Finished;
                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void btnRemoveUID_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                // Unlike Bind, the UID is sent alone in the low byte, with no binding type.
                ushort buffer = bindAddress;

                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.WRITE_SINGLE_REGISTER;
                act.registerAddress = 43399; // REG_BINDING_REMOVE
                act.slave = slaveAddress;
                act.SetSendData(buffer);
                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        private void bndGetBindSerial_Click(object sender, EventArgs e) {
            if (pForm.ModbusInterface != null) {
                ManualModbusAction act = new ManualModbusAction();
                act.FuncCode = ModBusFunctionCode.READ_HOLDING_REGISTERS;
                act.registerAddress = 43002;
                act.slave = slaveAddress;
                act.SetSendData((ushort)2);
                act.Finished += bindingAction_Finished;
                pForm.ModbusInterface.AddModbusActionToQueue(act);
            }
            else {
                MessageBox.Show("Not connected");
            }
        }

        /// <summary>
        /// Restarts the status poll for three more reads without sending a bind command; the Tick
        /// handler does the connection check.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            tmBindingStatus.Start();
            requestBindingStatusRetries = 3;
        }

        private class DeviceSelectHelper {
            public uint DeviceIdent { get; set; }
            /// <summary>
            /// Keeps only the text after the last '.' of the node type's string (all of it if there
            /// is no '.'), then adds group, manufacturer and hardware ID as 4, 2 and 2 hex digits.
            /// </summary>
            public override string ToString() {
                string devType = supported_nodes.Nodes.GetNodeTypeIfSupported(DeviceIdent).ToString();
                devType = devType.Substring(devType.LastIndexOf('.') + 1, devType.Length - (devType.LastIndexOf('.') + 1));
                return String.Format("MG:{1:X4} M:{2:X2} H:{3:X2} | {0}", 
                        devType,
                        supported_nodes.DeviceId.GetManufacturergroup(DeviceIdent),
                        supported_nodes.DeviceId.GetManufacturer(DeviceIdent),
                        supported_nodes.DeviceId.GetHwId(DeviceIdent)
                        );
            }
        }

        private void cbPredefinedList_SelectedIndexChanged(object sender, EventArgs e) {
            var comboSel = cbPredefinedList.SelectedItem as DeviceSelectHelper;
            if (comboSel != null) {
                // Shows the chosen device ID as 8 hex digits and reparses it, so the nuds and
                // rawProdType follow the choice.
                tbPoductTypeRaw.Text = comboSel.DeviceIdent.ToString("X8");    
                UpdateProductTypeNuds();
            }
        }
    }
}
