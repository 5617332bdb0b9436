/*
 * Lists one read-only register for this device, the requested speed at 41000, shown in Flags
 * format.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMN_05LM02 : DeviceGeneral
    {
        public VMN_05LM02()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Requested Speed", RegisterValueFormat.Flags));// special values
        }
    }
}
