/*
 * Checks a typed password and, if it passes, queues one Modbus multiple-register write of
 * password, server name and identifier to the bridge at slaveAddress. Decode maps characters
 * through decodeValue and tests a checksum. The click handler then packs each field into one
 * shared register buffer, using ParseArray for the hex identifier. SetModBus must run before the
 * button is used, because the handler calls modbus without a check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    public partial class DALBETIA_03EM23control : UserControl , IModBusControl
    {
        private Modbus modbus;
        private byte slaveAddress;

        Dictionary<char, byte> decodeValue = new Dictionary<char, byte>();

        public DALBETIA_03EM23control()
        {
            InitializeComponent();

            decodeValue.Add('0', 0);
            decodeValue.Add('O', 0);
            decodeValue.Add('o', 0);

            decodeValue.Add('1', 1);
            decodeValue.Add('I', 1);
            decodeValue.Add('i', 1);
            decodeValue.Add('L', 1);
            decodeValue.Add('l', 1);

            decodeValue.Add('2', 2);
            decodeValue.Add('3', 3);
            decodeValue.Add('4', 4);
            decodeValue.Add('5', 5);
            decodeValue.Add('6', 6);
            decodeValue.Add('7', 7);
            decodeValue.Add('8', 8);
            decodeValue.Add('9', 9);
            var abc = "ABCDEFGHJKMNPQRSTVWXYZ";
            byte val = 10;
            foreach (char ch in abc)
            {
                decodeValue.Add(ch, val);
                decodeValue.Add(char.ToLower(ch), val);
                val++;
            }
        }

        public void SetModBus(Modbus modbus, byte slaveAddress)
        {
            this.modbus = modbus;
            this.slaveAddress = slaveAddress;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var pw = tbPassword.Text;
            var serverUrl = tbServerURL.Text;
            // 69 registers: password at 0 to 3, server name at 4 to 60 and identifier at 61 to 68,
            // matching the device's Device Passw, Server domain name and UID registers from 41030.
            short[] sendData = new short[4 + 64 + 1];

            ulong val;
            if (Decode(pw, out val))
            {
                errorProvider1.SetError(tbPassword, null);

                // Low word first, so a value of 0x0001000200030004 becomes {4, 3, 2, 1}.
                sendData[0] = (short)val;
                sendData[1] = (short)(val >> 16);
                sendData[2] = (short)(val >> 32);
                sendData[3] = (short)(val >> 48);

                var arr = Encoding.ASCII.GetBytes(serverUrl);

                // Two ASCII bytes go in each register, the first one high; "abc" gives 'a'<<8|'b'
                // then 'c'<<8, and bytes past 114 are dropped.
                for (int i = 0; i < 57; i++)
                {
                    if (i < arr.Length / 2)
                        sendData[4 + i] = (short)((arr[i * 2] << 8) | (arr[i * 2 + 1]));
                    else
                        if ((i * 2) < arr.Length)
                            sendData[4 + i] = (short)(arr[i * 2] << 8);
                }
                var guid = ParseArray(textBox1.Text);

                Array.Copy(guid, 0, sendData, 61, Math.Min(8, guid.Length));


                ManualModbusAction action = new ManualModbusAction();
                action.FuncCode = ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS;
                action.registerAddress = 41030;
                action.SetSendData(sendData);
                action.slave = slaveAddress;
                action.Finished += action_Finished;
                modbus.AddModbusActionToQueue(action);

            }
            else
            {
                errorProvider1.SetError(tbPassword, "Password incorrect");
            }
        }

        /// <summary>
        /// Splits each space-separated hex group into byte pairs from its right end, so "ABC" gives
        /// 0x0A, 0xBC, and skips chunks that are not hex. Bytes are packed two per register, high
        /// first; an odd count leaves the last low byte 0.
        /// </summary>
        short[] ParseArray(string text)
        {
            var result = new List<byte>();

            var vals = text.Split(' ');
            foreach (string v in vals)
            {
                var restlength = v.Length;
                int j = 0;
                int insert = result.Count;
                int lengthParsed = 0;
                while (restlength > 0)
                {
                    int len = Math.Min(2, restlength);
                    j = restlength - len;
                    lengthParsed = len;
                    byte value;
                    if (Byte.TryParse(v.Substring(j, len), NumberStyles.HexNumber, null, out value))
                    {
                        result.Insert(insert, value);
                    }
                    restlength -= lengthParsed;
                }
            }

            var r2 = new short[(result.Count + 1) / 2];
            for (int i = 0; i < r2.Length; i++)
            {
                r2[i] = (short)(result[i * 2] << 8);
                if (i * 2 + 1 < result.Count)
                {
                    r2[i] |= result[i * 2 + 1];
                }
            }

            return r2;
        }


        void action_Finished(object sender, ModbusAnswerReceivedEventArgs e)
        {
            Trace.TraceInformation("New server settings written.");
        }

        /// <summary>
        /// Needs 14 characters that map through decodeValue; other characters are ignored and
        /// extras are dropped. Symbols 1 to 13 give 65 bits, but the top bit is shifted out,
        /// leaving 64 in value. That lost bit and symbol 0 form a 6-bit check that must equal value
        /// mod 37.
        /// </summary>
        bool Decode(string password, out ulong value)
        {
            byte[] arr = new byte[14];
            value = 0;

            int m = 0;
            foreach (char ch in password)
            {
                if (decodeValue.ContainsKey(ch))
                {
                    int val = decodeValue[ch];
                    if (val >= 0)
                    {
                        if (m < 14)
                            arr[m++] = (byte)val;
                    }
                }
            }

            if (m == 14)
            {
                m = 1;
                for (; m < 14; m++)
                {
                    value = value << 5;
                    value = value | arr[m];
                }
                // Example: a value of 40 leaves 3, which passes only with symbol 0 = 1 and symbol
                // 1 at 16 or more (1<<1 | 1).
                var compare = (arr[0] << 1) | (arr[1] >> 4);
                if ((int)(value % 37) == compare)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
