/*
 * Defines a repeater's register map. It has four read/write settings, two write-only commands for
 * adding a forward address and clearing learned entries, and a read-only table of 50 learned
 * addresses. Each learned address is a two-register UINT32.
 */
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    class RamsesRepeater: DeviceGeneral
    {
        public RamsesRepeater()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "Start learning period", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Max hop count", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "Repeat binding", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 1, "Auto learning", RegisterValueFormat.UnsignedInt, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41090, 2, "Add forward address", RegisterValueFormat.Dec32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41092, 1, "Clear all learned", RegisterValueFormat.Dec16, null));

            // Each entry takes two registers, so entry 49 starts at 41100 + 98 = 41198 and the
            // table ends at 41199.
            for (int index = 0; index < 50; index ++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100+index*2, 2, string.Format("Learned address ({0})", index), RegisterValueFormat.UINT32, null));
            }

        }
     }
}
