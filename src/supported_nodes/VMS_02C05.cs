/*
 * Defines a two-entry read-only map at 41000–41001 and two subclasses whose empty constructors add
 * nothing. Each subclass therefore gets exactly the base map, because the VMS_02C05 constructor
 * runs first.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class VMS_02C05 : DeviceGeneral
    {
        public VMS_02C05()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Co2 Level", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation demand %"));
        }
    }

    class VMS_15C16 : VMS_02C05
    {
        public VMS_15C16()
        {
        }
    }

    class VMS_15CM17 : VMS_02C05
    {
        public VMS_15CM17()
        {
        }
    }
}
