/*
 * Models Modbus requests as actions that carry a function code, slave, register address, timeout
 * and the register words to send, plus a Finished event for the answer. The base class turns user
 * text into 16-bit register words according to a RegisterValueFormat, and each subclass stores
 * those words for GetSendData to hand out. Answers come back through SetReceivedData and are
 * announced through OnFinished with a ModbusAnswerReceivedEventArgs holding slave, register and
 * data. The automatic action decodes answers into its register definition, while the manual one
 * keeps nothing from them.
 */
using PelbeLix.supported_nodes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Net;
using System.Text;

namespace PelbeLix
{
    
    public abstract class ModAction
    {
        public ModBusFunctionCode FuncCode;

        public byte slave;

        internal int ID;

        public ushort registerAddress;

        public int TimeOut
        {
            get;
            set;
        }

        public event EventHandler<ModbusAnswerReceivedEventArgs> Finished;

        public ModAction() {
            TimeOut = 1000;
        }

        public void OnFinished(ModbusAnswerReceivedEventArgs e)
        {
            // The null check keeps raising the event from throwing when nobody has subscribed.
            if (Finished != null)
                Finished(this, e);
        }

        public abstract short[] GetSendData();

        public abstract void SetReceivedData(short[] data);

        /// <summary>
        /// Returns null when the format is unsupported or the text cannot be parsed, so callers
        /// must treat null as a failed conversion.
        /// </summary>
        public short[] stringToData(string text, RegisterValueFormat format, int length)
        {
            // 255 marks that no numeric encoding was chosen, which skips the number parsing after
            // the switch.
            byte type = 255;
            short[] array = null;
            switch (format)
            {
                case RegisterValueFormat.TEXT:
                    {
                        byte[] bytes = Encoding.Default.GetBytes(text);
                        // Two bytes go into each register, high byte first, and the result is
                        // always length words with zero padding. For "ABC" with length 3 that
                        // gives 0x4142, 0x4300, 0x0000, and any text beyond length*2 bytes is
                        // dropped.
                        int registerCount = Math.Min(length, (bytes.Length + 1) / 2);
                        array = new short[length];
                        for (int i = 0; i < registerCount; i++)
                        {
                            array[i] = (short)(bytes[i * 2] << 8);
                            if (i * 2 + 1 < bytes.Length)
                            {
                                array[i] |= bytes[i * 2 + 1];
                            }
                        }
                        break;
                    }

                case RegisterValueFormat.NODEID_DATE:
                case RegisterValueFormat.MAC_ADDRESS:
                    // The array stays null and type stays 255, so these formats return null after
                    // the warning.
                    Trace.TraceWarning("Modbus.cs -> SetsendData() : converting " + format.ToString() + " not supported yet");
                    break;
                case RegisterValueFormat.IP_ADDRESS:
                    try
                    {
                        IPAddress iPAddress = IPAddress.Parse(text);
                        byte[] addressBytes = iPAddress.GetAddressBytes();
                        array = new short[2];
                        array[0] = (short)(addressBytes[2] << 8 | addressBytes[3]);
                        array[1] = (short)(addressBytes[0] << 8 | addressBytes[1]);
                    }
                    catch
                    {
                        return null;
                    }
                    return array;
                case RegisterValueFormat.HEX4:
                    // Hex formats are encoded as plain unsigned integers, four digits as one
                    // register and six or eight digits as two.
                    type = (byte)RegisterValueFormat.UINT16;
                    break;
                case RegisterValueFormat.HEX6:
                case RegisterValueFormat.HEX8:
                    type = (byte)RegisterValueFormat.UINT32;
                    break;
                case RegisterValueFormat.ARRAY8:
                    return this.ParseArray(text);
                case RegisterValueFormat.TIME:
                    {
                        uint unixTime = ConversionTool.ConvertToUnixTime(text);
                        // The 32-bit Unix time is split with the low 16 bits first.
                        return new short[]
                        {
                            (short)unixTime,
                            (short)(unixTime >> 16)
                        };
                    }
                default:
                    // Any other format's own numeric value serves as the encoding type code passed
                    // to ConversionTool.Encode.
                    type = (byte)format;
                    break;
            }
            if (type != 255)
            {
                bool parsed = false;
                decimal value;
                // Only a lower-case "0x" prefix selects hex parsing. Bit 128 of the type code
                // picks the signed parse, where "FFFFFFFF" reads as -1.
                if (text.StartsWith("0x"))
                {
                    text = text.Remove(0, 2);
                    if ((type & 128) == 128)
                    {
                        int signedValue;
                        parsed = int.TryParse(text, NumberStyles.HexNumber, null, out signedValue);
                        value = Convert.ToDecimal(signedValue);
                    }
                    else
                    {
                        uint unsignedValue;
                        parsed = uint.TryParse(text, NumberStyles.HexNumber, null, out unsignedValue);
                        value = Convert.ToDecimal(unsignedValue);
                    }
                }
                else
                {
                    // A comma is turned into a dot and the invariant culture is used, so "1,5" and
                    // "1.5" both parse as 1.5.
                    parsed = decimal.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                }
                if (parsed)
                {
                    // Bits 4 to 6 of the type code (mask 0x70) give the size: 0x00 or 0x10 needs
                    // one register, and larger values need two.
                    if ((type & 112) <= 16)
                    {
                        array = new short[1];
                    }
                    else
                    {
                        array = new short[2];
                    }
                    ConversionTool.Encode(type, value, 0, array);
                }
            }
            return array;
        }

        /// <summary>
        /// Space-separated groups of hex digits become bytes. Each group is read in pairs from its
        /// right end, and every pair is inserted at the group's start so the bytes keep
        /// left-to-right order. "1A2B3 C" yields 01, A2, B3, 0C and then the words 0x01A2 and
        /// 0xB30C. Pairs that are not hex are skipped without error.
        /// </summary>
        private short[] ParseArray(string text)
        {
            List<byte> list = new List<byte>();
            string[] groups = text.Split(new char[]{' '});
            foreach (string group in groups)
            {
                int remaining = group.Length;
                int start = 0;
                int insertAt = list.Count;
                while (remaining > 0)
                {
                    int digits = Math.Min(2, remaining);
                    start = remaining - digits;
                    byte item;
                    if (byte.TryParse(group.Substring(start, digits), NumberStyles.HexNumber, null, out item))
                    {
                        list.Insert(insertAt, item);
                    }
                    remaining -= digits;
                }
            }
            // With an odd byte count, the last word gets a zero low byte.
            short[] result = new short[(list.Count + 1) / 2];
            for (int j = 0; j < result.Length; j++)
            {
                result[j] = (short)(list[j * 2] << 8);
                if (j * 2 + 1 < list.Count)
                {
                    result[j] |= list[j * 2 + 1];
                }
            }
            return result;
        }
    }

    public class ModbusAnswerReceivedEventArgs : EventArgs
    {
        private short[] receivedData;

        private byte slaveAddress;

        private ushort registerAddress;

        public short[] ReceivedData
        {
            get
            {
                return receivedData;
            }
            set
            {
                receivedData = value;
            }
        }

        public ushort RegisterAddress
        {
            get
            {
                return registerAddress;
            }
            set
            {
                registerAddress = value;
            }
        }

        public byte SlaveAdress
        {
            get
            {
                return slaveAddress;
            }
            set
            {
                slaveAddress = value;
            }
        }

        public ModbusAnswerReceivedEventArgs(byte slaveAddr, ushort regAddr, short[] data)
        {
            receivedData = data;
            slaveAddress = slaveAddr;
            registerAddress = regAddr;
        }
    }

    /// <summary>
    /// The send words come either directly or from the text converted with the definition's format
    /// and length, and answers are decoded into that definition.
    /// </summary>
    public class AutoModbusAction : ModAction
    {
        private short[] actionData;

        public ModBusRegisterDefine define;

        public override short[] GetSendData()
        {
            return actionData;
        }

        public override void SetReceivedData(short[] data)
        {
            // define must be assigned first. The decoded value replaces define.Data, and
            // DataFromEvent is then cleared.
            define.Data = ConversionTool.DecodeModBusValue(data, define.RegisterFormat);
            define.DataFromEvent = false;
        }

        public bool SetSendData(short[] dataToSend)
        {
            actionData = dataToSend;
            // This overload and the ushort one always report success. Only the text overload can
            // fail.
            return true;
        }

        public bool SetSendData(ushort dataToSend)
        {
            actionData = new short[1];
            // The cast keeps the bit pattern, so 0xFFFF is stored as -1.
            actionData[0] = (short)dataToSend;
            return true;
        }

        public bool SetSendData(string text)
        {
            actionData = stringToData(text, define.RegisterFormat, define.Length);
            // Returns false when the format is unsupported or the text does not parse.
            return actionData != null;
        }
    }

    /// <summary>
    /// Format and length are given per call rather than taken from a register definition.
    /// </summary>
    public class ManualModbusAction : ModAction
    {
        private short[] manualData;
        public override short[] GetSendData()
        {
            return manualData;
        }

        public void SetSendData(short[] dataToSend)
        {
            manualData = dataToSend;
        }

        public void SetSendData(ushort dataToSend)
        {
            manualData = new short[1];
            manualData[0] = (short)dataToSend;
        }

        public void SetSendData(ushort[] dataToSend)
        {
            manualData = new short[dataToSend.Length];
            int i = 0;
            while (i < dataToSend.Length)
            {
                manualData[i] = (short)dataToSend[i];
                i++;
            }
        }

        public void SetSendData(string text, RegisterValueFormat format, int length)
        {
            // A failed conversion stores null without any failure report, and GetSendData then
            // returns null.
            manualData = stringToData(text, format, length);
        }

        /// <summary>
        /// Answers are ignored here, so the caller gets results only from the data handed to
        /// Finished.
        /// </summary>
        public override void SetReceivedData(short[] data)
        {
        }
    }
}
