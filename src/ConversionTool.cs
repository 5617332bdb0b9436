/*
 * Turns Modbus register arrays into display strings and numbers, and numbers back into registers;
 * multi-register values take the low word from the first register. DecodeModBusValue handles named
 * formats itself and passes plain numeric type bytes to Decode. Encode is Decode's counterpart,
 * and GetDecimalPlaces tells how many places a type's scaling produces. In a type byte, bits 0-2
 * give decimal places, bit 3 selects a binary fraction, bits 4-6 give the width and bit 7 the
 * sign, while 0xF0 and 0xF1 stand for float and double.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace PelbeLix
{
    public static class ConversionTool
    {
        static DateTime _1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
        /// <summary>
        /// Seconds are added to an epoch of Unspecified kind, so no time zone shift happens; for
        /// example, 86400 gives "02-01-70 00:00:00".
        /// </summary>
        static string ConvertUnixTime(uint time)
        {
            return _1970.AddSeconds(time).ToString("dd-MM-yy HH:mm:ss");
        }
        /// <summary>
        /// Parses ConvertUnixTime's own form first, whatever the culture, then with the current
        /// culture, and a failed parse gives 0. The parsed clock time is used as is, without a time
        /// zone shift, so it round-trips with ConvertUnixTime.
        /// </summary>
        public static uint ConvertToUnixTime(string time)
        {
            DateTime t = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
            double seconds = 0;
            if (DateTime.TryParseExact(time, "dd-MM-yy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out t) || DateTime.TryParse(time, out t))
            {                
                seconds = (t - _1970).TotalSeconds;
            }
            return (uint)seconds;
        }

        public static string DecodeModBusValue(short[] data, supported_nodes.RegisterValueFormat regFormat)        
        {
            uint tmp;
            string value = string.Empty;
            try
            {
                // Format values above 255 are named formats handled here; values up to 255 are a
                // type byte handed to Decode.
                if ((UInt16)(regFormat) > 255)
                {
                    switch (regFormat)
                    {
                        case supported_nodes.RegisterValueFormat.HEX4:
                            // Casting to UInt16 first keeps a negative register from
                            // sign-extending, so -1 prints as 0xFFFF.
                            value = "0x" + ((UInt16)(data[0])).ToString("X4");
                            break;
                        case supported_nodes.RegisterValueFormat.HEX6:
                            tmp = (UInt16)(data[0]);
                            // Only the low byte of the second register is used: {0x5678, 0x0012}
                            // gives 0x125678.
                            tmp |= (UInt32)((data[1] & 0xff) << 16);
                            value = "0x" + tmp.ToString("X6");
                            break;
                        case supported_nodes.RegisterValueFormat.HEX8:
                            tmp = (UInt16)(data[0]);
                            // The second register becomes the high word: {0x5678, 0x1234} gives
                            // 0x12345678.
                            tmp |= (UInt32)(data[1] << 16);
                            value = "0x" + tmp.ToString("X8");
                            break;
                        case supported_nodes.RegisterValueFormat.NODEID_DATE:
                            // When both registers are 0xFFFF there is no value. Otherwise the high
                            // and low bytes of the second register and the signed first register
                            // are joined with dashes, so {5, 0x0102} gives "1-2-5".
                            if (data[0] == -1 && data[1] == -1)
                                value = "NOT AVAILABLE";
                            else
                                value = String.Format("{0}-{1}-{2}", (byte)(data[1] >> 8), (byte)(data[1]), data[0]);
                            break;
                        case supported_nodes.RegisterValueFormat.TEXT:
                            List<byte> bl = new List<byte>();
                            foreach (Int16 d in data)
                            {
                                // Each register yields its high byte first. The bytes are read in
                                // the system's default code page, and padding spaces, tabs and
                                // NULs are trimmed from both ends.
                                bl.Add((byte)(d >> 8));
                                bl.Add((byte)(d));
                            }
                            value = Encoding.Default.GetString(bl.ToArray());
                            value = value.Trim(new char[] { ' ', '\t', '\0' });
                            break;
                        case supported_nodes.RegisterValueFormat.ARRAY8:
                            StringBuilder sb = new StringBuilder();
                            foreach (Int16 d in data)
                            {
                                // Each register gives two hex bytes, high byte first, each
                                // followed by a space, so 0x1A2B gives "1A 2B ".
                                sb.AppendFormat("{0:X2} ", (byte)(d >> 8));
                                sb.AppendFormat("{0:X2} ", (byte)(d));
                            }
                            value = sb.ToString();
                            break;
                        case supported_nodes.RegisterValueFormat.MAC_ADDRESS:
                            foreach (Int16 d in data)
                            {
                                value += String.Format("{0:X2}:{1:X2}:", (byte)(d >> 8), (byte)(d));
                            }                            
                            // Drops the trailing colon, so registers 0x0011, 0x2233, 0x4455 give
                            // "00:11:22:33:44:55". With no registers the string is empty, Remove
                            // throws, and the catch returns "conversion error".
                            value = value.Remove(value.Length - 1, 1);
                            break;
                        case supported_nodes.RegisterValueFormat.IP_ADDRESS:
                            value = string.Format("{0}.{1}.{2}.{3}", (byte)(data[1] >> 8), (byte)data[1], (byte)(data[0] >> 8), (byte)data[0]);
                            break;
                        case supported_nodes.RegisterValueFormat.TIME:
                            tmp = (UInt16)(data[0]);
                            // Joins a 32-bit seconds count, low word first, and formats it as a
                            // date.
                            tmp |= (UInt32)(data[1] << 16);
                            value = ConvertUnixTime(tmp);
                            break;
                    }
                }
                else
                {
                    decimal v;
                    // A false result, such as for an unknown width, shows as "Decode ERROR".
                    if (!Decode((byte)regFormat, data, 0, out v))
                        value = "Decode ERROR";
                    else
                        value = v.ToString();
                }
            }
            catch
            {
                // Too few registers, or any other exception in a branch, ends here instead of
                // reaching the caller.
                value = "conversion error";
            }
            return value;
        }

        public static bool Decode(byte type, Int16[] data, int index, out decimal value)
        {
            try
            {
                // The low three bits are the power of ten to divide by in the normal, non-fraction
                // case.
                int decimalplaces = type & 0x07;
                byte[] arr = null;
                // The width is chosen first: 0x00 is one byte, 0x10 one register, and 0x20 or 0x70
                // two registers. Bytes are stored low byte first, so BitConverter reads them
                // little-endian as on Windows.
                switch (type & 0x70)
                {
                    case 0:
                        arr = new byte[] { (byte)data[index] }; // byte
                        break;
                    case 0x10:
                        arr = new byte[] { (byte)data[index], (byte)(data[index] >> 8) }; // Int16
                        break;
                    case 0x20:
                    case 0x70:
                        arr = new byte[] { (byte)data[index], (byte)(data[index] >> 8), (byte)data[index+1], (byte)(data[index + 1] >> 8) }; // 32 bit
                        break;
                    default:
                        value = 0;
                        return false;
                }

                // A double needs four registers, so its array is rebuilt here; its width bits,
                // 0x70, had only read two.
                if (type == 0xF1)
                {
                    arr = new byte[] { (byte)data[index], (byte)(data[index] >> 8), (byte)data[index + 1], (byte)(data[index + 1] >> 8),
                        (byte)data[index + 2], (byte)(data[index + 2] >> 8), (byte)data[index + 3], (byte)(data[index + 3] >> 8) }; // double
                    value = (decimal)BitConverter.ToDouble(arr, 0);
                }
                else if (type == 0xF0)
                {
                    float f = BitConverter.ToSingle(arr, 0);
                    // Decimal has no infinities or NaN, so infinities map to the largest negative
                    // and positive decimal and NaN maps to -1.
                    if (float.IsNegativeInfinity(f))
                        value = new decimal(-1, -1, -1, true, 0);
                    else if (float.IsPositiveInfinity(f))
                        value = new decimal(-1, -1, -1, false, 0);
                    else if (Single.IsNaN(f))
                        value = -1;
                    else
                        value = (decimal)f;
                }
                else
                {
                    // The high nibble picks sign and size; for example, 0x92 is a signed 16-bit
                    // value with two decimal places.
                    switch (type & 0xF0)
                    {
                        case 0:
                            value = arr[0];
                            break;
                        case 0x10:
                            value = BitConverter.ToUInt16(arr, 0);
                            break;
                        case 0x20:
                            value = BitConverter.ToUInt32(arr, 0);
                            break;
                        case 0x80:
                            value = (sbyte)arr[0];
                            break;
                        case 0x90:
                            value = BitConverter.ToInt16(arr, 0);
                            break;
                        case 0xA0:
                            value = BitConverter.ToInt32(arr, 0);
                            break;
                        default:
                            value = 0;
                            return false;
                    }

                    // Worked example: type 0x92 with register -1234 reads bytes {0x2E, 0xFB},
                    // which give Int16 -1234 and then -12.34.
                    if ((type & 0x8) == 0) //normal
                    {
                        value = value / (decimal)Math.Pow(10d, (double)decimalplaces);
                    }
                    else //fraction
                    {
                        // Fraction types ignore the decimal-place bits. Low nibble 0xE divides by
                        // 256 and 0xF by 2, so 0x1E with 512 gives 2; other fraction nibbles leave
                        // the value unscaled.
                        switch (type & 0xF)
                        {
                            case 0xE:
                                value /= 256;
                                break;
                            case 0xF:
                                value /= 2;
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Reading past the array, or any other conversion failure, returns false with
                // value 0.
                value = 0;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes value into data starting at index, as the reverse of Decode: scale up, convert to
        /// the integer width, then split the bytes into registers, low word first.
        /// </summary>
        public static void Encode(byte type, decimal value, int index, Int16[] data)
        {
            byte[] bytes = null;
            int decimalPlaces = type & 0x07;

            if (type == 0xF1)
            {
                bytes = BitConverter.GetBytes((double)value);
            }
            else if (type == 0xF0)
            {
                bytes = BitConverter.GetBytes((float)value);
            }
            else
            {
                // Scaling comes before the cast, and casting a decimal truncates toward zero: with
                // type 0x12, 1.239 becomes 123.9 and then 123.
                if ((type & 0x8) == 0) //normal
                    value *= (decimal)Math.Pow(10d, (double)decimalPlaces);
                else //fraction
                {
                    switch (type & 0xF)
                    {
                        case 0xE:
                            value *= 256;
                            break;
                        case 0xF:
                            value *= 2;
                            break;
                    }
                }

                // Converting an out-of-range decimal to an integer type throws OverflowException,
                // which is not caught here. A width nibble not listed leaves bytes null, so
                // nothing is written.
                switch (type & 0xF0)
                {
                    case 0:
                        // Byte types are padded to two bytes so the loop below writes exactly one
                        // register.
                        bytes = new byte[] { (byte)value, 0x00 }; // byte
                        break;
                    case 0x10:
                        bytes = BitConverter.GetBytes((UInt16)value); // Int16
                        break;
                    case 0x20:
                        bytes = BitConverter.GetBytes((UInt32)value); // UInt32
                        break;
                    case 0x80:
                        bytes = new byte[] { (byte)(sbyte)value, 0x00 }; // sbyte
                        break;
                    case 0x90:
                        bytes = BitConverter.GetBytes((Int16)value); // Int16
                        break;
                    case 0xA0:
                        bytes = BitConverter.GetBytes((Int32)value);
                        break;                    
                }
            }

            if (data != null)
            {
                if (bytes != null)
                {
                    // Pairs bytes into registers with the second byte in the high half: type 0x92
                    // with -12.34 gives -1234, bytes {0x2E, 0xFB} and register 0xFB2E. A float
                    // fills two registers and a double four, so data needs that much room from
                    // index.
                    for (int i = 0; i < bytes.Length / 2; i++)
                    {
                        data[index + i] = (short)(bytes[i * 2 + 1] << 8);
                        data[index + i] |= bytes[i * 2];
                    }
                }
            }
        }

        /// <summary>
        /// Float and double are fixed at three places, the 1/256 step gets three and the 1/2 step
        /// one; other fraction types get zero.
        /// </summary>
        public static int GetDecimalPlaces(byte type)
        {
            if (type == 0xF1)
                return 3;
            else if (type == 0xF0)
                return 3;
            else
            {
                if ((type & 0x8) == 0) //normal
                    return type & 0x07;
                else //fraction
                {
                    switch (type & 0xF)
                    {
                        case 0xE:
                            return 3;
                        case 0xF:
                            return 1;
                    }
                    return 0;
                }
            }
        }

        /// <summary>
        /// Dumps every register as four hex digits with a trailing space; negative values show
        /// their bit pattern, so -1 gives "FFFF ".
        /// </summary>
        public static string ToString(Int16[] data)
        {
            StringBuilder sb = new StringBuilder();
                                    
            foreach (Int16 value in data)
            {
                sb.AppendFormat("{0:X4} ", value);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Same as the one-argument overload, but stops after max registers or at the array's end,
        /// whichever comes first.
        /// </summary>
        public static string ToString(Int16[] data, int max)
        {
            StringBuilder sb = new StringBuilder();

            for(int i = 0; i < Math.Min(max, data.Length); i++)
            {
                sb.AppendFormat("{0:X4} ", data[i]);
            }
            return sb.ToString();
        }

    }
}
