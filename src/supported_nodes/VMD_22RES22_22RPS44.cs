/*
 * Describes a ventilation node type as a Modbus register table, appended in the constructor to the
 * list inherited from DeviceGeneral. Read-only status values sit at 41000–41033 and 41100–41113,
 * and settings that can be read back and changed sit at 41120–41133 and 41150–41151. A schedule
 * block sits at 49000–49017, and demand-control settings sit at 42000–42009. Many names appear
 * more than once, for example Ventilation Mode at 41100, 41120 and 49015, so the address rather
 * than the name singles out an entry. Every entry passes null as its last argument.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class VMD_22RES22_22RPS44:DeviceGeneral
    {
        /// <summary>
        /// Except in the 49000 block, entries follow ascending address order, and each address step
        /// equals the width of the entry before it; Outlet Temperature at 41000 spans two
        /// registers, so Inlet Temperature starts at 41002.
        /// </summary>
        public VMD_22RES22_22RPS44()
        {
            //read
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Outlet Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Inlet Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 2, "Exhaust Temperature", RegisterValueFormat.I16_1DGT, null));
            // Humidity, CO2 and VOC levels take one U16 register each, unlike the two-register
            // I16_1DGT temperatures around them.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Exhaust Humidity Level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Exhaust CO2 Level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Exhaust VOC Level", RegisterValueFormat.U16, null));
            // Supply Temperature goes back to two registers, so the next entry starts at 41011
            // rather than 41010.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 2, "Supply Temperature", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "Supply Humidity Level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "Supply CO2 Level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 1, "Supply VOC Level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "No Improvement Outdoor", RegisterValueFormat.U16, null));
            // Here the speed capabilities are read as plain U16, while the Ventilation Speed
            // entries at 41113 and 41133 use U8_U8.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "Ventilation Speed Cap.", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Fault code", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 1, "Filter Dirty", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41018, 1, "Defrost", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Actual Ventilation speed", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Actual Fan speed Exhaust", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Actual Fan speed Inlet", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Remaining Time Temporary override", RegisterValueFormat.U16, null));
            // Flow levels take two registers each, covering 41023–41024 and 41025–41026.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 2, "Inlet Flow level", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41025, 2, "Outlet Flow level", RegisterValueFormat.I16_1DGT, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41027, 1, "Air Filter Time Remaining", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41028, 1, "Air Filter Time Duration", RegisterValueFormat.U16, null));
            // Filter time is exposed three ways: remaining time and duration as U16, and a
            // separate percent value as HEX16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41029, 1, "Air Filter Time Percent", RegisterValueFormat.HEX16, null));
            // Operation hours are U32 values over two registers each, at 41030–41031 and
            // 41032–41033, which ends the first read block; the next block starts at 41100.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41030, 2, "Operation Hours Power On", RegisterValueFormat.U32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41032, 2, "Operation Hours Fan", RegisterValueFormat.U32, null));
            // The read block from 41100 to 41113 reports the current mode, schedule and speed.
            // Each of its addresses has a read-write counterpart exactly 20 higher with the same
            // name and format, for example Ventilation Mode at 41100 and 41120.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100, 1, "Ventilation Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41101, 1, "Ventilation Sub Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41102, 1, "Ventilation Sub Mode Cont. Exh.", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41103, 1, "Temp. Ventilation Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41104, 1, "Temp. Ventilation Sub Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41105, 1, "Temp. Vent. Sub Mode Cont. Exh.", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41106, 1, "Ventilation Schedule State", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41107, 1, "Ventilation Schedule Local Lock", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41108, 1, "Ventilation Switch Point info", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41109, 1, "Ventilation Schedule Relative Time", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41110, 1, "Ventilation Schedule Week Day", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41111, 1, "Ventilation Schedule hours", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41112, 1, "Ventilation Schedule mins", RegisterValueFormat.HEX16, null));
            // Ventilation Speed is the only U8_U8 entry in this class, and its read-write
            // counterpart at 41133 uses the same format.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41113, 1, "Ventilation Speed", RegisterValueFormat.U8_U8, null));

            //read write
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41120, 1, "Ventilation Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41121, 1, "Ventilation Sub Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41122, 1, "Ventilation Sub Mode Cont. Exh.", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41123, 1, "Temp. Ventilation Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41124, 1, "Temp. Ventilation Sub Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41125, 1, "Temp. Vent. Sub Mode Cont. Exh.", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41126, 1, "Ventilation Schedule State", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41127, 1, "Ventilation Schedule Local Lock", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41128, 1, "Ventilation Switch Point info", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41129, 1, "Ventilation Schedule Relative Time", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41130, 1, "Ventilation Schedule Week Day", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41131, 1, "Ventilation Schedule hours", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41132, 1, "Ventilation Schedule mins", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41133, 1, "Ventilation Speed", RegisterValueFormat.U8_U8, null));

            //write
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41150, 1, "Set Person Present", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41151, 1, "Reset Air Filter Timer", RegisterValueFormat.HEX16, null));

            //for ModBus 'slave' application only - register range: 49000-49999
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49002, 1, "Status", RegisterValueFormat.HEX16, null));
            // Number Of Switch Points is read-only, while Index switch point at 49011 is
            // read-write, as are the day, hour, minutes and mode entries at 49012–49017.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49010, 1, "Number Of Switch Points", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49011, 1, "Index switch point", RegisterValueFormat.U16, null));
            // Operation is read-write, while Operation Status at 49001 and Status at 49002 are
            // read-only.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49000, 1, "Operation", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49001, 1, "Operation Status", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49012, 1, "Day Of Week", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49013, 1, "Hour", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49014, 1, "Minutes", RegisterValueFormat.HEX16, null));
            // These three mode entries reuse the names of 41100–41102 and 41120–41122 at new
            // addresses, and all use HEX16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49015, 1, "Ventilation Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49016, 1, "Ventilation Sub Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49017, 1, "Ventilation Sub Mode Continuous Exhaust", RegisterValueFormat.HEX16, null));

            //for ModBus 'slave' application only - register range: 42000-42099 - new supported node types - Demand controlled ventilation with RH/CO2
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "RH Level Control Set Point", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Min. Ventilation Level RH control", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Max. Ventilation Level RH control", RegisterValueFormat.HEX16, null));
            // CO2 Level Control Set Point is the only U16 entry in this block; the other nine use
            // HEX16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "CO2 Level Control Set Point", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Min. Ventilation Level CO2 control", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42005, 1, "Max. Ventilation Level CO2 control", RegisterValueFormat.HEX16, null));
            // The last four entries, 42006–42009, hold the priority override settings, each one
            // HEX16 register wide.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42006, 1, "Priority Override Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42007, 1, "Vent. Level Priority Override Mode", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42008, 1, "Priority Override Delay Time", RegisterValueFormat.HEX16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42009, 1, "Priority Override Run Time", RegisterValueFormat.HEX16, null));
        }
    }
}
