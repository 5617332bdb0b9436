/*
 * Builds the register map of a digital pin node as four blocks of 15 single-register entries, one
 * per channel D0 to D14, appended to the inherited modbusRegisters list in block order. A
 * register's address is 41000 plus 100 times the block index plus the channel number, so D7 in the
 * pull block sits at 41300 + 7 = 41307. Only the first block is read-only; the other three are
 * read-write. No entry passes a format argument.
 */
namespace PelbeLix.supported_nodes
{
    /// <summary>
    /// Derives from NodeGeneral, whose constructor runs before this one, so the entries below land
    /// after anything the base class already put in the list.
    /// </summary>
    class CI_gpio : NodeGeneral
    {
        /// <summary>
        /// Sixty entries are added in a fixed order: inputs, then outputs, then I/O, then pull
        /// registers, each block in ascending channel order.
        /// </summary>
        public CI_gpio()
        {
            // Input block, index 0: addresses 41000–41014, read-only. Addresses 41015–41099 get no
            // entry, which keeps each block's channel n at the same offset n from its block base.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41000, 1, "D0 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41001, 1, "D1 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41002, 1, "D2 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41003, 1, "D3 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41004, 1, "D4 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41005, 1, "D5 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41006, 1, "D6 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41007, 1, "D7 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41008, 1, "D8 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41009, 1, "D9 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41010, 1, "D10 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41011, 1, "D11 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41012, 1, "D12 INPUT"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41013, 1, "D13 INPUT"));
            // D14 at 41014 is the last input; channel numbers and address offsets agree, so the 15
            // channels use offsets 0 through 14.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.Read, 41014, 1, "D14 INPUT"));

			// Output block, index 1: 41100 plus channel, read-write, so D0 output is 41100 and D14
			// output is 41114.
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41100, 1, "D0 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41101, 1, "D1 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41102, 1, "D2 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41103, 1, "D3 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41104, 1, "D4 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41105, 1, "D5 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41106, 1, "D6 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41107, 1, "D7 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41108, 1, "D8 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41109, 1, "D9 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41110, 1, "D10 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41111, 1, "D11 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41112, 1, "D12 OUTPUT"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41113, 1, "D13 OUTPUT"));
			// Last output entry; 41115–41199 carry no definitions.
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41114, 1, "D14 OUTPUT"));

			// I/O block, index 2: 41200 plus channel, read-write. D5 here maps to 41200 + 5 =
			// 41205, matching D5 INPUT at 41005 and D5 OUTPUT at 41105 in the last two digits.
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41200, 1, "D0 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41201, 1, "D1 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41202, 1, "D2 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41203, 1, "D3 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41204, 1, "D4 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41205, 1, "D5 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41206, 1, "D6 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41207, 1, "D7 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41208, 1, "D8 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41209, 1, "D9 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41210, 1, "D10 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41211, 1, "D11 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41212, 1, "D12 I/O"));
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41213, 1, "D13 I/O"));
            // Last I/O entry; the pull block that follows keeps the same channel-to-offset rule
            // with base 41300.
            this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41214, 1, "D14 I/O"));


			// Pull block, index 3: 41300 plus channel, read-write, from 41300 for D0 to 41314 for
			// D14.
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41300, 1, "D0 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41301, 1, "D1 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41302, 1, "D2 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41303, 1, "D3 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41304, 1, "D4 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41305, 1, "D5 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41306, 1, "D6 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41307, 1, "D7 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41308, 1, "D8 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41309, 1, "D9 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41310, 1, "D10 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41311, 1, "D11 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41312, 1, "D12 PULL"));
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41313, 1, "D13 PULL"));
			// Final entry of the sixty; with 41314 as the highest address, the map spans
			// 41000–41314 in four separate runs of 15.
			this.modbusRegisters.Add(new ModBusRegisterDefine(RegisterAccessRights.ReadWrite, 41314, 1, "D14 PULL"));


        }
    }

}
