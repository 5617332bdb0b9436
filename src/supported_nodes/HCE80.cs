/*
 * Builds the register map of the HCE80 device: a writable zone number at 40051, two read-only
 * single-address values at 41000–41001, and three writable width-2 f88 temperatures at 41100,
 * 41102 and 41104.
 */
namespace PelbeLix.supported_nodes
{
    class HCE80 : DeviceGeneral
    {
        public HCE80()
        {
            // Uses 40051, whereas FanController puts its zone number at 40050.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40051, 1, "Zone no", RegisterValueFormat.ubyte, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Current Valve Position", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Current Heat/Cool Mode", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 2, "Room Temperature", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 2, "Room Temperature heat Setpoint", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 2, "Room Temperature cool Setpoint", RegisterValueFormat.f88, null));
        }
    }
}
