/*
 * Defines a read-only map of four values for one device type: floats at 41000, 41002 and 41004,
 * each two addresses wide, then a single UINT16 at 41006, right after the last float ends at
 * 41005.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class HCF_HCW : DeviceGeneral
    {
        public HCF_HCW()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Ambient Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Setpoint Offset", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 2, "Setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Sensor", RegisterValueFormat.UINT16));
        }
    }
}
