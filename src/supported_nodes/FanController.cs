/*
 * Builds the register map of one fan-controller device type. The constructor appends register
 * definitions to the inherited modbusRegisters list. Each definition gives access rights, a
 * starting address, the number of addresses it spans, a name, a value format and null. Addresses
 * are grouped by thousands (40xxx, 41xxx, 42xxx, 43xxx, 44xxx). A further 45xxx block is appended
 * only when the user domain name check at the end of the constructor passes, so the same build can
 * produce two different maps.
 */
using System;
using System.Linq;

namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Adds no fields or methods of its own; its only contribution is the set of entries appended
    /// in the constructor.
    /// </summary>
    class FanController: DeviceGeneral
    {
        /// <summary>
        /// Entries are appended in ascending address order, and their address ranges never overlap:
        /// a width-2 entry at address A also takes A+1. A new definition therefore has to fit into
        /// a gap between existing ranges.
        /// </summary>
        public FanController()
        {
            // This is the only ReadWrite entry of the 40xxx range. The name string keeps its
            // leading space exactly as written.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40050, 1, " Ventilation Zone no", RegisterValueFormat.ubyte,null));

            // Bind command is write-only. The matching value sits separately as the read-only Bind
            // status at the next address, 40071.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 40070, 1, "Bind command", RegisterValueFormat.ubyte,null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40071, 1, "Bind status", RegisterValueFormat.ubyte, null));


            // The 41xxx block is read-only except for 41006, 41013 and 41018, which are ReadWrite.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, " Ventilation Request", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation inlet/supply request", RegisterValueFormat.ubyte, null));
            // Width-2 entries advance the next address by two. The flow at 41002 spans
            // 41002–41003, so exhaust flow starts at 41004. Likewise, ambient temperature at
            // 41007–41008 pushes humidity to 41009.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Requested inlet/supply flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 2, "Requested exhaust flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41006, 1, "Last Requested Speed mode", RegisterValueFormat.UINT8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 2, "Ambient temperature", RegisterValueFormat.f88, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "Ambient Humidity", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "CO2 level", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "VOC sensor", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "Air Quality", RegisterValueFormat.ubyte, null));
            // This entry is ReadWrite, unlike the read-only readings from 41009 to 41012 before
            // it.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41013, 1, "Remaining time temporary override", RegisterValueFormat.ubyte, null));
            // Listing 41014 as Reserved keeps 41009 through 41018 covered without a gap.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "Reserved", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "User Request clear filter dirty", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 2, "Outside Temperature", RegisterValueFormat.f88, null));

            // Sits directly after the two addresses 41016–41017 taken by outside temperature.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41018, 1, "Requested speed after override", RegisterValueFormat.ubyte, null));


            // Every entry from 42000 to 42124 is ReadWrite. The block jumps from 42002 to 42100,
            // so 42003–42099 have no definition in this map.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Actual Status", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Actual fan speed", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Actual inlet speed", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42100, 1, "Actual Speed mode", RegisterValueFormat.ubyte, null));
            // The four temperatures are width-2 f88 entries at 42101, 42103, 42105 and 42107. The
            // last one ends at 42108, so indoor humidity starts at 42109.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42101, 2, "Ambient Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42103, 2, "Outdoor Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42105, 2, "Supply Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42107, 2, "Exhaust Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42109, 1, "Indoor Humidity", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42110, 1, "Outdoor Humidity", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42111, 1, "Actual CO2 level", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42112, 1, "Actual VOC sensor", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42113, 1, "Actual Air Quality", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42114, 1, "Actual Remaining time", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42115, 1, "Actual Supported Fan modes", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42116, 1, "Actual Pre Heater", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42117, 1, "Actual Post Heater", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42118, 1, "Actual Bypass position", RegisterValueFormat.ubyte, null));
            // The two flows occupy 42119–42120 and 42121–42122, and the filter lifetime at 42123
            // follows them.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42119, 2, "Actual Exhaust flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42121, 2, "Actual inlet/supply flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42123, 1, "Remaining life time air filter", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42124, 1, "Air Quality Based", RegisterValueFormat.ubyte, null));

            // Five consecutive single-address ReadWrite ubyte settings, 43000 to 43004.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43000, 1, "Number of people", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43001, 1, "Number of floors", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43002, 1, "Low Ventilation Speed", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43003, 1, "Mid Ventilation Speed", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43004, 1, "High Ventilation Speed", RegisterValueFormat.ubyte, null));

            // Four consecutive single-address ReadWrite ubyte settings, 44000 to 44003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44000, 1, "Temporary mode", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44001, 1, "Time to fallback to Auto mode", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44002, 1, "Time to fallback from night mode", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44003, 1, "Life time air filter", RegisterValueFormat.ubyte, null));


            // Environment.UserDomainName returns the network domain name associated with the
            // current user. The == comparison is ordinal and case-sensitive, so the 45xxx entries
            // are appended only when that name is exactly HCCP. On any other domain the map ends
            // at 44003.
            if (Environment.UserDomainName == "HCCP")
            {
                // Nine width-2 entries step by two from 45000 to 45016, so C0 ends at 45017. They
                // are the only SINT8 entries in this file.
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45000, 2, "Constant A2", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45002, 2, "Constant A1", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45004, 2, "Constant A0", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45006, 2, "Constant B2", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45008, 2, "Constant B1", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45010, 2, "Constant B0", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45012, 2, "Constant C2", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45014, 2, "Constant C1", RegisterValueFormat.SINT8, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45016, 2, "Constant C0", RegisterValueFormat.SINT8, null));

                // Eight single-address ubyte entries follow at 45018–45025, starting directly
                // after the second address of the last constant.
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45018, 1, "Relative minimum speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45019, 1, "Min relative min speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45020, 1, "Abs minimum speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45021, 1, "Relative maximum speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45022, 1, "Max relative max speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45023, 1, "Abs maximum speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45024, 1, "Max time high speed", RegisterValueFormat.ubyte, null));
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45025, 1, "Max time other speeds", RegisterValueFormat.ubyte, null));
            }
        }
    }
}
