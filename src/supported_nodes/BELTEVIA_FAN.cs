/*
 * Lists the fan's registers: readings from 41000 to 41008, all read-only, and one read-write speed
 * selection at 41050. The class derives from DeviceGeneral, not DALBETIA_xx, so the bridge entries are
 * never added here. Several of the values are shown with the Flags format.
 */
using System;


namespace PelbeLix.supported_nodes
{
    class BELTEVIA_FAN : DeviceGeneral
    {
        public BELTEVIA_FAN()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Actual User Selection", RegisterValueFormat.Unsigned));
            // Float values take two registers, which is why humidity sits at 41003 and fan speed
            // at 41007.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 2, "Indoor Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Indoor Humidity", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "CO2 Level", RegisterValueFormat.Flags));// special values
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Outdoor Temperature", RegisterValueFormat.Float));// special values

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Fanspeed", RegisterValueFormat.Flags));// special values
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Remaining time user selection", RegisterValueFormat.Flags));// special values
            // The only writable register in this device's list.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41050, 1, "User speed select", RegisterValueFormat.Flags));// special values

        }
    }
}
