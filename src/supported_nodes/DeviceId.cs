/*
 * Packs and unpacks a 32-bit device ID: the manufacturer group sits in the top 16 bits, the
 * manufacturer in bits 8 to 15 and the hardware ID in the low 8 bits.
 */
using System;

namespace PelbeLix.supported_nodes
{
    public static class DeviceId
    {
        public static UInt16 GetManufacturergroup(UInt32 deviceId)
        {
            deviceId >>= 16;
            return (UInt16)deviceId;
        }
        public static byte GetManufacturer(UInt32 deviceId)
        {
            deviceId >>= 8;
            return (byte)deviceId;
        }
        public static byte GetHwId(UInt32 deviceId)
        {
            return (byte)deviceId;
        }
        /// <summary>
        /// Example: group 0x1234, manufacturer 0x56 and hardware 0x78 give 0x12345678, and the
        /// three getters return those parts.
        /// </summary>
        public static UInt32 GetDeviceId(ushort manufacturerGroup, byte manufacturer, byte hwId)
        {
            UInt32 ret = manufacturerGroup;
            ret <<= 16;
            ret |= (UInt32)manufacturer << 8;
            ret |= hwId;
            return ret;
        }
    }
}
