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
            if (Finished != null)
                Finished(this, e);
        }

        public abstract short[] GetSendData();

        public abstract void SetReceivedData(short[] data);

        public short[] stringToData(string text, RegisterValueFormat format, int length)
        {
            byte bits = 255;
            short[] array = null;
            switch (format)
            {
                case RegisterValueFormat.TEXT:
                    {
                        byte[] bytes = Encoding.Default.GetBytes(text);
                        int num = Math.Min(length, (bytes.Length + 1) / 2);
                        array = new short[length];
                        for (int i = 0; i < num; i++)
                        {
                            array[i] = (short)((int)bytes[i * 2] << 8);
                            if (i * 2 + 1 < bytes.Length)
                            {
                                array[i] |= (short)bytes[i * 2 + 1];
                            }
                        }
                        break;
                    }

                case RegisterValueFormat.NODEID_DATE:
                case RegisterValueFormat.MAC_ADDRESS:
                    Trace.TraceWarning("Modbus.cs -> SetsendData() : converting " + format.ToString() + " not supported yet");
                    break;
                case RegisterValueFormat.IP_ADDRESS:
                    try
                    {
                        IPAddress iPAddress = IPAddress.Parse(text);
                        byte[] addressBytes = iPAddress.GetAddressBytes();
                        array = new short[2];
                        array[0] = (short)((int)addressBytes[2] << 8 | (int)addressBytes[3]);
                        array[1] = (short)((int)addressBytes[0] << 8 | (int)addressBytes[1]);
                    }
                    catch
                    {
                        return null;
                    }
                    return array;
                case RegisterValueFormat.HEX4:
                    bits = 16;
                    break;
                case RegisterValueFormat.HEX6:
                case RegisterValueFormat.HEX8:
                    bits = 32;
                    break;
                case RegisterValueFormat.ARRAY8:
                    return this.ParseArray(text);
                case RegisterValueFormat.TIME:
                    {
                        uint num2 = ConversionTool.ConvertToUnixTime(text);
                        return new short[]
                        {
                            (short)num2,
                            (short)(num2 >> 16)
                        };
                    }
                default:
                    bits = (byte)format;
                    break;
            }
            if (bits != 255)
            {
                bool flag = false;
                decimal value;
                if (text.StartsWith("0x"))
                {
                    text = text.Remove(0, 2);
                    if ((bits & 128) == 128)
                    {
                        int value2;
                        flag = int.TryParse(text, NumberStyles.HexNumber, null, out value2);
                        value = Convert.ToDecimal(value2);
                    }
                    else
                    {
                        uint value3;
                        flag = uint.TryParse(text, NumberStyles.HexNumber, null, out value3);
                        value = Convert.ToDecimal(value3);
                    }
                }
                else
                {
                    flag = decimal.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
                }
                if (flag)
                {
                    if ((bits & 112) <= 16)
                    {
                        array = new short[1];
                    }
                    else
                    {
                        array = new short[2];
                    }
                    ConversionTool.Encode(bits, value, 0, array);
                }
            }
            return array;
        }

        private short[] ParseArray(string text)
        {
            List<byte> list = new List<byte>();
            string[] array = text.Split(new char[]{' '});
            foreach (string text2 in array)
            {
                int num = text2.Length;
                int num2 = 0;
                int num3 = list.Count;
                while (num > 0)
                {
                    int num4 = Math.Min(2, num);
                    num2 = num - num4;
                    byte item;
                    if (byte.TryParse(text2.Substring(num2, num4), NumberStyles.HexNumber, null, out item))
                    {
                        list.Insert(num3, item);
                    }
                    num -= num4;
                }
            }
            short[] result = new short[(list.Count + 1) / 2];
            for (int j = 0; j < result.Length; j++)
            {
                result[j] = (short)((int)list[j * 2] << 8);
                if (j * 2 + 1 < list.Count)
                {
                    result[j] |= (short)list[j * 2 + 1];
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
            define.Data = ConversionTool.DecodeModBusValue(data, define.RegisterFormat);
            define.DataFromEvent = false;
        }

        public bool SetSendData(short[] dataToSend)
        {
            actionData = dataToSend;
            return true;
        }

        public bool SetSendData(ushort dataToSend)
        {
            actionData = new short[1];
            actionData[0] = (short)dataToSend;
            return true;
        }

        public bool SetSendData(string text)
        {
            actionData = stringToData(text, define.RegisterFormat, define.Length);
            return actionData != null;
        }
    }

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
            manualData = stringToData(text, format, length);
        }

        public override void SetReceivedData(short[] data)
        {
        }
    }
}
