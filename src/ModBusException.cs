/*
 * Modbus exception codes, each member's value being its numeric code, from NO_EXCEPTION at 0 up to
 * 0x0B.
 */
namespace PelbeLix
{
    public enum ModBusException
    {
        NO_EXCEPTION = 0x00,
        ILLEGAL_FUNCTION = 0x01,
        ILLEGAL_DATA_ADDRESS = 0x02,
        ILLEGAL_DATA_VALUE = 0x03,
        SLAVE_FAILURE = 0x04,
        ACKNOWLEDGE = 0x05,
        SLAVE_BUSY = 0x06,
        MEMORY_PATH_ERROR = 0x08,
        GATEWAY_PATH_UNAVAILABLE = 0x0A,
        GATEWAY_TARGET_DEVICE_FAILED_TO_RESPOND = 0x0B,
    }
}
