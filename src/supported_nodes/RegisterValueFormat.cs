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
    }
}
