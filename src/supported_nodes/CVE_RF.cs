/*
 * Describes one supported node type as a table of Modbus register definitions, built entirely in
 * the constructor by appending entries to the register list inherited from DeviceGeneral. Each
 * entry fixes an access right, a start address, a width in registers, a display name and a value
 * format, and every entry passes null as its last argument. The table holds status reads at
 * 41000–41010, commands at 41050–41054 and two read-write settings at 42000–42001.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class CVE_RF : DeviceGeneral
    {
        /// <summary>
        /// Entries are appended in source order; each one here is one register wide, so the read
        /// block fills 41000 through 41010 with no gap and no overlap.
        /// </summary>
        public CVE_RF()
        {
            //read
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Ventilation RPM", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilator type", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Fault code", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Fanspeed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Air quality", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Air quality base", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Co2 level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Humidity level", RegisterValueFormat.HEX16, null));
            // Capable bits is the only entry in this class that uses U8_U8 rather than U16 or
            // HEX16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Capable bits", RegisterValueFormat.U8_U8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "Actual speed mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Remaining override time", RegisterValueFormat.U16, null));

            //write
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41050, 1, "Ventilation Demand", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41051, 1, "Ventilation Demand Range", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41052, 1, "Set Ventilation speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41053, 1, "Timer high speed", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41054, 1, "Person present", RegisterValueFormat.HEX16, null));

            //for ModBus 'slave' application only - register range: 42000-42099 - new supported node types - Demand controlled ventilation with RH/CO2
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Building type", RegisterValueFormat.HEX16, null));
            // Other node classes give 42000 and 42001 different names, so an address has meaning
            // only together with the node class that defines it.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Number of people", RegisterValueFormat.HEX16, null));
        }
    }

}
