namespace PelbeLix.supported_nodes
{
    class VMD_02RPS54 : DeviceGeneral
    {
        public VMD_02RPS54()
        {


            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41000, 1, "Actual Ventilation speed", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41001, 1, "Actual Fan speed Exhaust", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41002, 1, "Actual Fan speed Inlet", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41003, 1, "Error code", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41004, 1, "Remaining Time Temporary override", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41005, 2, "Indoor Temperature", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41007, 2, "Outdoor Temperature", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41009, 2, "Exhaust Temperature", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41011, 2, "Supply Temperature", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41013, 1, "Preheater", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41014, 1, "Filter Dirty", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41015, 1, "Defrost", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41016, 1, "Bypass position", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41017, 1, "Indoor Humidity", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41018, 1, "Outdoor Humidity", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41019, 2, "Inlet flow", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41021, 2, "Exhaust flow", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41023, 1, "Air Quality", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41024, 1, "Air Quality Basis", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41025, 1, "CO2 level", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41026, 1, "Post Heater", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41027, 1, "Ventilation Caps", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41040, 1, "Air Filter Time Remaining", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41041, 1, "Air Filter Time Duration", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Read, 41042, 1, "Air Filter Percentage", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 41500, 1, "Requested system Ventilation speed", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Write, 41501, 1, "Override Time speed 1", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Write, 41502, 1, "Override Time speed 2", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Write, 41503, 1, "Override Time speed 3", ModBusRegisterDefine.RegisterValueFormat.Signed));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.Write, 42000, 1, "Reset Air Filter Timer", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42001, 1, "Standby speed supply", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42002, 1, "Standby speed exhaust", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42003, 1, "Low speed supply", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42004, 1, "Low speed exhaust", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42005, 1, "Medium speed supply", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42006, 1, "Medium speed exhaust", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42007, 1, "High speed supply", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42008, 1, "High speed exhaust", ModBusRegisterDefine.RegisterValueFormat.Unsigned));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42009, 2, "Frost protection pre-heater setpoint", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42011, 2, "Pre-heater setpoint", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42013, 2, "Free ventilation heating setpoint", ModBusRegisterDefine.RegisterValueFormat.Float));
            this.modbusRegisters.Add(new ModBusRegisterDefine(ModBusRegisterDefine.RegisterAccessRights.ReadWrite, 42015, 2, "Free ventilation cooling offset", ModBusRegisterDefine.RegisterValueFormat.Float));

        }

    }
}
