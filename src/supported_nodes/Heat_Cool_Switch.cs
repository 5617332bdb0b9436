/*
 * Defines two single-address uword registers: a read-only state at 41000 and a writable switch
 * value at 41100.
 */
namespace PelbeLix.supported_nodes
{
    class Heat_Cool_Switch : DeviceGeneral
    {
        public Heat_Cool_Switch()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Heat Cool State", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Heat Cool Switch", RegisterValueFormat.uword, null));
        }
    }
}
