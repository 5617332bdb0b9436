/*
 * Defines two device types that each build a read-only map from 41000: a float temperature at
 * 41000–41001, a single-address humidity at 41002 and a float dew point at 41003–41004.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMS_05HB07 : DeviceGeneral
    {
        public VMS_05HB07()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Ambient Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Ambient Humidity", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 2, "Dew point", RegisterValueFormat.Float));
        }
    }

    class VMS_02HB04 : DeviceGeneral
    {
        public VMS_02HB04()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Ambient Temperature", RegisterValueFormat.Float));
            // Unlike VMS_05HB07, this humidity entry has no format argument. A single-address
            // ventilation demand follows at 41005, right after the dew point ends at 41004.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Ambient Humidity"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 2, "Dew point", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Ventilation demand %"));
        }
    }
}
