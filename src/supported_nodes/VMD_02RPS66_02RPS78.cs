/*
 * Fills the inherited modbusRegisters list with the same 42 register definitions, in the same
 * order, as VMD_02RPS54. It keeps its own copy instead of deriving from that class, so a change to
 * either list does not reach the other. Measurements start at 41000, the speed request and
 * overrides at 41500, and ReadWrite settings at 42000, with the last entry ending at 42016.
 */
namespace PelbeLix.supported_nodes
{
    class VMD_02RPS66_02RPS78 : DeviceGeneral
    {
        /// <summary>
        /// Only adds entries; each start address equals the previous start plus that entry's width.
        /// For example, the Float at 41019 with width 2 leaves 41021 as the next start.
        /// </summary>
        public VMD_02RPS66_02RPS78()
        {


            // The first five entries are one register wide, taking 41000 to 41004 in turn. They
            // mix Unsigned and Signed, and the remaining override time is Signed.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Actual Ventilation speed", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Actual Fan speed Exhaust", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Actual Fan speed Inlet", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Error code", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Remaining Time Temporary override", RegisterValueFormat.Signed));
            // Each temperature is a Float spanning two registers: 41005–41006, 41007–41008,
            // 41009–41010 and 41011–41012. This is why the next start, Preheater, is 41013.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Indoor Temperature", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 2, "Outdoor Temperature", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 2, "Exhaust Temperature", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 2, "Supply Temperature", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 1, "Preheater", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "Filter Dirty", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "Defrost", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Bypass position", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 1, "Indoor Humidity", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41018, 1, "Outdoor Humidity", RegisterValueFormat.Unsigned));
            // The inlet and exhaust flows are also two-register Floats, taking 41019–41020 and
            // 41021–41022 before Air Quality at 41023.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 2, "Inlet flow", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 2, "Exhaust flow", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 1, "Air Quality", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41024, 1, "Air Quality Basis", RegisterValueFormat.Unsigned));
            // CO2 level is Signed while the neighbouring air quality values are Unsigned, so they
            // are decoded with different formats despite their equal width.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41025, 1, "CO2 level", RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41026, 1, "Post Heater", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41027, 1, "Ventilation Caps", RegisterValueFormat.Signed));
            // There are no entries between 41027 and 41040. The three filter values use 41040 to
            // 41042.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41040, 1, "Air Filter Time Remaining", RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41041, 1, "Air Filter Time Duration", RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41042, 1, "Air Filter Percentage", RegisterValueFormat.Unsigned));
            // This is the only ReadWrite entry in the 41500 block. The override times that follow
            // are Write only.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41500, 1, "Requested system Ventilation speed", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41501, 1, "Override Time speed 1", RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41502, 1, "Override Time speed 2", RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41503, 1, "Override Time speed 3", RegisterValueFormat.Signed));
            // This Write only reset sits at 42000, just before the ReadWrite speed settings that
            // fill 42001 to 42008.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 42000, 1, "Reset Air Filter Timer", RegisterValueFormat.Unsigned));
            // Each speed level has a supply entry on an odd address and an exhaust entry on the
            // next even one. For example, Low speed uses 42003 and 42004.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Standby speed supply", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Standby speed exhaust", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "Low speed supply", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Low speed exhaust", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42005, 1, "Medium speed supply", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42006, 1, "Medium speed exhaust", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42007, 1, "High speed supply", RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42008, 1, "High speed exhaust", RegisterValueFormat.Unsigned));
            // These setpoints and the offset are ReadWrite two-register Floats. Their starts at
            // 42009, 42011, 42013 and 42015 step by two.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42009, 2, "Frost protection pre-heater setpoint", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42011, 2, "Pre-heater setpoint", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42013, 2, "Free ventilation heating setpoint", RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42015, 2, "Free ventilation cooling offset", RegisterValueFormat.Float));

        }

    }
}
