/*
 * Defines a production node's register map and supplies ProductionNodeControl as its custom
 * editor. The map holds a settings area at 45000–45869 and live readings at 41000–41026. It also
 * has a writable ventilation speed, a 100-entry float data table at 41100, and a table-transfer
 * block at 46000–46099. ProductionNodeControl writes its twenty values into that table-transfer
 * block's content registers.
 */
using System;
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    class production_node: DeviceGeneral
    {
        public production_node()
        {
            // Dec32 values take two registers, so Status Settings follows at 45002.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45000, 2, "Target RF Serial Number", RegisterValueFormat.Dec32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 45002, 1, "Status Settings", RegisterValueFormat.Flags, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45003, 1, "Write Settings", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45100, 2, "Device Type", RegisterValueFormat.Dec32, null));
            // There are 255 tag registers (45102 to 45356) and 510 value registers, which is two
            // per tag for FLOAT32. The value block starts right after the tags and ends at 45866,
            // so NVM Group Restriction takes 45867.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45102, 255, "Settings Tag", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45357, 510, "Settings Value", RegisterValueFormat.FLOAT32, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45867, 1, "NVM Group Restriction", RegisterValueFormat.UnsignedInt, null));

            // Status NVM is read-only, between the writable group restriction and store registers.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 45868, 1, "Status NVM", RegisterValueFormat.UnsignedInt, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 45869, 1, "Store NVM", RegisterValueFormat.UnsignedInt, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Air Quality", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Air Quality Based", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "No Improvement Outdoor", RegisterValueFormat.UnsignedInt, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "CO2 Level", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Indoor Humidity", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "Outdoor Humidity", RegisterValueFormat.UnsignedInt, null));
            // The four temperatures are two-register floats, so they fill 41006 to 41013 and the
            // capability flags start at 41014.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 2, "Exhaust Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 2, "Supply Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 2, "Indoor Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 2, "Outdoor Temperature", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "Capable Flags(mask)", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41015, 1, "Bypass position", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41016, 1, "Actual Speed Mode", RegisterValueFormat.UnsignedInt, null));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41017, 1, "Status Flags(mask)", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41018, 1, "Exhaust Fan Speed", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41019, 1, "Inlet Fan Speed", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41020, 1, "Remaining Override Time", RegisterValueFormat.Dec16, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41021, 1, "Post Heater", RegisterValueFormat.UnsignedInt, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41022, 1, "Pre Heater", RegisterValueFormat.UnsignedInt, null));
            // The two flows take 41023–41024 and 41025–41026, which ends the live block.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41023, 2, "Inlet Flow", RegisterValueFormat.FLOAT32, null));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41025, 2, "Exhaust Flow", RegisterValueFormat.FLOAT32, null));

            // This is the only writable entry outside the settings and table areas.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "Ventilation speed", RegisterValueFormat.Dec16, null));

            // A hundred two-register floats fill 41100 to 41299. For example, index 99 starts at
            // 41100 + 198 = 41298.
            for (int index = 0; index < 100; index++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41100+index*2, 2, string.Format("Actual Data ({0})", index), RegisterValueFormat.FLOAT32, null));
            }

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 46000, 1, "Table tag", RegisterValueFormat.UnsignedInt, null));
            //***************************************TABLE DATA CONVERSION*************************************************
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 46001, 1, "Transfer row mode", RegisterValueFormat.UnsignedInt, null));
            // The row index sits between the transfer mode and the content block.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 46002, 1, "Table row index", RegisterValueFormat.Dec16, null));
            // Twenty floats fill 46003 to 46042. ProductionNodeControl writes these same 40
            // registers in one request starting at 46003.
            for (int index = 0; index < 20; index ++)
            {
                modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 46003+index*2, 2, string.Format("Table content ({0})", index), RegisterValueFormat.FLOAT32, null));
            }
           // Table status sits apart from the content block, at 46099.
           modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 46099, 1, "Table status", RegisterValueFormat.UnsignedInt, null));

        }
        /// <summary>
        /// A new control is returned on every call, and it has no Modbus link or slave address
        /// until SetModBus is called on it.
        /// </summary>
        public override Control GetNodeControl()
        {

            return new ProductionNodeControl();

        }

    }
}
