/*
 * Lists three read-only single registers for this sensor: CO2 level at 41000, ventilation demand
 * at 41001 and switch position at 41010. All three use the Flags format, and 41002 to 41009 are
 * not listed.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMS_17C01:DeviceGeneral
    {
        public VMS_17C01()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Co2 Level", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation demand %", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Ventilation switch position", RegisterValueFormat.Flags));
        }
    }
}
