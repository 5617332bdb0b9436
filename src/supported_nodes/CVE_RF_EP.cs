/*
 * Describes a supported node type as a Modbus register table, filled in the constructor by
 * appending definitions to the list inherited from DeviceGeneral. It follows the read, write and
 * 42000-range layout of CVE_RF but with a longer read block that adds bypass, defrost, filter,
 * temperature, setpoint, flow and heater values. Because of this, the same address names a
 * different value here than in CVE_RF: 41001 is Bypass here but Ventilator type there. Every entry
 * passes null as its last argument.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class CVE_RF_EP : DeviceGeneral
    {
        /// <summary>
        /// Entries are appended in ascending address order, and each start address is the previous
        /// start plus the previous width; for example, Exhaust temperature at 41011 is two
        /// registers wide, so the next entry starts at 41013.
        /// </summary>
        public CVE_RF_EP()
        {
            //read
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Ventilation RPM", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Bypass", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Ventilator type", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Fault Code", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Defrost", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Filter dirty status", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Fan speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Air quality", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Air quality base", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "CO2 level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Humidity level", RegisterValueFormat.HEX16, null));
            // Temperature-like values use I16_1DGT over two registers, so this entry covers 41011
            // and 41012.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 2, "Exhaust temperature", RegisterValueFormat.I16_1DGT, null));
            // Both reserved slots carry the name Reserved and differ only by address, 41013 and
            // 41015, so the name alone does not identify an entry.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 2, "Reserved", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 2, "Reserved", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Outdoor temperature", RegisterValueFormat.I16_1DGT, null));
            // This is the only U8_U8 entry in this class.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Ventilation Speed Capable bits", RegisterValueFormat.U8_U8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Bypass position", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Actual ventilation speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Inlet fan speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 1, "Remaining override time", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41024, 2, "Heat setpoint", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41026, 2, "Cool setpoint", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41028, 1, "Heat/Cool mode", RegisterValueFormat.HEX16, null));
            // No entry starts at 41029; the entry before this one, Heat/Cool mode at 41028, is one
            // register wide.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41030, 1, "Air filter timer duration", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41031, 1, "Air filter time remaining", RegisterValueFormat.U16, null));
            // Flow values use the same two-register I16_1DGT layout as the temperatures, covering
            // 41032–41033 and 41034–41035.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41032, 2, "Exhaust flow", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41034, 2, "Inlet flow", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41036, 1, "Pre-heater", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41037, 1, "Post-heater", RegisterValueFormat.U16, null));

            //write
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41050, 1, "Ventilation Demand", RegisterValueFormat.HEX16, null));
            // The command block shares its first five addresses and formats with CVE_RF, at
            // 41050–41054. The entries from 41055 on exist only in this class.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41051, 1, "Ventilation Demand Range", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41052, 1, "Set Ventilation speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41053, 1, "Set timer high speed", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41054, 1, "Set Person present", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41055, 1, "Reset air filter timer", RegisterValueFormat.HEX16, null));
            // The heat and cool setpoints read at 41024 and 41026 are written through these
            // separate addresses rather than through the read entries.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41056, 1, "Set Heat setpoint", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41058, 1, "Set Cool setpoint", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41060, 1, "Set Heat/Cool mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41061, 1, "Heat Demand", RegisterValueFormat.HEX16, null));

            //for ModBus 'slave' application only - register range: 42000-42099 - new supported node types - Demand controlled ventilation with RH/CO2
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Building type", RegisterValueFormat.HEX16, null));
            // Building type and Number of people use the same addresses, names and formats as in
            // CVE_RF.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Number of people", RegisterValueFormat.HEX16, null));
        }
    }


}
