namespace PelbeLix {
    partial class UcBindDevice {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.cbBindingType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblActualBindingStatus = new System.Windows.Forms.Label();
            this.nudUID = new System.Windows.Forms.NumericUpDown();
            this.gbPBB = new System.Windows.Forms.GroupBox();
            this.btnGetPushButtonBinding = new System.Windows.Forms.Button();
            this.btnSetPushButtonBinding = new System.Windows.Forms.Button();
            this.rbPBBOutgoing = new System.Windows.Forms.RadioButton();
            this.rbPBBIncoming = new System.Windows.Forms.RadioButton();
            this.rbPBBDisabled = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnRemoveUID = new System.Windows.Forms.Button();
            this.btnBind = new System.Windows.Forms.Button();
            this.gbSerial = new System.Windows.Forms.GroupBox();
            this.btnSendBindSerial = new System.Windows.Forms.Button();
            this.bndGetBindSerial = new System.Windows.Forms.Button();
            this.tbSerialBind = new System.Windows.Forms.TextBox();
            this.gbProductType = new System.Windows.Forms.GroupBox();
            this.cbPredefinedList = new System.Windows.Forms.ComboBox();
            this.btnUpdateProductType = new System.Windows.Forms.Button();
            this.btnGetProductType = new System.Windows.Forms.Button();
            this.tbPoductTypeRaw = new System.Windows.Forms.TextBox();
            this.nudHwType = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudManufact = new System.Windows.Forms.NumericUpDown();
            this.nudMfGroup = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudUID)).BeginInit();
            this.gbPBB.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbSerial.SuspendLayout();
            this.gbProductType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHwType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudManufact)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMfGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // cbBindingType
            // 
            this.cbBindingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBindingType.FormattingEnabled = true;
            this.cbBindingType.Location = new System.Drawing.Point(127, 24);
            this.cbBindingType.Name = "cbBindingType";
            this.cbBindingType.Size = new System.Drawing.Size(216, 21);
            this.cbBindingType.TabIndex = 3;
            this.cbBindingType.SelectedIndexChanged += new System.EventHandler(this.cbBindingType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 317);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Actual Binding status:";
            // 
            // lblActualBindingStatus
            // 
            this.lblActualBindingStatus.AutoSize = true;
            this.lblActualBindingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActualBindingStatus.Location = new System.Drawing.Point(9, 335);
            this.lblActualBindingStatus.Name = "lblActualBindingStatus";
            this.lblActualBindingStatus.Size = new System.Drawing.Size(81, 13);
            this.lblActualBindingStatus.TabIndex = 12;
            this.lblActualBindingStatus.Text = "N/A (default)";
            // 
            // nudUID
            // 
            this.nudUID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudUID.Location = new System.Drawing.Point(127, 51);
            this.nudUID.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudUID.Name = "nudUID";
            this.nudUID.Size = new System.Drawing.Size(53, 20);
            this.nudUID.TabIndex = 5;
            this.nudUID.ValueChanged += new System.EventHandler(this.nudUID_ValueChanged);
            // 
            // gbPBB
            // 
            this.gbPBB.Controls.Add(this.btnGetPushButtonBinding);
            this.gbPBB.Controls.Add(this.btnSetPushButtonBinding);
            this.gbPBB.Controls.Add(this.rbPBBOutgoing);
            this.gbPBB.Controls.Add(this.rbPBBIncoming);
            this.gbPBB.Controls.Add(this.rbPBBDisabled);
            this.gbPBB.Location = new System.Drawing.Point(5, 222);
            this.gbPBB.Name = "gbPBB";
            this.gbPBB.Size = new System.Drawing.Size(170, 92);
            this.gbPBB.TabIndex = 9;
            this.gbPBB.TabStop = false;
            this.gbPBB.Text = "Push buton binding";
            // 
            // btnGetPushButtonBinding
            // 
            this.btnGetPushButtonBinding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetPushButtonBinding.Location = new System.Drawing.Point(130, 16);
            this.btnGetPushButtonBinding.Name = "btnGetPushButtonBinding";
            this.btnGetPushButtonBinding.Size = new System.Drawing.Size(38, 22);
            this.btnGetPushButtonBinding.TabIndex = 4;
            this.btnGetPushButtonBinding.Text = "Get";
            this.btnGetPushButtonBinding.UseVisualStyleBackColor = true;
            this.btnGetPushButtonBinding.Click += new System.EventHandler(this.btnGetPushButtonBinding_Click);
            // 
            // btnSetPushButtonBinding
            // 
            this.btnSetPushButtonBinding.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetPushButtonBinding.Location = new System.Drawing.Point(88, 16);
            this.btnSetPushButtonBinding.Name = "btnSetPushButtonBinding";
            this.btnSetPushButtonBinding.Size = new System.Drawing.Size(38, 22);
            this.btnSetPushButtonBinding.TabIndex = 3;
            this.btnSetPushButtonBinding.Text = "Set";
            this.btnSetPushButtonBinding.UseVisualStyleBackColor = true;
            this.btnSetPushButtonBinding.Click += new System.EventHandler(this.btnSetPushButtonBinding_Click);
            // 
            // rbPBBOutgoing
            // 
            this.rbPBBOutgoing.AutoSize = true;
            this.rbPBBOutgoing.Location = new System.Drawing.Point(6, 65);
            this.rbPBBOutgoing.Name = "rbPBBOutgoing";
            this.rbPBBOutgoing.Size = new System.Drawing.Size(137, 17);
            this.rbPBBOutgoing.TabIndex = 2;
            this.rbPBBOutgoing.Tag = "2";
            this.rbPBBOutgoing.Text = "Initiate outgoing binding";
            this.rbPBBOutgoing.UseVisualStyleBackColor = true;
            // 
            // rbPBBIncoming
            // 
            this.rbPBBIncoming.AutoSize = true;
            this.rbPBBIncoming.Location = new System.Drawing.Point(6, 42);
            this.rbPBBIncoming.Name = "rbPBBIncoming";
            this.rbPBBIncoming.Size = new System.Drawing.Size(140, 17);
            this.rbPBBIncoming.TabIndex = 1;
            this.rbPBBIncoming.Tag = "1";
            this.rbPBBIncoming.Text = "Enable incoming binding";
            this.rbPBBIncoming.UseVisualStyleBackColor = true;
            // 
            // rbPBBDisabled
            // 
            this.rbPBBDisabled.AutoSize = true;
            this.rbPBBDisabled.Checked = true;
            this.rbPBBDisabled.Location = new System.Drawing.Point(6, 19);
            this.rbPBBDisabled.Name = "rbPBBDisabled";
            this.rbPBBDisabled.Size = new System.Drawing.Size(66, 17);
            this.rbPBBDisabled.TabIndex = 0;
            this.rbPBBDisabled.TabStop = true;
            this.rbPBBDisabled.Tag = "0";
            this.rbPBBDisabled.Text = "Disabled";
            this.rbPBBDisabled.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Initiate binding type:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.btnRemoveUID);
            this.groupBox2.Controls.Add(this.btnBind);
            this.groupBox2.Controls.Add(this.gbSerial);
            this.groupBox2.Controls.Add(this.gbProductType);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.cbBindingType);
            this.groupBox2.Controls.Add(this.lblActualBindingStatus);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.nudUID);
            this.groupBox2.Controls.Add(this.gbPBB);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(370, 361);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Binding";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(308, 317);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 22);
            this.button1.TabIndex = 13;
            this.button1.Text = "Get";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnRemoveUID
            // 
            this.btnRemoveUID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemoveUID.Location = new System.Drawing.Point(281, 79);
            this.btnRemoveUID.Name = "btnRemoveUID";
            this.btnRemoveUID.Size = new System.Drawing.Size(77, 22);
            this.btnRemoveUID.TabIndex = 7;
            this.btnRemoveUID.Text = "Remove";
            this.btnRemoveUID.UseVisualStyleBackColor = true;
            this.btnRemoveUID.Click += new System.EventHandler(this.btnRemoveUID_Click);
            // 
            // btnBind
            // 
            this.btnBind.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBind.Location = new System.Drawing.Point(209, 79);
            this.btnBind.Name = "btnBind";
            this.btnBind.Size = new System.Drawing.Size(66, 22);
            this.btnBind.TabIndex = 6;
            this.btnBind.Text = "Bind";
            this.btnBind.UseVisualStyleBackColor = true;
            this.btnBind.Click += new System.EventHandler(this.btnBind_Click);
            // 
            // gbSerial
            // 
            this.gbSerial.Controls.Add(this.btnSendBindSerial);
            this.gbSerial.Controls.Add(this.bndGetBindSerial);
            this.gbSerial.Controls.Add(this.tbSerialBind);
            this.gbSerial.Location = new System.Drawing.Point(179, 222);
            this.gbSerial.Name = "gbSerial";
            this.gbSerial.Size = new System.Drawing.Size(185, 92);
            this.gbSerial.TabIndex = 10;
            this.gbSerial.TabStop = false;
            this.gbSerial.Text = "Serial Number";
            // 
            // btnSendBindSerial
            // 
            this.btnSendBindSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSendBindSerial.Location = new System.Drawing.Point(129, 19);
            this.btnSendBindSerial.Name = "btnSendBindSerial";
            this.btnSendBindSerial.Size = new System.Drawing.Size(50, 22);
            this.btnSendBindSerial.TabIndex = 1;
            this.btnSendBindSerial.Text = "Set";
            this.btnSendBindSerial.UseVisualStyleBackColor = true;
            this.btnSendBindSerial.Click += new System.EventHandler(this.btnSendBindSerial_Click);
            // 
            // bndGetBindSerial
            // 
            this.bndGetBindSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bndGetBindSerial.Location = new System.Drawing.Point(129, 47);
            this.bndGetBindSerial.Name = "bndGetBindSerial";
            this.bndGetBindSerial.Size = new System.Drawing.Size(50, 22);
            this.bndGetBindSerial.TabIndex = 2;
            this.bndGetBindSerial.Text = "Get";
            this.bndGetBindSerial.UseVisualStyleBackColor = true;
            this.bndGetBindSerial.Click += new System.EventHandler(this.bndGetBindSerial_Click);
            // 
            // tbSerialBind
            // 
            this.tbSerialBind.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSerialBind.Location = new System.Drawing.Point(6, 19);
            this.tbSerialBind.MaxLength = 8;
            this.tbSerialBind.Name = "tbSerialBind";
            this.tbSerialBind.Size = new System.Drawing.Size(117, 31);
            this.tbSerialBind.TabIndex = 0;
            this.tbSerialBind.Text = "ABCDEF";
            this.tbSerialBind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyHexKeyPresses);
            // 
            // gbProductType
            // 
            this.gbProductType.Controls.Add(this.cbPredefinedList);
            this.gbProductType.Controls.Add(this.btnUpdateProductType);
            this.gbProductType.Controls.Add(this.btnGetProductType);
            this.gbProductType.Controls.Add(this.tbPoductTypeRaw);
            this.gbProductType.Controls.Add(this.nudHwType);
            this.gbProductType.Controls.Add(this.label9);
            this.gbProductType.Controls.Add(this.label8);
            this.gbProductType.Controls.Add(this.nudManufact);
            this.gbProductType.Controls.Add(this.nudMfGroup);
            this.gbProductType.Controls.Add(this.label5);
            this.gbProductType.Controls.Add(this.label6);
            this.gbProductType.Location = new System.Drawing.Point(5, 107);
            this.gbProductType.Name = "gbProductType";
            this.gbProductType.Size = new System.Drawing.Size(359, 109);
            this.gbProductType.TabIndex = 8;
            this.gbProductType.TabStop = false;
            this.gbProductType.Text = "Product Type";
            // 
            // cbPredefinedList
            // 
            this.cbPredefinedList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPredefinedList.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPredefinedList.FormattingEnabled = true;
            this.cbPredefinedList.Location = new System.Drawing.Point(10, 82);
            this.cbPredefinedList.Name = "cbPredefinedList";
            this.cbPredefinedList.Size = new System.Drawing.Size(343, 23);
            this.cbPredefinedList.TabIndex = 10;
            this.cbPredefinedList.SelectedIndexChanged += new System.EventHandler(this.cbPredefinedList_SelectedIndexChanged);
            // 
            // btnUpdateProductType
            // 
            this.btnUpdateProductType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateProductType.Location = new System.Drawing.Point(303, 13);
            this.btnUpdateProductType.Name = "btnUpdateProductType";
            this.btnUpdateProductType.Size = new System.Drawing.Size(50, 22);
            this.btnUpdateProductType.TabIndex = 8;
            this.btnUpdateProductType.Text = "Set";
            this.btnUpdateProductType.UseVisualStyleBackColor = true;
            this.btnUpdateProductType.Click += new System.EventHandler(this.btnUpdateProductType_Click);
            // 
            // btnGetProductType
            // 
            this.btnGetProductType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGetProductType.Location = new System.Drawing.Point(303, 43);
            this.btnGetProductType.Name = "btnGetProductType";
            this.btnGetProductType.Size = new System.Drawing.Size(50, 22);
            this.btnGetProductType.TabIndex = 9;
            this.btnGetProductType.Text = "Get";
            this.btnGetProductType.UseVisualStyleBackColor = true;
            this.btnGetProductType.Click += new System.EventHandler(this.btnGetProductType_Click);
            // 
            // tbPoductTypeRaw
            // 
            this.tbPoductTypeRaw.Location = new System.Drawing.Point(235, 45);
            this.tbPoductTypeRaw.MaxLength = 8;
            this.tbPoductTypeRaw.Name = "tbPoductTypeRaw";
            this.tbPoductTypeRaw.Size = new System.Drawing.Size(62, 20);
            this.tbPoductTypeRaw.TabIndex = 7;
            this.tbPoductTypeRaw.Text = "00000000";
            this.tbPoductTypeRaw.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnlyHexKeyPresses);
            this.tbPoductTypeRaw.Leave += new System.EventHandler(this.tbPoductTypeRaw_Leave);
            // 
            // nudHwType
            // 
            this.nudHwType.Location = new System.Drawing.Point(97, 46);
            this.nudHwType.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudHwType.Name = "nudHwType";
            this.nudHwType.Size = new System.Drawing.Size(53, 20);
            this.nudHwType.TabIndex = 3;
            this.nudHwType.ValueChanged += new System.EventHandler(this.nudProdTypeChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(7, 48);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Hw type";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(156, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "RAW hex:";
            // 
            // nudManufact
            // 
            this.nudManufact.Location = new System.Drawing.Point(244, 20);
            this.nudManufact.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudManufact.Name = "nudManufact";
            this.nudManufact.Size = new System.Drawing.Size(53, 20);
            this.nudManufact.TabIndex = 5;
            this.nudManufact.Value = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudManufact.ValueChanged += new System.EventHandler(this.nudProdTypeChanged);
            // 
            // nudMfGroup
            // 
            this.nudMfGroup.Location = new System.Drawing.Point(97, 20);
            this.nudMfGroup.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudMfGroup.Name = "nudMfGroup";
            this.nudMfGroup.Size = new System.Drawing.Size(53, 20);
            this.nudMfGroup.TabIndex = 1;
            this.nudMfGroup.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMfGroup.ValueChanged += new System.EventHandler(this.nudProdTypeChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Manufact group:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(156, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Manufacturer:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Slave UID to bind to:";
            // 
            // UcBindDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Name = "UcBindDevice";
            this.Size = new System.Drawing.Size(370, 361);
            ((System.ComponentModel.ISupportInitialize)(this.nudUID)).EndInit();
            this.gbPBB.ResumeLayout(false);
            this.gbPBB.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbSerial.ResumeLayout(false);
            this.gbSerial.PerformLayout();
            this.gbProductType.ResumeLayout(false);
            this.gbProductType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHwType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudManufact)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMfGroup)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbBindingType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblActualBindingStatus;
        private System.Windows.Forms.NumericUpDown nudUID;
        private System.Windows.Forms.GroupBox gbPBB;
        private System.Windows.Forms.RadioButton rbPBBOutgoing;
        private System.Windows.Forms.RadioButton rbPBBIncoming;
        private System.Windows.Forms.RadioButton rbPBBDisabled;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbProductType;
        private System.Windows.Forms.TextBox tbPoductTypeRaw;
        private System.Windows.Forms.NumericUpDown nudHwType;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudManufact;
        private System.Windows.Forms.NumericUpDown nudMfGroup;
        private System.Windows.Forms.GroupBox gbSerial;
        private System.Windows.Forms.TextBox tbSerialBind;
        private System.Windows.Forms.Button btnBind;
        private System.Windows.Forms.Button btnRemoveUID;
        private System.Windows.Forms.Button btnUpdateProductType;
        private System.Windows.Forms.Button btnGetProductType;
        private System.Windows.Forms.Button btnSendBindSerial;
        private System.Windows.Forms.Button bndGetBindSerial;
        private System.Windows.Forms.Button btnGetPushButtonBinding;
        private System.Windows.Forms.Button btnSetPushButtonBinding;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox cbPredefinedList;
    }
}
