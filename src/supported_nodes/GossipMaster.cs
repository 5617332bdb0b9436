/*
 * Builds the register map of a gossip master node. It covers writable network settings at 41000,
 * 41001 and 41020, a read-only setup status at 41200, and a generated table of 50 writable RF
 * member addresses.
 */
namespace PelbeLix.supported_nodes
{
    class GossipMaster : NodeGeneral
    {
        public GossipMaster()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "Network address", RegisterValueFormat.UINT8, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "Max hop count", RegisterValueFormat.uword, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41020, 1, "Start configuring network", RegisterValueFormat.uword, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41200, 1, "Network setup status", RegisterValueFormat.uword, null));
            
            // c = 0..49 yields width-2 entries at 42000, 42002, …, 42098, and the last one ends at
            // 42099.
            for (int c=0; c<50;c++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000+c*2, 2, "RF address member " + c.ToString(), RegisterValueFormat.f88, null));
            }
        }
    }
}
