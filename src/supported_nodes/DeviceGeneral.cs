/*
 * Register maps for device families, built by constructors that each append ModBusRegisterDefine
 * entries to the modbusRegisters list inherited from NodeGeneral. Base constructors run first, so
 * every class here starts with NodeGeneral's identification registers and then DeviceGeneral's,
 * and each subclass adds its block after its base's: FirePlaceTimeSchedule ends up with four
 * layers and VMC_17RP01 with three. Each entry gives access rights, start address, register count
 * and label, plus a value format where one is passed. Nodes falls back to DeviceGeneral for device
 * IDs it does not map, so this class is the register set for any unrecognised device.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    class DeviceGeneral : NodeGeneral
    {
        /// <summary>
        /// Appends the general device registers after the identification entries that NodeGeneral's
        /// field initializer already placed in the list.
        /// </summary>
        public DeviceGeneral()
        {
            /*
             * from document, general device functions from modbus specification, 1-127 in modbus address space. 
             *  total register address space 65536.
             * 
             */
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40021, 2, "Act Mf ID, prdtype+subID", RegisterValueFormat.HEX8));

            // Firmware update block laid out back to back: 40042 is two registers wide
            // (40042–40043), so the next entry starts at 40044. Entries given only four arguments
            // take whatever format ModBusRegisterDefine uses by default.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 40040, 1, "FW update command"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40041, 1, "FW update status"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40042, 2, "FW update ETA",RegisterValueFormat.UINT32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40044, 1, "FW update percent"));

            // The list keeps insertion order, not address order: 40109 is added before 40101–40104
            // and 40110. GetRegisterInfo matches by exact address, so this order does not change
            // lookups.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40100, 1, "RF last seen", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40109, 1, "Last RSSI value", RegisterValueFormat.SINT8));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40101, 1, "RF communication status", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40102, 1, "Battery status", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40103, 1, "Fault status", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40104, 1, "value error status", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40110, 1, "Bound status", RegisterValueFormat.UINT16));

            // Ten registers from 40024 cover 40024–40033, just after the two-register entry at
            // 40021–40022; it is added late in this constructor although its address is low.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40024, 10, "custom OEM string", RegisterValueFormat.TEXT));

            // Fault history block: index and length are read-write, the rest read-only. Widths
            // chain the addresses: 40302 takes two registers (to 40303), 40304 one, 40305 two (to
            // 40306), leaving 40307 for the last entry.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40300, 1, "Fault history index"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 40301, 1, "Fault history length"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40302, 2, "Fault history timestamp", RegisterValueFormat.TIME));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40304, 1, "Fault history faultcode", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40305, 2, "Fault history status info", RegisterValueFormat.UINT32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 40307, 1, "Fault history comm status"));

        }

    }

    /// <summary>
    /// Adds the time-schedule registers in the 49000 range on top of the general device set;
    /// DeviceGeneral's constructor has already run when this body starts.
    /// </summary>
    class TimeScheduleGeneral : DeviceGeneral
    {
        public TimeScheduleGeneral()
        {

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49000, 1, "Operation"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49001, 1, "Operation Status"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49002, 1, "Status"));

            // Switch-point fields from 49010 to 49014, each one register wide.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 49010, 1, "Number Of Switch Points",RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49011, 1, "Index switch point",RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49012, 1, "Day Of Week"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49013, 1, "Hour"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49014, 1, "Minutes"));

        }

    }
    /// <summary>
    /// Implements all registers from general device functions, INCLUDING time scheduler functions
    /// as well as timescheduler functions for fireplace control. Note, NOT for products such as VMN.
    /// </summary>
    class FirePlaceTimeSchedule : TimeScheduleGeneral
    {
        /// <summary>
        /// Extends the 49000 block past 49014, where TimeScheduleGeneral's entries end.
        /// </summary>
        public FirePlaceTimeSchedule()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49015, 1, "Switch point control mode"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49016, 1, "Switch point flame height"));
            // FLOAT32 over two registers, 49017–49018, which is why the next entry is at 49019.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49017, 2, "Switch point room setpoint",RegisterValueFormat.FLOAT32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49019, 1, "Switch point pilot"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49020, 1, "Switch point second burner"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49021, 1, "Switch point wave"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49022, 1, "Switch point boost fan"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 49023, 1, "Switch point light"));

        }

    }

    /// <summary>
    /// VMC_17RP01 specific main ventilation producs - Temperature sensor, ventilation and fan control
    /// </summary>
    class VMC_17RP01 : DeviceGeneral
    {
        /// <summary>
        /// Derives straight from DeviceGeneral, so it carries none of the 49000 time-schedule
        /// registers; its own entries start at 41000.
        /// </summary>
        public VMC_17RP01()
        {
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "Ventilation speed", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "Ventilation speed NEW", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "Remainig time override", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "Actual fan speed"));
            // 41004 is one register wide and 41005 has no entry; the two FLOAT32 temperatures then
            // take 41006–41007 and 41008–41009.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "Actual Exhaustflow", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 2, "Indoor temperature", RegisterValueFormat.FLOAT32));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 2, "Outdoor temperature", RegisterValueFormat.FLOAT32));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41500, 1, "Requested system vent Speed", RegisterValueFormat.UINT16));
            // Three write-only registers at 41501–41503 beside the read-write request at 41500.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41501, 1, "Override time speed 1", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41502, 1, "Override time speed 2", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Write, 41503, 1, "Override time speed 3", RegisterValueFormat.UINT16));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41600, 2, "Extern outdoor temperature", RegisterValueFormat.FLOAT32));

            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42000, 1, "High speed setting", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42001, 1, "Speed ratio 1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 42002, 1, "Speed ratio 2"));

        }
    }


}
