/*
 * Defines the Ethernet bridge: the common bridge list plus time, network settings, server setup,
 * firmware update and live link registers. GetNodeControl hands out the setup panel. Both time
 * registers are read-only here. The panel writes one 69-register block from 41030, so Device
 * Passw, Server domain name and UID must keep the sizes 4, 57 and 8 for its buffer layout to land
 * on them.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class DALBETIA_03EM23 : DALBETIA_xx
    {
        public DALBETIA_03EM23()
        {

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 2, "UTC Time", RegisterValueFormat.Timestamp));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 2, "Local Time", RegisterValueFormat.Timestamp));

            // ethernet
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "IP adress assignment", RegisterValueFormat.Flags));
            // Each address takes two registers, so the five settings fill 41001 to 41010 without
            // gaps, followed by the activation command at 41011.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 2, "IP address", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41003, 2, "Netmask address", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41005, 2, "Gateway address", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41007, 2, "DNS1 address", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41009, 2, "DNS2 address", RegisterValueFormat.IpAddress));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41011, 1, "Activate new ip settings", RegisterValueFormat.Flags));
            // Three registers, 41012 to 41014, ending just before UTC Time at 41015.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 3, "MAC address", RegisterValueFormat.MacAddress));
            // 41030 + 4 = 41034 and 41034 + 57 = 41091, so these three entries are contiguous and
            // end at 41098.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41030, 4, "Device Passw", RegisterValueFormat.HexArray));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41034, 57, "Server domain name", RegisterValueFormat.Text));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41091, 8, "UID", RegisterValueFormat.HexArray));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100, 1, "RF protocol", RegisterValueFormat.Flags));

            //firmware update
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 46001, 80, "Firmware URL", RegisterValueFormat.Text));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46082, 1, "FW update status", RegisterValueFormat.Signed));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46100, 1, "Link status", RegisterValueFormat.Unsigned));
            // Read-only copies of the network settings, two registers each from 46101 to 46110, in
            // the same order as 41001 to 41010.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46101, 2, "Current IP Address", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46103, 2, "Current IP Mask", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46105, 2, "Current Gateway", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46107, 2, "Current DNS1", RegisterValueFormat.IpAddress));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46109, 2, "Current DNS2", RegisterValueFormat.IpAddress));
        }

        /// <summary>
        /// Returns a new panel on every call. The caller must give it a Modbus and a slave address
        /// through SetModBus before its Write button is used.
        /// </summary>
        public override System.Windows.Forms.Control GetNodeControl()
        {
            return new DALBETIA_03EM23control();
        }

    }
}
