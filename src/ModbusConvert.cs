/*
 * Splits a 32-bit value into two 16-bit words, low word first, and joins them back.
 */
namespace PelbeLix
{
    static class ModbusConvert
    {
        public static short[] ConvertUIn32ToData(uint value)
        {
            return new short[] { (short)value, (short)(value >> 16) };
        }
        public static uint ConvertDataToUInt32(short[] data)
        {
            // The ushort casts stop sign extension: data[0] = -1 contributes 0xFFFF, not all 32
            // bits set.
            return (uint)((ushort)data[0] | ((ushort)data[1] << 16));
        }
    }
}
