/*
 * Describes one device's Modbus register map: the constructor appends definitions to the inherited
 * modbusRegisters list, each giving access rights, start address, register count, a display name
 * and, for some, a value format. The seven entries from 41000 to 41008 are read-only; the last two
 * are read-write.
 */
using System;
using System.Linq;

namespace PelbeLix.supported_nodes
{
    class BELTEVIA_VMC_FAN : DeviceGeneral
    {
        public BELTEVIA_VMC_FAN()
        {
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Actual speed mode"));
            // Two-register values span two addresses, so this entry covers 41001–41002 and the
            // next starts at 41003; the entry at 41005 likewise ends at 41006.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 2, "Indoor Temperature", RegisterValueFormat.Single));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Relative humidity level"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "CO2 Level", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 2, "Outdoor Temperature", RegisterValueFormat.Single));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "Fanspeed", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "Remaining time user selection", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41050, 1, "Set ventilation level"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Timer high speed"));
        }
    }
}
