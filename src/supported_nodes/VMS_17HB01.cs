/*
 * Lists this sensor's read-only registers from 41000 to 41005, plus the switch position at 41010.
 * Temperature and dew point are floats that take two registers each, which places humidity at
 * 41002 and demand at 41005.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMS_17HB01 : DeviceGeneral
    {
        public VMS_17HB01()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Ambient Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "ambient Humidity", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 2, "Dew point", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Ventilation demand %", RegisterValueFormat.Flags));
            // Same address and format as the switch position in VMS_17C01 and VMN_17LMP01.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Ventilation switch position", RegisterValueFormat.Flags));// special values
        
        }
    }
}
