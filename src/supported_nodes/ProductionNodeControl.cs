/*
 * A user control for editing a device table. On load it lays out twenty numbered text boxes in two
 * columns. The write button parses them, packs each one as a two-register float, and queues a
 * single write-multiple-registers request that starts at register 46003. The host supplies the
 * Modbus link and the slave address through the IModBusControl interface. The click handler reads
 * the boxes back by list index, so box i becomes table value i.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PelbeLix.supported_nodes
{
    public partial class ProductionNodeControl : UserControl, IModBusControl
    {
        /// <summary>
        /// Both stay unset until SetModBus runs, and btnWriteAll_Click needs both of them to
        /// address and queue its request.
        /// </summary>
        Modbus modbus;
        byte slaveAddress;

        /// <summary>
        /// Pixel layout values. startXposition also sets the row count of 20 in both loops and the
        /// text box height, and startYposition sets the text box width.
        /// </summary>
        const int startXposition = 20;
        const int startYposition = 50;
        const int columnOffset = 80;
        const int rowTbOffset = 30;
       
        /// <summary>
        /// Parallel lists: the text box and the label at the same index belong to the same table
        /// row.
        /// </summary>
        List<TextBox> lstTableDataTextbox = new List<TextBox>();
        List<Label> lstTableDataLabel = new List<Label>();
        public ProductionNodeControl()
        {
            InitializeComponent();

        }

        private void ProductionNodeControl_Load(object sender, EventArgs e)
        {

            //10 records a column

            int xTBPos;
            int yTBPos=0;



            // Example: index 13 goes to the second column (x 100) on row 13 % 10 = 3, so y = 50 +
            // 3 * 30 = 140, and its label sits at x 85.
            for (int index = 0; index < startXposition; index++)
            {
                TextBox tb = new TextBox();
                Label tl = new Label();
                tb.Size = new Size(startYposition, startXposition);
                tl.Text =  (index).ToString();
                if (index < 10)
                {
                    xTBPos = startXposition;
                }
                else
                {
                   xTBPos = 100;
                }
                yTBPos = startYposition + (index % 10) * rowTbOffset;

                tb.Location = new Point(xTBPos, yTBPos);
                tl.Location = new Point(xTBPos-15, yTBPos);
                lstTableDataTextbox.Add(tb);
                lstTableDataLabel.Add(tl);
            }

            // Boxes and labels are added to Controls only after all twenty are built, in list
            // order.
            foreach (TextBox tb in lstTableDataTextbox)
            {
                this.Controls.Add(tb);
            }
            foreach (Label tl in lstTableDataLabel)
            {
                this.Controls.Add(tl);
            }

        }

        private void btnWriteAll_Click(object sender, EventArgs e)
        {
           decimal value;

            //Parse all textboxes to decimal
            short[] regValues = new short[20*2];
            // Each value takes two 16-bit registers, so value i fills offsets 2i and 2i+1 of the
            // 40-entry array.
            for (int index=0; index < startXposition; index++)
            {
                // An empty or non-numeric box fails TryParse, which uses the current culture's
                // number format.
                if (Decimal.TryParse(lstTableDataTextbox[index].Text, out value) == true)
                {

                    ConversionTool.Encode((byte)RegisterValueFormat.FLOAT32, value, index*2, regValues);

                }
                else
                {
                    // The handler stops at the first bad box. Values already encoded are thrown
                    // away and nothing is queued.
                    MessageBox.Show("Parsing error in textbox: " + index.ToString());
                    return;
                }
            }
            ManualModbusAction mma = new ManualModbusAction();
            mma.FuncCode = ModBusFunctionCode.WRITE_MULTIPLE_REGISTERS;
            // The 40 registers cover 46003 through 46042, which is the Table content (0) to (19)
            // block that production_node defines.
            mma.registerAddress = 46003;
            mma.SetSendData(regValues);
            mma.slave = this.slaveAddress;
            // The request is only queued here; sending it is left to the Modbus object.
            modbus.AddModbusActionToQueue(mma);

        }
        #region INTERFACE
        /// <summary>
        /// Calling this again replaces the link and address used by later writes.
        /// </summary>
        public void SetModBus(Modbus modbus, byte slaveAddress)
        {
            this.modbus = modbus;
            this.slaveAddress = slaveAddress;
            
            
        }

        #endregion
    }
}
