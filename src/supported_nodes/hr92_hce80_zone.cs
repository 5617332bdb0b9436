/*
 * Defines a zone's register map. It covers zone number and binding, read-only zone-wide maxima,
 * and five writable FLOAT32 temperatures. It also has raw-byte language, country and name fields,
 * setpoint limits and switches, and a 42000 block of zone options. Within each block the addresses
 * follow on directly from the previous entry's size.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class hr92_hce80_zone: DeviceGeneral
    {
        public hr92_hce80_zone()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.Dec16, null));
            // The bind command is write-only, and its outcome is read from the read-only status at
            // 40071.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 40070, 1, "Bind command", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40071, 1, "Bind status", RegisterValueFormat.Dec16, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Highest Window status of all devices of this zone", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Highest Valve Position of all devices of this zone", RegisterValueFormat.Dec16, null));

            // Five two-register floats fill 41100 to 41109 with no gaps.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 2, "Room Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 2, "Room Temperature Heating Setpoint", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 2, "Room Temperature Setpoint offset", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 2, "Room Temperature Cooling Setpoint", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41108, 2, "Distributed Room Temperature", RegisterValueFormat.FLOAT32, null));

            // Language and country codes take one raw 16-bit register each, and the zone name
            // spans ten registers from 41202 to 41211.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41200, 1, "Language code", RegisterValueFormat.RawBytes16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41201, 1, "Country code", RegisterValueFormat.RawBytes16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41202, 10, "Zone name", RegisterValueFormat.RawBytes16, null));
            // The setpoint limits are two-register floats at 41300–41303, so the single-register
            // switches start at 41304.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41300, 2, "Lower Limit Room Temperature Setpoint", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41302, 2, "Upper Limit Room Temperature Setpoint", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41304, 1, "Window function", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41305, 1, "Local lock operation", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41306, 1, "Heat/Cool Switch", RegisterValueFormat.UnsignedInt, null));

            // Zone options take five consecutive single registers, 42000 to 42004.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Remote device type", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Heat/Cool zone", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Setpoint Type", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "Use Setpoint From Zone Devices", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Don't Use Room Temp From HR92", RegisterValueFormat.UnsignedInt, null));
        }
    }
}
