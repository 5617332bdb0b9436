/*
 * Builds a nine-entry register map in the constructor. A read-only block from 41000 holds two
 * floats, a single-address demand value and a float at 41005–41006. A read-write block from 41100
 * holds a float setpoint, two single-address flags and two float limits.
 */
namespace PelbeLix.supported_nodes
{
    class T87C2055 : DeviceGeneral
    {
        public T87C2055()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Current setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Display temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Demand"));
            // This float starts at 41005 because Demand at 41004 takes only one address.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Ambient Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 2, "New setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "Show clock"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Local lock"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 2, "Lower Limit Setp", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 2, "Upper Limit Setp", RegisterValueFormat.Float));
        }
    }
}
