/*
 * Lists one read-only register, the ventilation switch position at 41010, with the same address
 * and format as in VMS_17C01 and VMS_17HB01.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMN_17LMP01 : DeviceGeneral
    {
        public VMN_17LMP01()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "Ventilation switch position", RegisterValueFormat.Flags));// special values
        }
    }
}
