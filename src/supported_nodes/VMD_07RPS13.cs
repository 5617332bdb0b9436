/*
 * Describes one Modbus device to DeviceGeneral by filling the inherited modbusRegisters list,
 * entirely inside the constructor. Each entry gives an access right, a starting address, a count,
 * a display name and a value format, and the last argument is null for every entry. The entries
 * form a Read block that starts at 41000 and a ReadWrite block that starts at 41120, with unused
 * address gaps between sub-ranges. The class declares no fields or methods of its own, so this
 * list is the only thing that sets it apart from DeviceGeneral.
 */
using System;

namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly. Everything it uses
    /// beyond its constructor comes from DeviceGeneral.
    /// </summary>
    class VMD_07RPS13 : DeviceGeneral
    {
        /// <summary>
        /// The explicit base() call runs DeviceGeneral's parameterless constructor before this
        /// body. modbusRegisters must therefore already be non-null at that point, or the first Add
        /// throws NullReferenceException. Entries are appended in ascending address order, so the
        /// list keeps the order shown here.
        /// </summary>
        public VMD_07RPS13() : base()
        {
            // The count argument is 2 for every I16_1DGT entry and 1 for UINT16 and SINT16
            // entries. Within a run, the next address is this address plus that count: 41000 with
            // 2 is followed by 41002, and 41002 with 1 is followed by 41003. Keep that arithmetic
            // when inserting an entry, or two definitions will claim the same address.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Outlet Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Outlet Humidity", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 2, "Inlet Temperature", RegisterValueFormat.I16_1DGT, null));
            // Main room exhaust group, running 41005 (count 2), 41007 and 41008. The second room
            // group below repeats this layout four addresses higher.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Main Room Exhaust Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Main Room Exhaust Humidity Level", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Main Room Exhaust CO2 Level", RegisterValueFormat.UINT16, null));
            // Mirrors the main room exhaust group at an offset of +4: 41005→41009, 41007→41011 and
            // 41008→41012. An entry added to one group needs a matching shift in the other.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 2, "Second Room Exhaust Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "Second Room Exhaust Humidity Level", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "Second Room Exhaust CO2 Level", RegisterValueFormat.UINT16, null));
            // From here through 41023, every entry is a single-count UINT16, so the addresses step
            // by one.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 1, "Ventilation Speed Cap.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "Postheater Available", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "Bypass Position", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Fault Status", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 1, "Filter Dirty", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41018, 1, "Defrost", RegisterValueFormat.UINT16, null));
            // Fan speeds are ordered main room before second room, and exhaust before inlet within
            // each room: 41019, 41020, 41021, 41022.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Main Room Fan speed Exhaust", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Main Room Fan speed Inlet", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Second Room Fan speed Exhaust", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Second Room Fan speed Inlet", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 1, "Postheater Demand", RegisterValueFormat.UINT16, null));
            // Both flow levels take a count of 2. 41024 spans through 41025 and 41026 spans
            // through 41027, which is why the air filter trio starts at 41028.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41024, 2, "Inlet Flow level", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41026, 2, "Outlet Flow level", RegisterValueFormat.I16_1DGT, null));
            // Three consecutive single-count air filter values, at 41028, 41029 and 41030.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41028, 1, "Air Filter Time Remaining", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41029, 1, "Air Filter Time Duration", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41030, 1, "Air Filter Time Percent", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41031, 1, "Person Present", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41032, 1, "Error Code", RegisterValueFormat.UINT16, null));
            // Three 2-count entries follow one another: 41033, 41035 and 41037. The last spans
            // through 41038, so Condensation Detected sits at 41039.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41033, 2, "Water Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41035, 2, "Differential Pressure Supply", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41037, 2, "Differential Pressure Exhaust", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41039, 1, "Condensation Detected", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41040, 1, "Recirculation Valve Setpont", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41041, 1, "Second Room Supply valve Setpoint", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41042, 1, "Second Room Exhaust valve Setpoint", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41043, 1, "Water Valve Setpoint", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41044, 1, "Active Heating Active", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41045, 1, "Active Cooling Active", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41046, 1, "External Heat Demand", RegisterValueFormat.UINT16, null));
            // Last entry of the first contiguous run. No definition covers 41048 through 41099,
            // and the next run begins at 41100.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41047, 1, "Latest Error Code", RegisterValueFormat.UINT16, null));
            // Twelve single-count mode entries, 41100 through 41111. The six second room entries
            // repeat the six main room names at an offset of +6, for example 41100→41106 and
            // 41103→41109.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100, 1, "Main Room Ventilation Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41101, 1, "Main Room Ventilation Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41102, 1, "Main Room Vent. Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41103, 1, "Main Room Temp. Vent. Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41104, 1, "Main Room Temp. Vent. Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41105, 1, "Main Room Temp. Vent. Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41106, 1, "Second Room Ventilation Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41107, 1, "Second Room Ventilation Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41108, 1, "Second Room Vent. Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41109, 1, "Second Room Temp. Ventilation Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41110, 1, "Second Room Temp. Ventilation Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41111, 1, "Second Room Temp. Vent. Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41112, 1, "Ventilation Schedule State", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41113, 1, "Ventilation Schedule Local Lock", RegisterValueFormat.UINT16, null));
            // Shares its name with the ReadWrite entry at 41152, so a name does not identify a
            // single definition; the address does. It takes a count of 2, which spans through
            // 41115.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41114, 2, "Room Temperature Setpoint", RegisterValueFormat.I16_1DGT, null));
            // First ReadWrite entry. The seven entries at 41120 through 41126 share their names,
            // minus the room prefix, with the Read-only mode entries above; for example, 41120
            // pairs with 41100 and 41106 by name.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41120, 1, "Ventilation Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41121, 1, "Ventilation Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41122, 1, "Ventilation Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41123, 1, "Temp. Ventilation Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41124, 1, "Temp. Ventilation Sub Mode", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41125, 1, "Temp. Vent. Sub Mode Cont. Exh.", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41126, 1, "Room instance", RegisterValueFormat.UINT16, null));
            // Starts a new run after 41126, leaving 41127 through 41149 undefined.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41150, 1, "Set Person Present", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41151, 1, "Reset Air Filter Timer", RegisterValueFormat.UINT16, null));
            // Same name as the Read entry at 41114, but a distinct ReadWrite definition at a
            // different address. This is the second entry in the list with this name.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41152, 2, "Room Temperature Setpoint", RegisterValueFormat.I16_1DGT, null));
            // Start of the 42000 run. 41152 with a count of 2 spans through 41153, and nothing is
            // defined between 41154 and 41999.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Basic Ventilation Enable", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Basic Ventilation Level", RegisterValueFormat.UINT16, null));
            // A 2-count entry, so the first override level starts at 42004 rather than 42003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 2, "Room Temperature Offset Cooling", RegisterValueFormat.I16_1DGT, null));
            // Five consecutive override levels, where level n sits at 42003 + n. For example,
            // level 3 is at 42006 and level 5 is at 42008, followed directly by the duration at
            // 42009.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Temporary Override Level 1", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42005, 1, "Temporary Override Level 2", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42006, 1, "Temporary Override Level 3", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42007, 1, "Temporary Override Level 4", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42008, 1, "Temporary Override Level 5", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42009, 1, "Temporary Override Duration", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42010, 1, "Product Variant", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42011, 1, "CO2 Control Setpoint", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42012, 1, "Passive Cooling Enable", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42013, 1, "Snooze Duration", RegisterValueFormat.UINT16, null));
            // Minimum and maximum setpoints each take a count of 2. 42014 spans through 42015 and
            // 42016 spans through 42017, which puts Timezone Offset at 42018.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42014, 2, "Room Temperature Minimum Setpoint", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42016, 2, "Room Temperature Maximum Setpoinit", RegisterValueFormat.I16_1DGT, null));
            // The only SINT16 entry in the list. It still takes a count of 1, like the UINT16
            // entries around it.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42018, 1, "Timezone Offset", RegisterValueFormat.SINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42019, 1, "Daylight Saving Enable", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42020, 1, "External Demand Enable", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42021, 1, "System Ventilation Configuration", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42022, 1, "Active Cooling Device Available", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42023, 1, "Active Cooling Max Scale Demand", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42024, 1, "Active Heating Max Scale Demand", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42025, 1, "Humidity Override Ventilation Increase", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42026, 1, "Auto Max Ventilation Demand", RegisterValueFormat.UINT16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42027, 1, "Enable Flow Control", RegisterValueFormat.UINT16, null));
            // Three 2-count flow control entries follow one another at 42028, 42030 and 42032. The
            // last spans through 42033.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42028, 2, "Flow Control Abs Max Flow", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42030, 2, "Flow Control Min Limit Flow Range", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42032, 2, "Flow Control Max Limit Flow Range", RegisterValueFormat.I16_1DGT, null));
            // Final definition, at 42034 with a count of 1, so the highest address covered by this
            // list is 42034.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42034, 1, "Allow Active Cooling", RegisterValueFormat.UINT16, null));
        }
    }
}
