/*
 * Lists one read-only register for this sensor, a CO2 level at 41001, shown in Flags format.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class VMS_05C08:DeviceGeneral
    {
        public VMS_05C08()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "CO2 Level", RegisterValueFormat.Flags));// special values
        }
    }
}
