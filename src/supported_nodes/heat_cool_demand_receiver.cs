/*
 * Defines the register map of a heat/cool demand receiver. A zone number comes first. Read-only
 * "last received" demand values follow at 41000–41003, and read/write state and fault values at
 * 41100–41105. Every entry is a single register.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class heat_cool_demand_receiver: DeviceGeneral
    {
        public heat_cool_demand_receiver()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.Dec16, null));
            // These names match the read/write demand block at 41100–41103 in
            // heat_cool_demand_producer.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Last Received Heat Demand", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Last Received Cool Demand", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Last Received Heat Cool Mode", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Valve Position", RegisterValueFormat.UnsignedInt, null));
            // This block takes the names that heat_cool_demand_producer defines as read-only at
            // 41000–41005.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Heat State", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "Cool State", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "Heat Cool Mode", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Fault Status", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 1, "OpenTherm Flags", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41105, 1, "Fault Code", RegisterValueFormat.UnsignedInt, null));
        }
    }
}
