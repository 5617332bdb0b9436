/*
 * Defines the register map of a fireplace controller by appending ModBusRegisterDefine entries to
 * the inherited modbusRegisters collection in its constructor. Status flags, configuration flags
 * and room temperature in the 41000 block are read-only. Control and setting values from 41100 up
 * to 42202 are ReadWrite, and fault flags and operation counters in the 43000 block are read-only
 * UINT16 values. Two loops generate the twenty-entry wave pattern tables. The constructor does no
 * checking of its own, so address gaps, spans and repeated names stay exactly as listed.
 */
namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Derives from FirePlaceTimeSchedule. The base constructor runs first, so any entries it adds
    /// come before the ones appended here.
    /// </summary>
    class DFGT_03MC18:FirePlaceTimeSchedule
    {
        /// <summary>
        /// All entries are added in one pass with no lookups, so their order in the collection is
        /// the order of these calls.
        /// </summary>
        public DFGT_03MC18()
        {
            // The zone number at 40051 is the only ReadWrite entry outside the 41100 to 42202
            // range.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.UINT16));
            // Entries 41000 to 41027 are one-register, read-only flags with no format argument.
            // Several names here, such as Boost, Wave, Light and Flame height, reappear below as
            // ReadWrite entries at other addresses, so a name alone does not identify a register.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Flame status"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Fault"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Boost"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Wave"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Light"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "User block"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Reset allowed"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Flame height"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Boost fan"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "Light level"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Fault code"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "Esys fault code"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "Temp control active"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 1, "Clock program active"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "Temp control avail."));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "Clock program avail."));
            // The Cfg entries from 41016 to 41027 are read-only as well, so configuration flags
            // cannot be written through this map.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Cfg Pilot available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 1, "Cfg Second burner"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41018, 1, "Cfg Wave available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Cfg Open/Closed"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Cfg DFRC clock program"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Cfg Multi-Fireplace"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Cfg Multi-Master"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 1, "Cfg Light available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41024, 1, "Cfg Boost available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41025, 1, "Cfg Wave user available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41026, 1, "Cfg Light user available"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41027, 1, "Cfg Boost user available"));
            // Room temperature is FLOAT32 with a count of 2, covering 41040 and 41041. The gap
            // from 41028 to 41039 holds no entries.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41040, 2, "Room temperature", RegisterValueFormat.FLOAT32));
            // From 41100 the entries switch to ReadWrite. The Flame height at 41101 shares its
            // name with the read-only entry at 41007.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Control Mode"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "Flame height"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "Pilot"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Main burner"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 1, "Second burner"));
            // Room setpoint, like room temperature, is a two-register FLOAT32 covering 41110 and
            // 41111.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41110, 2, "Room setpoint", RegisterValueFormat.FLOAT32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41120, 1, "Enable clock program"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41121, 1, "Light"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41122, 1, "Boost"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41123, 1, "Wave"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41130, 1, "Fault Reset"));
            // External input functions 1 to 4 occupy 42000 to 42003, followed by four outputs at
            // 42010 to 42013.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "External Input Functions 1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "External Input Functions 2"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "External Input Functions 3"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "External Input Functions 4"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42010, 1, "Triac1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42011, 1, "Triac2"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42012, 1, "Relais"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42013, 1, "Esys Output 1"));
            // The burner wave block starts with an interval and a minimum height at 42020 and
            // 42021, and the pattern table continues straight after at 42022.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42020, 1, "Wave Pattern Interval"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42021, 1, "Min Wave Height"));
            // Appends twenty one-register pattern entries. Because i runs from 0 to 19, addresses
            // span 42022 to 42041; a bound of 79 or more would reach 42100, the Light Wave
            // Interval address.
            for (int i = 0; i < 20; i++)
            {
                // For i = 5 this adds address 42027 named Burner Wave pattern (5). The index is
                // concatenated into the name, so names count from 0, not 1.
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42022 + i, 1, "Burner Wave pattern (" + i + ")"));
            }
            // The light wave block mirrors the burner one: interval at 42100, selection at 42101,
            // then its table.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42100, 1, "Light Wave Interval"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42101, 1, "Wave Selection"));
            // Adds twenty entries from 42102 to 42121; for example, j = 19 gives 42121 named Light
            // Wave pattern (19). The next fixed address, 42200, leaves room for j up to 97.
            for (int j = 0; j < 20; j++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42102 + j, 1, "Light Wave pattern (" + j + ")"));
            }
            // The three installer settings at 42200 to 42202 are the last ReadWrite entries;
            // everything from 43000 on is read-only UINT16.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42200, 1, "Wave installer setting"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42201, 1, "Light installer setting"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42202, 1, "Boost installer setting"));
            // Flame current is the single reading at 43000; addresses 43001 to 43009 are unlisted.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43000, 1, "Flame current", RegisterValueFormat.UINT16));
            // Fault flags occupy consecutive addresses 43010 to 43026, one register each.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43010, 1, "ESYS communication fault", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43011, 1, "Internal temp too high fault", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43012, 1, "Internal NTC fault", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43013, 1, "External NTC fault", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43014, 1, "RF comm timeout error DFRC", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43015, 1, "Flame timeout fault", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43016, 1, "ESYS flame not detected", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43017, 1, "Disable contact close error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43018, 1, "ESSY pilot on below 30min error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43019, 1, "ESYS pilot on above 30min error ", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43020, 1, "ESYS not released error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43021, 1, "ESYS on mode error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43022, 1, "ESSY second on mode error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43023, 1, "ESYS wiring or gas valve error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43024, 1, "ESYS internal failure", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43025, 1, "ESYS unknown failure", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43026, 1, "RF comm timeout error Gateway", RegisterValueFormat.UINT16));
            // Counters use two runs of five: starts for pilot, main, second, light and boost fan
            // at 43050 to 43054, then hours in the same order at 43055 to 43059.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43050, 1, "Operation Starts Pilot", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43051, 1, "Operation Starts Main", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43052, 1, "Operation Starts Second", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43053, 1, "Operation Starts Light", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43054, 1, "Operation Starts Boostfan", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43055, 1, "Operation Hours Pilot", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43056, 1, "Operation Hours Main", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43057, 1, "Operation Hours Second", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43058, 1, "Operation Hours Light", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43059, 1, "Operation Hours Boostfan", RegisterValueFormat.UINT16));
        }
    }
}
