/*
 * Frames Modbus requests into Modbus TCP byte packets, sends them on a socket that a subclass sets
 * up, and parses replies back into register values. SendModbusAction bumps a shared transaction
 * id, stamps it on the action, picks a header builder by function code and writes the bytes.
 * ReceiveCallback gathers received bytes in rxBuffer, cuts them into frames by their length field
 * and hands each frame, placed at the buffer's start, to HandlePayload. HandlePayload pairs a
 * reply with currentAction by transaction id, completes and clears it, and raises list events for
 * the event codes. Subclasses must set ethModbus and post the first BeginReceive with
 * ReceiveCallback.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace PelbeLix
{
    public class ModbusEthernetBasis : Modbus
    {
        protected Socket ethModbus;
        /// <summary>
        /// Holds received bytes from offset 0 up to rxLength; when HandlePayload runs, a complete
        /// frame starts at offset 0, and a partial frame waits there until its remaining bytes
        /// arrive.
        /// </summary>
        protected byte[] rxBuffer = new byte[2048];

        /// <summary>
        /// Count of valid bytes at the start of rxBuffer; it is also the offset where the next
        /// BeginReceive writes.
        /// </summary>
        protected int rxLength;

        /// <summary>
        /// Last transaction id handed out; SendModbusAction increments it before each request and
        /// HandlePayload compares it with the id echoed in reply bytes 0-1. As a ushort it wraps
        /// from 65535 to 0 in the default unchecked context.
        /// </summary>
        protected ushort id;

        private string connectionString;
        
        public override void Connect(string strConnect)
        {
            // Only stores the string for ConnectionString; subclasses open their sockets after
            // calling this.
            this.connectionString = strConnect;
        }

        public override void Disconnect()
        {
            if (this.ethModbus != null)
            {
                if (this.ethModbus.Connected)
                {
                    // Shutdown is skipped for a socket whose connect never completed, since it
                    // needs a connected socket; Close runs either way.
                    this.ethModbus.Shutdown(SocketShutdown.Both);
                }

                this.ethModbus.Close();
                this.ethModbus = null;
            }

            // Raised even when no socket existed, so subscribers see every Disconnect call.
            this.OnConnectionChanged(new EventArgs());
        }

        public override ConnectionState ConnectionState
        {
            get
            {
                if (this.ethModbus == null)
                {
                    return ConnectionState.Disconnected;
                }

                // A socket that exists but is not yet connected, such as one with a pending
                // BeginConnect, counts as Connecting.
                return this.ethModbus.Connected ? ConnectionState.Connected : ConnectionState.Connecting;
            }
        }

        public override string ConnectionString => this.connectionString;

        protected virtual void SendModbus(byte[] rawModbus)
        {
            if (this.ethModbus != null && this.ethModbus.Connected)
            {
                // A SocketException is swallowed, so a failed send is dropped without being
                // reported to the caller.
                try
                {
                    this.ethModbus.Send(rawModbus);
                }
                catch (SocketException)
                {
                }
            }
        }

        protected override ushort SendModbusAction(ModAction actionToSend)
        {
            if (this.ethModbus != null && this.ethModbus.Connected)
            {
                ushort length;

                byte[] raw = null;


                // The id is bumped before framing so the request bytes and the action carry the
                // same value, which HandlePayload later uses to pair the reply.
                this.id++;
                actionToSend.ID = this.id;

                switch (actionToSend.FuncCode)
                {
                    case ModBusFunctionCode.READ_HOLDING_REGISTERS:
                        // The first send value is the number of registers to read; GetSendData()
                        // returning {2} asks for two registers.
                        length = (ushort)actionToSend.GetSendData()[0];

                        raw = this.CreateReadHeader(this.id, actionToSend.slave, actionToSend.registerAddress, length, actionToSend.FuncCode);
                        break;
                    case ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS:
                    case ModBusFunctionCode.FIRMWARE_UPDATE_COMMAND:
                    case ModBusFunctionCode.FIRMWARE_UPDATE_DATA:
                        // These codes share the write builder; which byte layout it produces
                        // depends on how each code compares to WRITE_MULTIPLE_REGISTERS.
                        raw = this.CreateWriteHeader(this.id, actionToSend.slave, actionToSend.registerAddress, actionToSend.GetSendData(), actionToSend.FuncCode);
                        break;
                    case ModBusFunctionCode.WRITE_SINGLE_REGISTER:
                        raw = this.CreateWriteHeader(this.id, actionToSend.slave, actionToSend.registerAddress, actionToSend.GetSendData(), actionToSend.FuncCode);
                        break;
                    case ModBusFunctionCode.EVENT_NODE_LIST:
                        // Event list requests carry no data, only the 8-byte header with slave and
                        // function code.
                        raw = CreateHeader(this.id, actionToSend.slave, actionToSend.FuncCode);
                        break;
                    case ModBusFunctionCode.EVENT_REGISTER_LIST:
                        raw = CreateHeader(this.id, actionToSend.slave, actionToSend.FuncCode);
                        break;
                    case ModBusFunctionCode.EVENT_REGISTER_VALUE_LIST:
                        raw = CreateHeader(this.id, actionToSend.slave, actionToSend.FuncCode);
                        break;
                    default:
                        // Unknown codes are only logged; raw stays null so nothing is sent, yet
                        // the incremented id is still returned.
                        Trace.TraceError("Not implemented modbus function used: " + actionToSend.FuncCode);
                        break;
                }

                if (raw != null)
                {
                    this.SendModbus(raw);
                }

            }
            else
            {
                // Sending without a connected socket tears the connection down and raises
                // ConnectionChanged; the returned id is then the previous one, not incremented.
                this.Disconnect();
            }

            return this.id;
        }

        /// <summary>
        /// Parses the single frame at rxBuffer's start in the Modbus TCP layout: bytes 0-1
        /// transaction id, 4-5 length, 6 slave, 7 function code, 8 onward data. Each branch first
        /// checks with HasPayload that the bytes it reads have arrived. A data reply whose id
        /// differs from currentAction leaves the action pending, while event list replies raise
        /// their events whether or not they match.
        /// </summary>
        protected void HandlePayload()
        {
            ushort tId = (ushort)(this.rxBuffer[0] << 8 | this.rxBuffer[1]);
            ModBusFunctionCode fkt = (ModBusFunctionCode)this.rxBuffer[7];

            switch (fkt)
            {
                case ModBusFunctionCode.READ_HOLDING_REGISTERS:
                case ModBusFunctionCode.FIRMWARE_UPDATE_COMMAND:
                case ModBusFunctionCode.FIRMWARE_UPDATE_DATA:
                    if (!this.HasPayload(this.rxBuffer[8]))
                    {
                        break;
                    }

                    // Byte 8 is the byte count, so a count of 4 gives two registers read
                    // big-endian from bytes 9-10 and 11-12.
                    short[] dataPayload = new short[this.rxBuffer[8] / 2];
                    for (int i = 0; i < dataPayload.Length; i++)
                    {
                        // Shifting into a short keeps the sign, so bytes 0xFF 0xFE decode to -2.
                        dataPayload[i] = (short)(this.rxBuffer[9 + i * 2] << 8);
                        dataPayload[i] |= this.rxBuffer[10 + i * 2];
                    }

                    if (this.currentAction != null && this.currentAction.ID == tId)
                    {
                        Trace.TraceInformation(
                            $"Rx ID: {this.currentAction.ID} | {fkt} ,data: {ConversionTool.ToString(dataPayload)}");

                        // A reply from a different slave still clears currentAction below, but
                        // finishes nothing.
                        if (this.currentAction.slave == this.rxBuffer[6])
                        {
                            // Auto actions take the data through SetReceivedData instead of the
                            // OnFinished callback.
                            if (!(this.currentAction is AutoModbusAction))
                            {
                                this.currentAction.OnFinished(
                                    new ModbusAnswerReceivedEventArgs(this.rxBuffer[6],
                                        this.currentAction.registerAddress, dataPayload));
                            }

                            if (this.currentAction is AutoModbusAction)
                            {
                                ((AutoModbusAction)this.currentAction).SetReceivedData(dataPayload);
                            }
                        }

                        this.currentAction = null;
                    }

                    break;
                case ModBusFunctionCode.WRITE_SINGLE_REGISTER:
                case ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS:
                    // Write replies echo the address in bytes 8-9 and the quantity or value in
                    // bytes 10-11; HasPayload(3) needs rxLength of at least 12, which covers byte
                    // 11.
                    if (!this.HasPayload(3))
                    {
                        break;
                    }

                    if (this.currentAction != null && this.currentAction.ID == tId)
                    {
                        dataPayload = new short[2];
                        dataPayload[0] = (short)(this.rxBuffer[8] << 8);
                        dataPayload[0] |= this.rxBuffer[9];

                        dataPayload[1] = (short)(this.rxBuffer[10] << 8);
                        dataPayload[1] |= this.rxBuffer[11];

                        Trace.TraceInformation(
                            $"Rx ID: {this.currentAction.ID} | {fkt}, Address: {dataPayload[0]} Amount: {dataPayload[1]}");

                        this.currentAction.OnFinished(
                            new ModbusAnswerReceivedEventArgs(this.rxBuffer[6], this.currentAction.registerAddress, dataPayload));

                        this.currentAction = null;
                    }

                    break;

                case ModBusFunctionCode.EVENT_NODE_LIST:
                    if (!this.HasPayload(this.rxBuffer[8]))
                    {
                        break;
                    }

                    // Node lists use one byte per node, so byte 8 is both the byte count and the
                    // node count.
                    dataPayload = new short[this.rxBuffer[8]];
                    for (int i = 0; i < dataPayload.Length; i++)
                    {
                        dataPayload[i] = this.rxBuffer[9 + i];
                    }

                    Trace.TraceInformation(
                        $"Rx {this.rxBuffer[6]} ID: {tId} | {fkt} ,data: {ConversionTool.ToString(dataPayload)}");
                    if (this.currentAction != null && this.currentAction.ID == tId)
                    {
                        // Only manual actions get OnFinished here; any other action with the
                        // matching id is just cleared.
                        if (this.currentAction is ManualModbusAction)
                        {
                            ((ManualModbusAction)this.currentAction).OnFinished(
                                new ModbusAnswerReceivedEventArgs(this.rxBuffer[6], this.currentAction.registerAddress,
                                    dataPayload));
                        }

                        this.currentAction = null;
                    }

                    byte[] nodeList = new byte[this.rxBuffer[8]];
                    Array.Copy(this.rxBuffer, 9, nodeList, 0, nodeList.Length);
                    // The node list event fires for every complete reply, paired with an action or
                    // not.
                    this.OnNodeListReceived(new EventNodeListEventArgs(nodeList));

                    break;

                case ModBusFunctionCode.EVENT_REGISTER_LIST:
                    // Byte 8 counts registers of two bytes each, so a count of 3 needs bytes 9-14
                    // and an rxLength of at least 15.
                    if (!this.HasPayload(this.rxBuffer[8] * 2))
                    {
                        break;
                    }

                    dataPayload = new short[this.rxBuffer[8]];

                    for (int i = 0; i < dataPayload.Length; i++)
                    {
                        dataPayload[i] = (short)(this.rxBuffer[9 + i * 2] << 8);
                        dataPayload[i] |= this.rxBuffer[10 + i * 2];
                    }

                    Trace.TraceInformation(
                        $"Rx {this.rxBuffer[6]} ID: {tId} | {fkt} ,data: {ConversionTool.ToString(dataPayload)}");

                    if (this.currentAction != null && this.currentAction.ID == tId)
                    {
                        if (this.currentAction is ManualModbusAction)
                        {
                            ((ManualModbusAction)this.currentAction).OnFinished(
                                new ModbusAnswerReceivedEventArgs(this.rxBuffer[6], this.currentAction.registerAddress,
                                    dataPayload));
                        }

                        this.currentAction = null;
                    }


                    this.OnRegisterListReceived(new EventRegisterListEventArgs(this.rxBuffer[6], dataPayload));
                    break;

                case ModBusFunctionCode.EVENT_REGISTER_VALUE_LIST:
                    // Byte 8 counts entries of four bytes, each decoded as two shorts, so a count
                    // of 2 yields four values from bytes 9-16.
                    if (!this.HasPayload(this.rxBuffer[8] * 4))
                    {
                        break;
                    }

                    dataPayload = new short[this.rxBuffer[8] * 2];

                    for (int i = 0; i < dataPayload.Length; i++)
                    {
                        dataPayload[i] = (short)(this.rxBuffer[9 + i * 2] << 8);
                        dataPayload[i] |= this.rxBuffer[10 + i * 2];
                    }

                    Trace.TraceInformation(
                        $"Rx {this.rxBuffer[6]} ID: {tId} | {fkt} ,data: {ConversionTool.ToString(dataPayload)}");


                    if (this.currentAction != null && this.currentAction.ID == tId)
                    {
                        if (this.currentAction is ManualModbusAction)
                        {
                            ((ManualModbusAction)this.currentAction).OnFinished(
                                new ModbusAnswerReceivedEventArgs(this.rxBuffer[6], this.currentAction.registerAddress,
                                    dataPayload));
                        }

                        this.currentAction = null;
                    }

                    this.OnRegisterValueListReceived(
                        new EventRegisterValueListEventArgs(this.rxBuffer[6], dataPayload));
                    break;
            }

            // A function byte above 128 marks an exception reply; byte 8 then holds the exception
            // code, which is only logged, and any pending action is dropped without OnFinished,
            // whatever its id.
            if ((byte)fkt > 128)
            {
                fkt = (ModBusFunctionCode)((byte)fkt - 128);

                if (this.currentAction != null)
                {
                    ModBusException exceptionRc = (ModBusException)this.rxBuffer[8];

                    Trace.TraceWarning("Modbus exception from slave: {0} ", exceptionRc);

                    this.currentAction = null;
                }
            }
        }
       
        /// <summary>
        /// Completes one asynchronous read, adds it to rxLength, handles every complete frame and
        /// posts the next read behind any leftover bytes. A read of 0 bytes, or one that throws,
        /// ends the loop because no new BeginReceive is posted.
        /// </summary>
        protected void ReceiveCallback(IAsyncResult result)
        {
            // retrieve the state object and the client socket 
            // from the asynchronous state object.
            Socket client = result.AsyncState as Socket;

            if (client != null)
            {
                int bytesRead = 0;
                try
                {
                    // read data from the remote device.
                    bytesRead = client.EndReceive(result);
                }
                catch
                {
                }

                if (bytesRead > 0)
                {
                    this.rxLength += bytesRead;
                    // One read can hold several frames, or only a part of one; each frame's header
                    // gives its length, and a part stays at the buffer's start until the rest comes.
                    int frameLength;
                    // The length field in bytes 4-5 counts the bytes after it, so a frame spans 6
                    // plus that; a read reply with two registers has length 7 and spans 13 bytes.
                    // Requiring 9 bytes first ensures the header and byte 8 are present.
                    while (this.rxLength >= 9 && this.rxLength >= (frameLength = 6 + (this.rxBuffer[4] << 8 | this.rxBuffer[5])))
                    {
                        this.HandlePayload();
                        this.rxLength -= frameLength;
                        // Moves leftover bytes to offset 0; 20 buffered bytes with a 13-byte frame
                        // leave 7 bytes starting at 0 for the next pass.
                        Array.Copy(this.rxBuffer, frameLength, this.rxBuffer, 0, this.rxLength);
                    }
                    // Get the rest of the data.
                    client.BeginReceive(this.rxBuffer, this.rxLength, this.rxBuffer.Length - this.rxLength, 0, this.ReceiveCallback, client);
                }
            }
        }

        /// <summary>
        /// True once rxLength covers the 9 header-and-count bytes plus byteCount data bytes.
        /// </summary>
        private bool HasPayload(int byteCount)
        {
            return 9 + byteCount <= this.rxLength;
        }

        /// <summary>
        /// Builds an 8-byte request with no data: id in bytes 0-1, protocol id and high length byte
        /// left 0, and length 2 covering slave and function code.
        /// </summary>
        private byte[] CreateHeader(ushort id, byte slave, ModBusFunctionCode function)
        {
            byte[] tempData = new byte[8];

            // Swapping the two BitConverter bytes puts the high byte first on a little-endian
            // host; id 5 becomes 00 05.
            byte[] tempId = BitConverter.GetBytes((short)id);
            tempData[0] = tempId[1];
            tempData[1] = tempId[0];

            tempData[5] = 0x02; // length

            tempData[6] = slave;
            tempData[7] = (byte)function;

            return tempData;
        }

        /// <summary>
        ///     Creates the modbus TCP header.
        /// </summary>
        /// <param name="id">The transaction id.</param>
        /// <param name="slave">The modbus slave address.</param>
        /// <param name="startAddress">The starting register address.</param>
        /// <param name="length">The requested data length.</param>
        /// <returns>The raw modbus TCP header.</returns>
        private byte[] CreateReadHeader(ushort id, byte slave, ushort startAddress, ushort length, ModBusFunctionCode function)
        {
            // Read requests are a fixed 12 bytes, and length 6 covers slave, function, two address
            // bytes and two count bytes; id 5, slave 1, start 16 and length 2 give 00 05 00 00 00
            // 06 01 fc 00 10 00 02, with fc the function byte.
            byte[] tempData = new byte[12];

            byte[] tempId = BitConverter.GetBytes((short)id);
            tempData[0] = tempId[1];
            tempData[1] = tempId[0];

            tempData[5] = 0x06; // length

            tempData[6] = slave;
            tempData[7] = (byte)function;

            // HostToNetworkOrder makes the value big-endian before BitConverter splits it, so the
            // bytes are copied without swapping.
            byte[] temp = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)startAddress));
            tempData[8] = temp[0];
            tempData[9] = temp[1];

            byte[] tempLength = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)length));
            tempData[10] = tempLength[0];
            tempData[11] = tempLength[1];

            return tempData;
        }

        /// <summary>
        ///     Creates the modbus TCP header.
        /// </summary>
        /// <param name="id">The transaction id.</param>
        /// <param name="slave">The modbus slave address.</param>
        /// <param name="startAddress">The starting register address.</param>
        /// <param name="values">The registers write values.</param>
        /// <returns>The raw modbus TCP header.</returns>
        private byte[] CreateWriteHeader(ushort id, byte slave, ushort startAddress, short[] values,
            ModBusFunctionCode function)
        {
            byte[] tempData;
            // Codes below WRITE_MULTIPLE_REGISTERS in the enum get the fixed 12-byte
            // single-register form; the others get 13 header bytes plus two per value.
            tempData = function < ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS ? new byte[12] : new byte[13 + values.Length * 2];

            byte[] tempId = BitConverter.GetBytes((short)id);
            tempData[0] = tempId[1];
            tempData[1] = tempId[0];

            if (function >= ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS)
            {
                // Length counts slave, function, address, quantity and byte count (7) plus the
                // data; three values give 13, matching the 19-byte array minus its 6 leading
                // bytes.
                byte[] tempLen = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(7 + values.Length * 2)));
                tempData[4] = tempLen[0];
                tempData[5] = tempLen[1];
            }
            else
            {
                tempData[4] = 0x00;
                tempData[5] = 0x06;
            }

            tempData[6] = slave;
            tempData[7] = (byte)function;

            byte[] temp = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)startAddress));
            tempData[8] = temp[0];
            tempData[9] = temp[1];

            if (function >= ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS)
            {
                byte[] tempLength = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)values.Length));
                tempData[10] = tempLength[0];
                tempData[11] = tempLength[1];

                // Byte count of the data that follows, 6 for three registers; each value is then
                // written high byte first.
                tempData[12] = (byte)(values.Length * 2);
                for (int i = 0; i < values.Length; i++)
                {
                    tempData[13 + i * 2] = (byte)(values[i] >> 8);
                    tempData[13 + i * 2 + 1] = (byte)values[i];
                }
            }
            else
            {
                // Requires at least one value; only values[0] is sent.
                tempData[10] = (byte)(values[0] >> 8);
                tempData[11] = (byte)values[0];
            }

            return tempData;
        }
    }
}
