/*
 * Defines the register map of a general-purpose I/O node. Its constructor fills the inherited
 * modbusRegisters collection with one ModBusRegisterDefine per value. Each entry gives access
 * rights, a start address, a count, a display name and, on some entries, a value format. Every
 * entry here is ReadWrite. Nothing is computed: the map is fixed at construction, so adding,
 * moving or resizing a value means editing these calls and keeping multi-register entries clear of
 * their neighbours.
 */
using System;

namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Inherits from NodeGeneral, whose constructor runs before the body below, so any entries the
    /// base adds sit ahead of these in the collection.
    /// </summary>
    class CI_ioNode : NodeGeneral
    {
        public CI_ioNode()
        {
            // The three relay entries sit at consecutive addresses 41000 to 41002 with a count of
            // 1 and no format argument. The LED, GPIO, duty-cycle and mask entries further down
            // follow the same form.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41000, 1, "RELAY 1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41001, 1, "RELAY 2"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41002, 1, "RELAY 3"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41010, 1, "Led Colour"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41020, 8, "Lcd line 1", RegisterValueFormat.String));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41040, 8, "Lcd line 2", RegisterValueFormat.String));
            // Values from 41100 to 41106 are explicit UINT16 entries; 41102 to 41104 are not
            // defined.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "Sim CO2 value", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "Sim CO2 error", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41105, 1, "CO2 sensor type", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 1, "CO2 S8 PWM period", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41200, 1, "GPIO DDR"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41201, 1, "GPIO PORT"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41202, 1, "GPIO PIN"));
            // Each port bit gets its own one-register entry at 41210 plus the bit index, so bit 5
            // sits at 41215. Pin bits follow the same pattern from 41220.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41210, 1, "GPIO PORT Bit 0"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41211, 1, "GPIO PORT Bit 1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41212, 1, "GPIO PORT Bit 2"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41213, 1, "GPIO PORT Bit 3"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41214, 1, "GPIO PORT Bit 4"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41215, 1, "GPIO PORT Bit 5"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41216, 1, "GPIO PORT Bit 6"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41217, 1, "GPIO PORT Bit 7"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41220, 1, "GPIO PIN Bit 0"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41221, 1, "GPIO PIN Bit 1"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41222, 1, "GPIO PIN Bit 2"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41223, 1, "GPIO PIN Bit 3"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41224, 1, "GPIO PIN Bit 4"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41225, 1, "GPIO PIN Bit 5"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41226, 1, "GPIO PIN Bit 6"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41227, 1, "GPIO PIN Bit 7"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43000, 1, "Duty cycle input 0"));
            // UINT32 entries take a count of 2, so frequency covers 43001 and 43002 and the period
            // entry starts at 43003. Changing one count means shifting the next address.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43001, 2, "Frequency (Hz) input 0", RegisterValueFormat.UINT32)); 
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 43003, 2, "PeriodTime (us) input 0", RegisterValueFormat.UINT32)); 
            // The mask byte at 44010 is added before channels 0 to 7 at 44000 to 44007, so
            // collection order here does not follow address order.
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44010, 1, "ADC mask byte"));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44000, 1, "ADC channel 0", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44001, 1, "ADC channel 1", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44002, 1, "ADC channel 2", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44003, 1, "ADC channel 3", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44004, 1, "ADC channel 4", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44005, 1, "ADC channel 5", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44006, 1, "ADC channel 6", RegisterValueFormat.UINT16));
            modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 44007, 1, "ADC channel 7", RegisterValueFormat.UINT16));
        }
    };

}
