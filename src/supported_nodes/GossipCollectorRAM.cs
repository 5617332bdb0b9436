/*
 * Builds the register map of a gossip collector node. RF statistics sit at 40120–40132, status and
 * fault flags at 42000–42009, an actual-data window at 43000–43298, and an appliance channel at
 * 45000–45003. Most entries are Read. The exceptions are ReadWrite on the statistics index and on
 * the actual-data offset and count, and Write on the two appliance inputs at 45000 and 45001.
 */
namespace PelbeLix.supported_nodes
{
    class GossipCollectorRAM : NodeGeneral
    {
        public GossipCollectorRAM()
        {
            // The statistics index is the only writable entry of this group. The read-only entries
            // after it run to 40132, with the width-2 device ID (40122–40123) and stdev
            // (40125–40126) shifting the later addresses.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40120, 1, "RF statistics index", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40121, 1, "RF stats amount", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40122, 2, "RF stats device ID", RegisterValueFormat.UINT8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40124, 1, "RF stats average", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40125, 2, "RF stats stdev", RegisterValueFormat.f88, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40127, 1, "RF stats min", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40128, 1, "RF stats max", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40129, 1, "RF stats percentage missed", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40130, 1, "RF stats received count", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40131, 1, "RF stats time since last", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40132, 1, "RF stats status", RegisterValueFormat.uword, null));


           
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42000, 1, "Device type", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42001, 1, "Fault state", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42002, 1, "Status HCCP", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42003, 1, "Status OEM", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42004, 1, "Service number OEM", RegisterValueFormat.ubyte, null));

            // 42009 is appended before the loop that adds 42005–42008, so the order of this list
            // differs from address order.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42009, 1, "Status retrieval state", RegisterValueFormat.uword, null));
            
            for (int c=0;c<4;c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42005+c, 1, "Fault flags OEM ("+c.ToString()+")", RegisterValueFormat.ubyte, null));
            }

            // Offset and count are the writable part of the actual-data group; the retrieval state
            // at 43002 is read-only.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43000, 1, "Actual data offset", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43001, 1, "Actual data count", RegisterValueFormat.uword, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43002, 1, "Actual data retrieval state", RegisterValueFormat.uword, null));

            // Same layout as in GossipClientRAM but read-only: ten width-2 entries from 43100 to
            // 43118, then one at 43298, which is 43100 + 99*2.
            for (int c=0;c<10;c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43100 + c*2, 2, "Appliance actual data ("+c.ToString()+")", RegisterValueFormat.sbyte_, null));
            }

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43298, 2, "Appliance actual data (" + 99.ToString() + ")", RegisterValueFormat.sbyte_, null));

            // Register of appliance and Data for appliance are write-only. Data for appliance
            // spans 45001–45002, so the read-only state lands at 45003.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 45000, 1, "Register of appliance", RegisterValueFormat.ubyte, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 45001, 2, "Data for appliance", RegisterValueFormat.sbyte_, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 45003, 1, "Data for appliance state", RegisterValueFormat.uword, null));
        }
    }
}
