/*
 * Builds the register list shared by the bridge types. Each entry gives access rights, start
 * address, register count, label and display format, and is appended to modbusRegisters from the
 * base class. DALBETIA_03R13 and DALBETIA_03EM23 derive from this class; a base constructor runs first, so
 * their own entries follow these. Multi-register entries take consecutive addresses: an entry at
 * 40122 with size 2 covers 40122 and 40123, and the next one starts at 40124. The list is not kept
 * in address order.
 */
using System;
namespace PelbeLix.supported_nodes
{
    class DALBETIA_xx : NodeGeneral
    {
        public DALBETIA_xx()
        {
            #region Common section of DALBETIA,

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40023, 1, "Customer specific Product ID", RegisterValueFormat.Signed));
            // Write only: ten text registers, 41108 to 41117.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41108, 10, "Customer specific Node Id", RegisterValueFormat.Text));


            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40101, 1, "RF comm status", RegisterValueFormat.Flags));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40102, 1, "Battery status", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40103, 1, "Fault status", RegisterValueFormat.Flags));


            // 40120 to 40131 form a block with no gaps; 40122 and 40125 each take two registers,
            // which is why the following addresses jump by two.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40120, 1, "RF statistics index", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40121, 1, "RF stats amount", RegisterValueFormat.Unsigned));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40122, 2, "RF stats device ID", RegisterValueFormat.Hex));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40124, 1, "RF stats average", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40125, 2, "RF stats stdev", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40127, 1, "RF stats min", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40128, 1, "RF stats max", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40129, 1, "RF stats percentage missed", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40130, 1, "RF stats received count", RegisterValueFormat.Unsigned));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40131, 1, "RF stats time since last", RegisterValueFormat.Unsigned));


            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42100, 1, "Messages send current hour", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42101, 1, "Messages send last hour", RegisterValueFormat.Flags));
            // Float values take two registers each, so 42102 and 42104 together cover 42102 to
            // 42105.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42102, 2, "RF load current hour[%]", RegisterValueFormat.Float));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 42104, 2, "RF load last hour[%]", RegisterValueFormat.Float));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43000, 2, "Product type", RegisterValueFormat.Hex));
            // Bind, create and remove are write-only commands; 43006 is the only read-write entry
            // in this group.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 43004, 1, "Bind command", RegisterValueFormat.Flags));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 43005, 1, "Create Node", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43006, 1, "First address to assign", RegisterValueFormat.Flags));


            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 43399, 1, "Remove node", RegisterValueFormat.Flags));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43900, 1, "Actual binding status", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43901, 1, "No of nodes", RegisterValueFormat.Flags));
            // Adds 32 one-register entries at 43902 to 43933, labelled Address 1: to Address 32:,
            // directly after the node count at 43901.
            for (int i = 0; i < 32; i++)
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 43902 + i, 1, string.Format("Address {0}:", i + 1), RegisterValueFormat.Unsigned));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "OEM code", RegisterValueFormat.Flags));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "Modbus events", RegisterValueFormat.Flags));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 46000, 1, "Update firmware", RegisterValueFormat.Flags));

            // The only entry here built with a fifth argument, the string 56789, which is passed
            // to ModBusRegisterDefine as it stands.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41107, 1, "Reset device", RegisterValueFormat.Flags, "56789"));
            // 41019 and 41020 hold one 32-bit unsigned value. Together with the time registers
            // that the subclasses add at 41015 to 41018 and the two entries below, this forms a
            // block without gaps up to 41022.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 2, "Power on Time", RegisterValueFormat.Unsigned32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41021, 1, "Daylight saving type", RegisterValueFormat.Flags));
            // The only Signed16 format in this list, unlike the plain Signed format used at 40023.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41022, 1, "timezone offset", RegisterValueFormat.Signed16));

            #endregion

        }
    }
}
