/*
 * Value formats stored as ushort: members below 256 are numeric, each signed member equalling its
 * unsigned partner plus 128 (SINT16 = 16 + 128 = 144), and the other formats are numbered 256 to
 * 264.
 */
namespace PelbeLix.supported_nodes
{
    public enum RegisterValueFormat : ushort
    {
        UINT8 = 0,
        SINT8 = 128,
        UINT16 = 16,
        SINT16 = 144,
        UINT32 = 32,
        SINT32 = 32 + 128,
        FLOAT32 = 112 + 128,
        HEX4 = 256,
        HEX6 = 257,
        HEX8 = 258,
        NODEID_DATE = 259,
        TEXT = 260,
        MAC_ADDRESS = 261,
        IP_ADDRESS = 262,
        ARRAY8 = 263,
        TIME = 264,

        // Names used by the node definitions for the formats above.
        ubyte = UINT8,
        /// <summary>
        /// Aliases share their target's value, so comparisons treat them as the same format, and
        /// Enum.ToString on a shared value may return any one of the names.
        /// </summary>
        sbyte_ = SINT8,
        Unsigned = UINT16, UnsignedInt = UINT16, uword = UINT16, U16 = UINT16, Dec16 = UINT16,
        Signed = SINT16, Signed16 = SINT16,
        Unsigned32 = UINT32, UInt32 = UINT32, U32 = UINT32, Dec32 = UINT32,
        Float = FLOAT32, Single = FLOAT32,
        /// <summary>
        /// Two names get new values, I16_1DGT = 145 and f88 = 144 + 8 + 6 = 158, matching no
        /// primary member, so a switch on the primary names does not catch them.
        /// </summary>
        I16_1DGT = SINT16 + 1,
        f88 = SINT16 + 8 + 6,
        HEX16 = HEX4, Flags = HEX4,
        Hex = HEX8,
        HexArray = ARRAY8, RawBytes16 = ARRAY8, U8_U8 = ARRAY8,
        Text = TEXT, String = TEXT, STR = TEXT,
        Timestamp = TIME,
        IpAddress = IP_ADDRESS,
        MacAddress = MAC_ADDRESS,
    }
}
