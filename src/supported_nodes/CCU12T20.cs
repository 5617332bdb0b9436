/*
 * Builds the Modbus register map for one device type by filling the inherited modbusRegisters list
 * from the constructor, so the whole map is in place once an instance exists. Each entry pairs an
 * access right with a start address, the number of consecutive addresses it occupies and a label,
 * plus a value format for most multi-address values. Entries are added in ascending address order:
 * two zone numbers at 40050–40051, a read-only block from 41000 that the code labels thermostat to
 * CCU, and read-write groups from 41100 up to 41600 labeled CCU to thermostat.
 */
namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Declares no fields of its own; everything it contributes goes into modbusRegisters from
    /// DeviceGeneral, in the order the Add calls are written.
    /// </summary>
    class CCU12T20 : DeviceGeneral
    {
        /// <summary>
        /// Every entry is appended here and nothing is added later in this class, so the map is
        /// complete when construction finishes.
        /// </summary>
        public CCU12T20()
        {
            // The two zone numbers are the only entries below 41000. Each takes one address, so
            // they sit side by side at 40050 and 40051, and both are writable.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40050, 1, "Ventilation Zone number"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Heating Zone number"));
            // thermostat to CCU
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Heating Setpoint from Thermostat", RegisterValueFormat.Float));
            // A count of 2 with Float means each value spans two addresses, so start addresses
            // step by two: 41000 + 2 = 41002, then 41004 and 41006.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Cooling Setpoint from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 2, "Displayed Room Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 2, "Override setpoint from Thermostat", RegisterValueFormat.Float));
            // The float at 41006 ends at 41007, so 41008 is the next free address and starts a run
            // of single-address status values.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Override status"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "Cooling mode active from Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Heating mode active from Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "System Switch from Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "System mode from Thermostat"));
            // The float run resumes at 41013 because 41008–41012 take one address each. It then
            // steps by two through 41025, which ends at 41026, so the next single-address value
            // starts at 41027.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 2, "Outdoor Temperature from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 2, "Heat setpoint lower limit from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Heat setpoint upper limit from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 2, "Cool setpoint lower limit from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 2, "Cool setpoint upper limit from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 2, "Dead band heat/cool from Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41025, 2, "Room temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41027, 1, "Heat demand from Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41028, 1, "Cool demand from Thermostat"));
            // 41029–41035 are seven single-address values with no format argument, following the
            // two demand values at 41027 and 41028.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41029, 1, "Thermostat connected to OpenTherm boiler"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41030, 1, "OpenTherm Boiler fault"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41031, 1, "OpenTherm Slave bits"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41032, 1, "OpenTherm OEM fault code"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41033, 1, "OpenTherm Application fault bits"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41034, 1, "Auto allowed from therm"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41035, 1, "Cooling allowed from therm"));
            // Installed Devices is the only HEX8 entry and still takes two addresses, 41036 and
            // 41037, so the next value starts at 41038.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41036, 2, "Installed Devices", RegisterValueFormat.HEX8));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41038, 1, "Wired connected device from thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41039, 1, "RF connected device from thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41040, 1, "Heat/Cool switchover source from thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41041, 1, "System Off allowed from thermostat"));
            // 41042 ends the read-only block, and no entry covers 41043 to 41099.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41042, 1, "Cool mode Limited from thermostat"));
            // CCU to thermostat
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 2, "Heating Setpoint for Thermostat", RegisterValueFormat.Float));
            // Every entry from here to the end is ReadWrite. The first three floats cover
            // 41100–41105, and single-address values follow from 41106.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 2, "Cooling Setpoint for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 2, "Dead Band heat/cool for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 1, "System mode/switch for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41107, 1, "Dual setpoint for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41108, 1, "LCD icons heating or off mode"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41109, 1, "LCD icons cooling"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41110, 1, "Schedule allowed"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41111, 1, "Switch to auto allowed for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41112, 1, "Switch to heat allowed for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41113, 1, "Switch to cool allowed for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41114, 1, "Switch of Off allowed for Thermostat"));
            // The float at 41115 breaks into the single-address run and takes 41115–41116, so the
            // next entry starts at 41117.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41115, 2, "Schedule heating setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41117, 1, "Wired Connected device for thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41118, 1, "RF Connected device for thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41119, 1, "Heat/Cool switchover source for thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41120, 1, "System Off allowed for thermostat"));
            // 41121 closes this run. The groups that follow start at 41200, 41300, 41400, 41500
            // and 41600, and no entries fill the addresses between them.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41121, 1, "Cool mode limited days for thermostat"));
            // Four floats two addresses apart, covering 41200 to 41207.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41200, 2, "Heat setpoint lower limit for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41202, 2, "Heat setpoint upper limit for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41204, 2, "Cool setpoint lower limit for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41206, 2, "Cool setpoint upper limit for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41300, 2, "Outdoor temperature for Thermostat", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41400, 1, "Heat demand for Thermostat"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41401, 1, "Cool demand for Thermostat"));
            // Entries labeled Future function are added like any other, so they are part of the
            // map just as the rest are.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41500, 1, "Current FAN speed (Future function)"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41501, 1, "Fan in auto mode (Future function)"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41502, 1, "Fan support auto mode"));
            // 41600 is the last and highest address in this map.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41600, 1, "DALBETIA binding function"));
        }
    }
}
