/*
 * Adds the time registers to the common bridge list, with UTC time writable, and the serial
 * settings at 41998 to 42001, each a single register. Its constructor runs after the DALBETIA_xx
 * constructor, so these entries come last in the list.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class DALBETIA_03R13 : DALBETIA_xx
    {
        public DALBETIA_03R13()
        {
            // Each takes two registers, 41015 to 41016 and 41017 to 41018, just before Power on
            // Time at 41019.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41015, 2, "UTC Time", RegisterValueFormat.Timestamp));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Local Time", RegisterValueFormat.Timestamp));

            // bus
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41998, 1, "Parity bit", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41999, 1, "Stop bit(s)", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "BaudRate", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Slave Address", RegisterValueFormat.Flags));
        }

    }
}
