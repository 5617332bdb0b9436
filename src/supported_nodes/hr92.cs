/*
 * Defines a radiator node's register map: a writable zone number plus five read-only values, two
 * of which are two-register FLOAT32s.
 */
namespace PelbeLix.supported_nodes
{
    class hr92: DeviceGeneral
    {
        public hr92()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.Dec16, null));
            // A FLOAT32 covers two registers, so the setpoint takes 41000–41001 and the room
            // temperature starts at 41002.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Room setpoint", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Room temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Window status", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Valve position", RegisterValueFormat.UnsignedInt, null));
         }
    }
}
