/*
 * Builds the register map of a gossip client node on top of NodeGeneral. Fixed entries cover
 * 41000–41006 and 42000–42004. Loops then generate numbered fault-flag, actual-data, metadata and
 * appliance-data entries. Each of the three data series has ten consecutive width-2 slots plus one
 * extra slot labelled 99.
 */
using System;

namespace PelbeLix.supported_nodes
{
    class GossipClientRAM : NodeGeneral
    {
        public GossipClientRAM()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Network ID", RegisterValueFormat.UINT8, null));
            // Gateway is width 2 and takes 41001–41002, so Number of starts at 41003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 2, "Gateway", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Number of", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Index", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Max hop count", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "Repeater function", RegisterValueFormat.uword, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Device type", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Fault state", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Status HCCP", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42003, 1, "Status OEM", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42004, 1, "Service number OEM", RegisterValueFormat.ubyte, null));

            // c runs from 0 to 3, giving 42005–42008 named Fault flags OEM (0) to (3), directly
            // after Service number OEM at 42004.
            for (int c=0;c<4;c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42005+c, 1, "Fault flags OEM ("+c.ToString()+")", RegisterValueFormat.ubyte, null));
            }

            // Each slot spans two addresses. For c = 0..9 the starts are 43100, 43102, …, 43118,
            // and the last slot ends at 43119.
            for (int c=0;c<10;c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43100 + c*2, 2, "Appliance actual data ("+c.ToString()+")", RegisterValueFormat.sbyte_, null));
            }
            // 43298 equals 43100 + 99*2, the address the loop formula gives for c = 99. Slots 10
            // through 98 are not defined.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43298, 2, "Appliance actual data (" + 99.ToString() + ")", RegisterValueFormat.sbyte_, null));


            // Repeats the same ten-slot, stride-2 layout starting at 44100, with UINT8 format, and
            // again adds a final slot at 44298 = 44100 + 99*2.
            for (int c = 0; c < 10; c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44100 + c*2, 2, "Metadata (" + c.ToString() + ")", RegisterValueFormat.UINT8, null));
            }
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44298, 2, "Metadata (" + 99.ToString() + ")", RegisterValueFormat.UINT8, null));


            // This series is Read, while the actual-data and metadata series are ReadWrite. It
            // follows the same stride from 45100 and ends with a slot at 45298.
            for (int c = 0; c < 10; c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 45100 + c * 2, 2, "Data for appliance (" + c.ToString() + ")", RegisterValueFormat.sbyte_, null));
            }
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 45298, 2, "Data for appliance (" + 99.ToString() + ")", RegisterValueFormat.sbyte_, null));

        }
    }
}
