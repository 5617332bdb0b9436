/*
 * Register map for an LED node: four consecutive single-register read-write entries at
 * 41000–41003, one each for red, green and blue followed by one named bitwise, none with a format
 * argument.
 */
namespace PelbeLix.supported_nodes
{
    class CI_led : NodeGeneral
    {
        public CI_led()
        {
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "Led red on"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Led green on"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Led blue on"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 1, "Led bitwise"));
        }
    }

}
