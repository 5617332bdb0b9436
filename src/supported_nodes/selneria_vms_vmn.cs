/*
 * Defines a ventilation sensor node's register map. It has a writable zone number at 40050 and a
 * writable button register. Four read-only single-register values and two read-only FLOAT32s fill
 * 41000 to 41007.
 */
namespace PelbeLix.supported_nodes
{
    class selneria_vms_vmn: DeviceGeneral
    {
        public selneria_vms_vmn()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40050, 1, " Ventilation Zone no", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Ventilation Request", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Button Pressed", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "CO2 Level", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "RH Level", RegisterValueFormat.UnsignedInt, null));
            // Each float takes two registers, so the dew setpoint covers 41006–41007.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 2, "Room Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 2, "Dew Setpoint", RegisterValueFormat.FLOAT32, null));
        }
    }
}
