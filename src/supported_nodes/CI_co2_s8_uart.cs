/*
 * Register map for one node type: three single-register read-write entries at 41000–41002 are
 * appended to the inherited modbusRegisters list, the first two formatted as signed 16-bit values.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class CI_co2_s8_uart : NodeGeneral
    {
        public CI_co2_s8_uart()
        {
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "Requested sensor status", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Requested CO2 value", RegisterValueFormat.SINT16));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Requested error"));


        }
    }

}
