/*
 * Same layout as CI_pwm_in but read-write: per channel a two-register UInt32 frequency then a
 * one-register duty cycle, so output 0 uses 41000–41002 and output 1 uses 41003–41005.
 */
using System;


namespace PelbeLix.supported_nodes
{
    class CI_pwm_out : NodeGeneral
    {
        public CI_pwm_out()
        {
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 2, "Frequency (Hz) output 0", RegisterValueFormat.UInt32));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Duty cycle output 0"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 2, "Frequency (Hz) output 1", RegisterValueFormat.UInt32));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41005, 1, "Duty cycle output 1"));
        }
    }

}
