/*
 * Builds the register map of a device whose first four read-only entries use the same addresses
 * and formats as T87C2055, followed by cooling-related values. It adds a writable zone number at
 * 40051 and a read-write block from 41100 that ends with a cooling setpoint.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class T87RF2025 : DeviceGeneral
    {
        public T87RF2025()
        {
            // The zone number is the only entry below 41000. It is also the only entry in this
            // class given UINT16 explicitly, and it is writable.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Current Room Temp Setpoint Heating", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 2, "Displayed Room Temperature", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Demand"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Current Room Temperature", RegisterValueFormat.Float));
            // No entry covers 41007 to 41009: Current Room Temperature at 41005 ends at 41006, and
            // the next float starts at 41010.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 2, "Current Lower Limit Temp Setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 2, "Current Upper Limit Temp Setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 2, "Current Temp Setpoint Cooling", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Current Heat/Cool mode"));
            // 41017 is ReadWrite even though every other entry from 41000 to 41016 is read-only.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41017, 1, "Appliance Supports Cooling"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 2, "New Room Temp Setpoint Heating", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "Show Clock symbol"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Lock local operation"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 2, "New Lower Limit Temp Setpoint", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 2, "New Upper Limit Temp Setpoint", RegisterValueFormat.Float));
            // The cooling setpoint is appended after the two limits and takes 41108–41109, the
            // last addresses in the map.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41108, 2, "New Room Temp Setpoint Cooling", RegisterValueFormat.Float));
        }
    }
}
