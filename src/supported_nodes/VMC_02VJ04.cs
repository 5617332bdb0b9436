/*
 * Sets up the register map of one device type: four read-only single-address values from 41000,
 * two write-only values at 41050–41051, and three read-write speed settings at 41100–41102.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMC_02VJ04 : DeviceGeneral
    {
        public VMC_02VJ04()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Remaining time user selection", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Fanspeed"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Filter dirty status"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Actual User speed"));
            // These two are the only Write entries in this class. Every entry here takes a single
            // address.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41050, 1, "Timer high speed", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41051, 1, "User speed select"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Lo speed setting"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "Mid speed setting"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "High speed setting"));
        }
    }
}
