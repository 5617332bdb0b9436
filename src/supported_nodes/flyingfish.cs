/*
 * Defines one write-only ubyte register, Mode, at 41000.
 */
namespace PelbeLix.supported_nodes
{
    class flyingfish : DeviceGeneral
    {
        public flyingfish()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41000, 1, "Mode", RegisterValueFormat.ubyte, null));
        }
    }
}
