/*
 * Fills the inherited modbusRegisters list with one device type's register map, in ascending
 * address order across three blocks. Read-only status values and measurements sit at 41000–41023.
 * Write-only timers and one read-write speed request sit at 41500–41504. Settings sit at
 * 42000–42019, where all but one are read-write. Single-address values and two-address floats are
 * mixed, so each start address is the previous one plus its count.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMD_17RPS01 : DeviceGeneral
    {
        public VMD_17RPS01()
        {
            // The first three status entries are given UINT16 explicitly, while the entry at 41003
            // passes no format.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Actual Ventilation speed=<V7", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation status=<V7 / Fault active", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Error Code (future VMD versions!)", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Actual Ventilation speed=>V8"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Remaining Time Temporary override", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Actual Fan speed Exhaust"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Actual Fan speed Inlet"));
            // Floats start at 41007, after the single-address fan speeds at 41005 and 41006. They
            // step by two up to 41017–41018, so Preheater begins at 41019.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 2, "Actual exhaust flow", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 2, "Actual inlet flow", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 2, "Indoor Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 2, "Outdoor Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 2, "Exhaust Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Supply Temperature", RegisterValueFormat.Float));
            // 41019–41023 are five single-address values with no format argument, and 41023 ends
            // the read-only block.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Preheater"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Filter Dirty"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Defrost"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Bypass position"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 1, "Fireplace/Hood mode status"));
            // 41500 is the only ReadWrite entry in this block. The four after it are Write only,
            // and all five are UINT16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41500, 1, "Requested/Actual system Ventilation speed", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41501, 1, "Override Time speed 1", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41502, 1, "Override Time speed 2", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41503, 1, "Override Time speed 3", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41504, 1, "Fireplace/Hood mode timer", RegisterValueFormat.UINT16));
            // The settings block begins at 42000, and every entry in it is ReadWrite except Reset
            // Air Filter Timer.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Q High supply", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 42001, 1, "Reset Air Filter Timer", RegisterValueFormat.UINT16));
            // No entry covers 42002: Reset Air Filter Timer at 42001 takes one address, and the
            // speed ratios start at 42003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "Speed ratio 1 Supply"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Speed ratio 1 Exhaust"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42005, 1, "Speed ratio 2 Supply"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42006, 1, "Speed ratio 2 Exhaust"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42007, 1, "Q High exhaust", RegisterValueFormat.UINT16));
            // Three floats occupy 42008–42013, so Filter replace time starts at 42014.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42008, 2, "Bypass temp open", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42010, 2, "Temp frost protect", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42012, 2, "Temperature defrost", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42014, 1, "Filter replace time", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42015, 1, "Q Max", RegisterValueFormat.UINT16));
            // The virtual speed ratios at 42016–42019 close the map with one address each.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42016, 1, "Virtual speed A ratio Supply"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42017, 1, "Virtual speed A ratio Exhaust"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42018, 1, "Virtual speed B ratio Supply"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42019, 1, "Virtual speed B ratio Exhaust"));
        }
    }
}
