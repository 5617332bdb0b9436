/*
 * Defines a node's register map: six single-register, read/write holding registers at 41000 to
 * 41005, added in address order to the inherited modbusRegisters list when the object is
 * constructed.
 */
namespace PelbeLix.supported_nodes
{
    class CI_NTCSimulation: NodeGeneral
    {
        public CI_NTCSimulation()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "I2C Address", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Open Wire", RegisterValueFormat.UnsignedInt, null));
            // R1 to R3 are the only entries here that use the Dec16 format; the address, open-wire
            // and update registers use UnsignedInt.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Value of R1 (parallel)", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 1, "Value of R2 (parallel)", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41004, 1, "Value of R3 (series)", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41005, 1, "Update", RegisterValueFormat.UnsignedInt, null));
        }
    }
}
