/*
 * Base for node register maps: it seeds a register list with the identification registers
 * 40000–40020, stores the node's one-byte Modbus address, and looks entries up by address.
 * Subclasses append to the list in their constructors.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    class NodeGeneral
    {
        /// <summary>
        /// Field initializers run before any derived constructor body, so these eight entries come
        /// first in the list that subclass constructors extend. Widths chain: RF serial takes
        /// 40000–40001 and the identifier ten registers, 40011–40020.
        /// </summary>
        protected List<ModBusRegisterDefine> modbusRegisters = new List<ModBusRegisterDefine>() {

            new ModBusRegisterDefine(RegisterAccessRights.Read, 40000, 2, "RF serial", RegisterValueFormat.HEX8),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40002, 2, "Mf ID, subID, prod type", RegisterValueFormat.HEX8),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40004, 1, "Software version", RegisterValueFormat.HEX4),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40005, 1, "OEM Code", RegisterValueFormat.UINT16),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40006, 1, "Rf trancv. capabilities", RegisterValueFormat.HEX4),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40007, 2, "Manufacturer date", RegisterValueFormat.NODEID_DATE),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40009, 2, "Software build date", RegisterValueFormat.NODEID_DATE),
            new ModBusRegisterDefine(RegisterAccessRights.Read, 40011, 10, "Identifier", RegisterValueFormat.TEXT),

        };

        private byte modbusAddress;

        /// <summary>
        /// The setter replaces the whole list, seeded entries included; later lookups search only
        /// the new list.
        /// </summary>
        public List<ModBusRegisterDefine> ModBusRegisters { get { return modbusRegisters; } set { modbusRegisters = value; } }

        public byte ModBusAddress { get { return modbusAddress; } set { modbusAddress = value; } }

        /// <summary>
        /// If the object is also a user control it will return itself, otherwise null
        /// </summary>
        /// <returns></returns>
        public virtual Control GetNodeControl()
        {
            // Base nodes offer no control, so this returns null; subclasses may override it.
            return null;
        }
        /// <summary>
        /// Searches through the ModBusRegisters for a 
        /// registerdefine that matches the given address.
        /// </summary>
        /// <param name="registerAddress"></param>
        /// <returns></returns>
        public ModBusRegisterDefine GetRegisterInfo(int registerAddress)
        {
            // Linear scan returning the first entry whose start address equals the argument
            // exactly. An address inside a multi-register entry finds nothing: 40001, the second
            // word of RF serial, returns null, as does any address when the list is empty.
            for (int i = 0; i < modbusRegisters.Count; i++)
            {
                if (modbusRegisters[i].RegisterAddress == registerAddress)
                {
                    return modbusRegisters[i];
                }
            }
            return null;
        }
    }
}
