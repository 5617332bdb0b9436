/*
 * Builds the register map of a fan sensor device by appending entries to the inherited
 * modbusRegisters list. The entries are grouped by hundreds within 41xxx: requests at 410xx,
 * temperatures at 411xx, humidity at 412xx, CO2 at 413xx, and on up to digital inputs at 41800.
 * Only 41020 and 41022 are ReadWrite; every other entry is Read.
 */
namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Contributes no members beyond the entries appended in its constructor.
    /// </summary>
    class FanSensor : DeviceGeneral
    {
        /// <summary>
        /// Several names also appear in FanController but at other addresses here; for example, the
        /// requested inlet/supply flow is at 41010 rather than 41002. A name alone therefore does
        /// not identify an address across device types.
        /// </summary>
        public FanSensor()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Ventilation Request", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation inlet/supply request", RegisterValueFormat.ubyte, null));
            // The two flows are width 2 and occupy 41010–41011 and 41012–41013. Addresses
            // 41002–41009 are left undefined.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 2, "Requested inlet/supply flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 2, "Requested exhaust flow", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41020, 1, "Last Requested Speed mode", RegisterValueFormat.UINT8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Requested Temporary Time", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41022, 1, "Req. Speed Temporary", RegisterValueFormat.ubyte, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100, 2, "Ambient Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41102, 2, "Room Temperature setpoint", RegisterValueFormat.f88, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41200, 1, "Ambient Humidity", RegisterValueFormat.ubyte, null));
            // Dew point spans 41201–41202, which places the humidity setpoint at 41203.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41201, 2, "Dew point", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41203, 1, "Ambient Humidity setpoint", RegisterValueFormat.ubyte, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41300, 1, "CO2 level", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41301, 1, "CO2 setpoint", RegisterValueFormat.ubyte, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41400, 1, "VOC sensor", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41500, 1, "Person Present", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41600, 2, "Outside Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41700, 1, "Air Quality", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41701, 1, "Air Quality Setpoint", RegisterValueFormat.ubyte, null));
            // Besides 41020, this is the only entry in the file that uses UINT8.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41800, 1, "Digital Inputs", RegisterValueFormat.UINT8, null));
        }
    }
}
