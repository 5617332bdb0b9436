/*
 * Lets the user pick a firmware file and uploads it to the bridge through the main form's Modbus
 * queue. btnUpdate_Click queues a start command, and every queued action reports back to
 * Ac_Finished, whose state field picks the next step. The steps are: poll while the device is
 * busy, send 200-byte blocks one per answer, then queue a final command carrying the total length.
 * Each step queues the next action only after the previous answer, so one action of an upload is
 * pending at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace PelbeLix
{
    public partial class ucFirmwareUpload : UserControl
    {
        /// <summary>
        /// Main form supplying ModbusInterface and DalbetiaSlaveId for every queued action.
        /// </summary>
        Form1 pForm;
        private UploadState state;
        /// <summary>
        /// The whole file held in memory; null until a file is chosen.
        /// </summary>
        private byte[] firmware;
        /// <summary>
        /// Offset of the next byte to send, which also drives the progress bar.
        /// </summary>
        private int currentAddress;

        public ucFirmwareUpload(Form1 form1Link)
        {
            InitializeComponent();
            pForm = form1Link;
            state = UploadState.Idle;
        }

        private enum UploadState
        { 
            Idle,
            StartSend,
            Uploading,
            FinishSend
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (pForm.ModbusInterface == null)
            {
                MessageBox.Show("No connection");
                return;
            }
            if (firmware == null)
            {
                MessageBox.Show("No file loaded");
                return;
            }

            FirmwareCommand fc = new FirmwareCommand();
            fc.slave = pForm.DalbetiaSlaveId;
            fc.Finished += Ac_Finished;
            fc.Command = 1;
            pForm.ModbusInterface.AddModbusActionToQueue(fc);
            // Command 1 opens the sequence, and Ac_Finished reads its answer in the StartSend
            // state.
            state = UploadState.StartSend;            
        }

        /// <summary>
        /// Codes found in the first answer register during block upload; any nonzero one aborts and
        /// is shown by name.
        /// </summary>
        public enum OperationFailureType
        { 
            Okay = 0,
            Busy = 1,
            NotActive = 2,
            InvalidCommand = 3,
            InvalidHeader = 4,
            HashFail = 5
        }

        void Ac_Finished(object sender, ModbusAnswerReceivedEventArgs e)
        {
            // Answers arrive on a socket thread; the progress bar and message boxes need the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler<ModbusAnswerReceivedEventArgs>(Ac_Finished), sender, e);
                return;
            }
            switch (state)
            { 
                case UploadState.StartSend:
                    // The bar's maximum matches the file length, so its value can be the count of
                    // bytes queued.
                    pbProgress.Maximum = firmware.Length;
                    // A 1 in the first register means the device is still busy. Command 2 polls
                    // again with a 5 s timeout, and the state stays StartSend until another value
                    // arrives.
                    if (e.ReceivedData[0] == 1) //erase in progress
                    {
                        FirmwareCommand fc = new FirmwareCommand();
                        fc.TimeOut = 5000;
                        fc.slave = pForm.DalbetiaSlaveId;
                        fc.Finished += Ac_Finished;
                        fc.Command = 2;
                        pForm.ModbusInterface.AddModbusActionToQueue(fc);
                    }
                    else //ready to send control
                    {
                        currentAddress = 0;
                        SendNextBlock();
                        state = UploadState.Uploading;
                        Trace.TraceInformation("Erased");
                    }
                    break;
                case UploadState.Uploading:
                case UploadState.FinishSend when e.ReceivedData[0] != 0:
                    // 0 accepts the block, and any other code, also for the last block, ends the
                    // upload. SendNextBlock returns true once the last block is queued, so the next
                    // answer goes to FinishSend.
                    if (e.ReceivedData[0] == 0)
                    {
                        if (SendNextBlock())
                        {
                            state = UploadState.FinishSend;
                            Trace.TraceInformation("Finished uploading");    
                        }                        
                    }
                    else
                    {
                        OperationFailureType ft = (OperationFailureType)e.ReceivedData[0];
                        MessageBox.Show(string.Format("Error uploading: {0}", ft.ToString()));
                        state = UploadState.Idle;
                    }
                    break;
                case UploadState.FinishSend:

                    // Reached when the last block is accepted. Command 3 carries the total length,
                    // which GetSendData splits into two registers, and setting Idle means this
                    // command's own answer falls to the default case and is ignored.
                    FirmwareCommand fcmd = new FirmwareCommand();
                    fcmd.TimeOut = 10000;
                    fcmd.slave = pForm.DalbetiaSlaveId;
                    fcmd.Finished += Ac_Finished;
                    fcmd.Command = 3;
                    fcmd.Data = (uint)firmware.Length;
                    pForm.ModbusInterface.AddModbusActionToQueue(fcmd);            
                    state = UploadState.Idle;
                    Trace.TraceInformation("Trigger ");
                    MessageBox.Show($"Bytes Uploaded: {firmware.Length}");
                    break;
                 default:
                    break;
            }
        }

        /// <summary>
        /// Queues the block at currentAddress, at most 200 bytes, and advances the offset. A
        /// 450-byte file goes out as 200, 200 and 50 bytes at offsets 0, 200 and 400, and the call
        /// returns true after the third.
        /// </summary>
        private bool SendNextBlock()
        {
            FirmwareUpload fu = new FirmwareUpload();
            fu.TimeOut = 100000;
            fu.slave = pForm.DalbetiaSlaveId;
            fu.Finished += Ac_Finished;
            fu.Address = currentAddress;
            int bytesToSend = firmware.Length - currentAddress;
            if (bytesToSend > 200)
                bytesToSend = 200;
            fu.Data = new byte[bytesToSend];
            Array.Copy(firmware, currentAddress, fu.Data, 0, bytesToSend);
            currentAddress += bytesToSend;
            pForm.ModbusInterface.AddModbusActionToQueue(fu);
            pbProgress.Value = currentAddress;
            return currentAddress >= firmware.Length;
        }

        class FirmwareCommand : ModAction
        { 
            public FirmwareCommand()
            {
                FuncCode = ModBusFunctionCode.FIRMWARE_UPDATE_COMMAND;
            }
            public override short[] GetSendData()
            {
                // Three registers: the command, then the low and high words of Data.
                return new short[] { (short)Command, (short)Data, (short)(Data >> 16) };
            }

            /// <summary>
            /// The answer is read in Ac_Finished from the event arguments instead.
            /// </summary>
            public override void SetReceivedData(short[] data)
            {
                
            }

            public ushort Command { get; set; }
            public uint Data { get; set; }
        }

        class FirmwareUpload : ModAction
        {
            public FirmwareUpload()
            {
                FuncCode = ModBusFunctionCode.FIRMWARE_UPDATE_DATA;
            }
            public override short[] GetSendData()
            {
                // Registers: address low word, address high word, byte count, then the data two
                // bytes per register with the first byte in the high half, so bytes {0x12, 0x34}
                // give 0x1234. A 200-byte block therefore takes 103 registers; an odd last byte
                // goes in the high half of one more register.
                short[] tx = new short[3+(Data.Length+1)/2];
                tx[0] = (Int16)Address;
                tx[1] = (Int16)(Address >> 16);
                tx[2] = (Int16)Data.Length;
                for(int i = 0; i < Data.Length/2; i++)
                    tx[3 + i] = (Int16)((Data[i * 2] << 8) | Data[i*2+1]);
                if (Data.Length % 2 == 1)
                    tx[tx.Length - 1] = (Int16)(Data[Data.Length - 1] << 8);
                return tx;
            }

            public override void SetReceivedData(short[] data)
            {

            }
            
            public int Address { get; set; }
            public byte[] Data { get; set; }
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "Bin files (*.bin)|*.bin|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 0;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Loads the whole file and replaces any earlier one; the upload state is not
                    // reset.
                    firmware = File.ReadAllBytes(openFileDialog1.FileName);
                    tbSelectedFile.Text = openFileDialog1.FileName;
                }
            }
        }

    }
}
