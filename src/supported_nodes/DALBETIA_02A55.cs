/*
 * Extends the DALBETIA_xx register map: the base constructor runs first, then these seven entries
 * are appended. They are not in address order, since 41104 and 41105 come before 41102, 42000 and
 * 41118, so the list order differs from address order.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class DALBETIA_02A55 : DALBETIA_xx
    {
        public DALBETIA_02A55()
        {
            // Two-register TIME values: UTC occupies 41015–41016, so local time starts at 41017.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41015, 2, "UTC Time", RegisterValueFormat.TIME));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Local Time", RegisterValueFormat.TIME));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 1, "Disable storage"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41105, 2, "New RF serial",RegisterValueFormat.HEX8));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "IRQ level", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "BaudRate", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41118, 1, "TxPower"));
        }
    }
}
