/*
 * Defines a fan node's register map. A zone number at 40050 and a bind command/status pair at
 * 40070–40071 sit ahead of a contiguous runtime block from 41000 to 41010. Every runtime entry is
 * declared read/write, and all but one are single registers.
 */
namespace PelbeLix.supported_nodes
{
    class SelneriaFanNode: DeviceGeneral
    {
        public SelneriaFanNode()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40050, 1, " Ventilation Zone no", RegisterValueFormat.Dec16, null));
            // The bind command is write-only and its result is read back from the separate
            // read-only status register at 40071.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 40070, 1, "Bind command", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40071, 1, "Bind status", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "Actual Speed Mode", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Actual Inlet Fan Speed", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Post Heater", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 1, "Fault", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41004, 1, "Filter Dirty", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41005, 1, "CO2 level", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41006, 1, "RH level Indoor", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41007, 1, "RH level Outdoor", RegisterValueFormat.UnsignedInt, null));
            // Operation Hours is a two-register Dec32 that covers 41008 and 41009, which is why
            // Remaining Time starts at 41010 instead of 41009.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41008, 2, "Operation Hours", RegisterValueFormat.Dec32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41010, 1, "Remaining Time", RegisterValueFormat.Dec16, null));
 
       }
    }
}
