/*
 * Defines the register map of a heat/cool demand producer. Read-only status values sit at
 * 41000–41008 and writable demand values at 41100–41103. A command/response pair sits at
 * 41200–41201, followed by fail-safe and cycling settings in the 42000 and 43000 blocks. Every
 * entry is a single register. Names in the 41000 and 41100 blocks appear with swapped addresses in
 * heat_cool_demand_receiver.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class heat_cool_demand_producer: DeviceGeneral
    {
        public heat_cool_demand_producer()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.Dec16, null));
            // This block is read-only in the map, unlike the demand block at 41100, which is
            // declared read/write.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Heat State", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Cool State", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Heat Cool Mode", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Fault Status", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "OpenTherm Flags", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Fault Code", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Master Status", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Master Flow setp", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Master Capacity", RegisterValueFormat.UnsignedInt, null));
            // In heat_cool_demand_receiver, these four names appear as read-only "Last Received"
            // values at 41000–41003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Heat Demand", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "Cool Demand", RegisterValueFormat.UnsignedInt, null));
            // "Heat Cool Mode" is defined twice: once read-only at 41002 and once read/write here,
            // so the two entries are told apart only by address.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "Heat Cool Mode", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Valve Position", RegisterValueFormat.UnsignedInt, null));
            // The command register is read/write, while its response at 41201 is read-only.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41200, 1, "Remote Command", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41201, 1, "Remote Command Response", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Collect Heat/Cool Demand", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Fail Safe Demand/Valve Position", RegisterValueFormat.UnsignedInt, null));
            // Cycling limits and fail-safe settings occupy five consecutive registers, 43000 to
            // 43004.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43000, 1, "Cycles Per Hour", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43001, 1, "Minimum On Time", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43002, 1, "Minimum Off Time", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43003, 1, "Fail Safe Mode Enable", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43004, 1, "Fail Safe Mode Demand", RegisterValueFormat.UnsignedInt, null));
        }
    }
}
