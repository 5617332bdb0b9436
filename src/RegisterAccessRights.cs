/*
 * Whether a register may be read, written, or both; the members take default values 0, 1 and 2.
 */
namespace PelbeLix
{
    public enum RegisterAccessRights
    {
        Read,
        Write,
        ReadWrite
    }
}
