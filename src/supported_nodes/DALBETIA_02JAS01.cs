/*
 * Extends the DALBETIA_xx register table with time, radio and serial-link settings. The base
 * constructor runs before this body, so these entries are appended after anything DALBETIA_xx
 * adds.
 */
namespace PelbeLix.supported_nodes
{
    class DALBETIA_02JAS01 : DALBETIA_xx
    {
        public DALBETIA_02JAS01()
        {
            //read write
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41015, 2, "UTC Time", RegisterValueFormat.TIME, null));
            // Local Time is declared Read, unlike the UTC Time entry beside it, and both span two
            // registers in TIME format.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Local Time", RegisterValueFormat.TIME, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41105, 2, "New RF serial", RegisterValueFormat.STR, null));
            // Entries are not in address order here: 41102 follows 41105, so list position is
            // insertion order, not address order.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "IRQ level", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "BaudRate", RegisterValueFormat.U16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41118, 1, "TxPower", RegisterValueFormat.HEX16, null));
        }

    }
}
