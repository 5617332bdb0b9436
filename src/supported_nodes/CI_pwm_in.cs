/*
 * Read-only map for two measurement channels, each laid out as a two-register UInt32 frequency
 * followed by a one-register duty cycle. Channel 0 fills 41000–41002, so channel 1 begins at 41003
 * and its duty cycle sits at 41005.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class CI_pwm_in : NodeGeneral
    {
        public CI_pwm_in()
        {
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 2, "Frequency (Hz) input 0",RegisterValueFormat.UInt32));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Duty cycle input 0"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 2, "Frequency (Hz) input 1", RegisterValueFormat.UInt32));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Duty cycle input 1"));
        }
    }

}
