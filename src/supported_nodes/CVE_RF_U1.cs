/*
 * Describes a device with two write-only registers, 41052 and 41053, each one register wide.
 */
namespace PelbeLix.supported_nodes
{
    class CVE_RF_U1 : DeviceGeneral
    {
        public CVE_RF_U1()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41052, 1, "Set Ventilation speed"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41053, 1, "Set timer high speed"));
        }
    }
}
