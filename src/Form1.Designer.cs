namespace PelbeLix
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlConnection = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbHost = new System.Windows.Forms.TextBox();
            this.cbTransport = new System.Windows.Forms.ComboBox();
            this.lblBridgeAddress = new System.Windows.Forms.Label();
            this.nudBridgeAddress = new System.Windows.Forms.NumericUpDown();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.cbRetryOnTimeout = new System.Windows.Forms.CheckBox();
            this.lblConnection = new System.Windows.Forms.Label();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.lbNodes = new System.Windows.Forms.ListBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbBridges = new System.Windows.Forms.ListBox();
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabRegisters = new System.Windows.Forms.TabPage();
            this.dgvRegisters = new System.Windows.Forms.DataGridView();
            this.pnlNode = new System.Windows.Forms.Panel();
            this.pnlRegisterButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRead = new System.Windows.Forms.Button();
            this.tbWriteValue = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.tabBind = new System.Windows.Forms.TabPage();
            this.tabFirmware = new System.Windows.Forms.TabPage();
            this.dgvLog = new System.Windows.Forms.DataGridView();
            this.pnlConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBridgeAddress)).BeginInit();
            this.pnlLeft.SuspendLayout();
            this.tabs.SuspendLayout();
            this.tabRegisters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegisters)).BeginInit();
            this.pnlRegisterButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlConnection
            // 
            this.pnlConnection.Controls.Add(this.lblHost);
            this.pnlConnection.Controls.Add(this.tbHost);
            this.pnlConnection.Controls.Add(this.cbTransport);
            this.pnlConnection.Controls.Add(this.lblBridgeAddress);
            this.pnlConnection.Controls.Add(this.nudBridgeAddress);
            this.pnlConnection.Controls.Add(this.btnConnect);
            this.pnlConnection.Controls.Add(this.btnDisconnect);
            this.pnlConnection.Controls.Add(this.cbRetryOnTimeout);
            this.pnlConnection.Controls.Add(this.lblConnection);
            this.pnlConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlConnection.Name = "pnlConnection";
            this.pnlConnection.Size = new System.Drawing.Size(984, 32);
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblHost.Name = "lblHost";
            this.lblHost.Text = "Host";
            // 
            // tbHost
            // 
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new System.Drawing.Size(140, 20);
            // 
            // cbTransport
            // 
            this.cbTransport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTransport.Items.AddRange(new object[] {
            "TCP client (502)",
            "TCP listener (502)",
            "Secure WebSocket (443)"});
            this.cbTransport.Name = "cbTransport";
            this.cbTransport.Size = new System.Drawing.Size(160, 21);
            // 
            // lblBridgeAddress
            // 
            this.lblBridgeAddress.AutoSize = true;
            this.lblBridgeAddress.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblBridgeAddress.Name = "lblBridgeAddress";
            this.lblBridgeAddress.Text = "Bridge address";
            // 
            // nudBridgeAddress
            // 
            this.nudBridgeAddress.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.nudBridgeAddress.Name = "nudBridgeAddress";
            this.nudBridgeAddress.Size = new System.Drawing.Size(50, 20);
            this.nudBridgeAddress.ValueChanged += new System.EventHandler(this.nudBridgeAddress_ValueChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Image = global::PelbeLix.Properties.Resources.Connect;
            this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 24);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Image = global::PelbeLix.Properties.Resources.Disconnect;
            this.btnDisconnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(95, 24);
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // cbRetryOnTimeout
            // 
            this.cbRetryOnTimeout.AutoSize = true;
            this.cbRetryOnTimeout.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.cbRetryOnTimeout.Name = "cbRetryOnTimeout";
            this.cbRetryOnTimeout.Text = "Retry on timeout";
            this.cbRetryOnTimeout.CheckedChanged += new System.EventHandler(this.cbRetryOnTimeout_CheckedChanged);
            // 
            // lblConnection
            // 
            this.lblConnection.AutoSize = true;
            this.lblConnection.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "Disconnected";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.lbNodes);
            this.pnlLeft.Controls.Add(this.btnRefresh);
            this.pnlLeft.Controls.Add(this.lbBridges);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(220, 400);
            // 
            // lbNodes
            // 
            this.lbNodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbNodes.Name = "lbNodes";
            this.lbNodes.SelectedIndexChanged += new System.EventHandler(this.lbNodes_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRefresh.Image = global::PelbeLix.Properties.Resources.Refresh;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(220, 24);
            this.btnRefresh.Text = "Refresh nodes";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbBridges
            // 
            this.lbBridges.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbBridges.Name = "lbBridges";
            this.lbBridges.Size = new System.Drawing.Size(220, 80);
            this.lbBridges.SelectedIndexChanged += new System.EventHandler(this.lbBridges_SelectedIndexChanged);
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabRegisters);
            this.tabs.Controls.Add(this.tabBind);
            this.tabs.Controls.Add(this.tabFirmware);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndexChanged += new System.EventHandler(this.tabs_SelectedIndexChanged);
            // 
            // tabRegisters
            // 
            this.tabRegisters.Controls.Add(this.dgvRegisters);
            this.tabRegisters.Controls.Add(this.pnlNode);
            this.tabRegisters.Controls.Add(this.pnlRegisterButtons);
            this.tabRegisters.Name = "tabRegisters";
            this.tabRegisters.Text = "Registers";
            // 
            // dgvRegisters
            // 
            this.dgvRegisters.AllowUserToAddRows = false;
            this.dgvRegisters.AllowUserToDeleteRows = false;
            this.dgvRegisters.AutoGenerateColumns = false;
            this.dgvRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRegisters.Name = "dgvRegisters";
            this.dgvRegisters.ReadOnly = true;
            this.dgvRegisters.RowHeadersVisible = false;
            this.dgvRegisters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Name", DataPropertyName = "Name", Width = 200 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Address", DataPropertyName = "RegisterAddress", Width = 60 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Length", DataPropertyName = "Length", Width = 50 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Access", DataPropertyName = "Access", Width = 70 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Format", DataPropertyName = "RegisterFormat", Width = 90 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { HeaderText = "Value", DataPropertyName = "Data", Width = 150 });
            this.dgvRegisters.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { HeaderText = "From event", DataPropertyName = "DataFromEvent", Width = 70 });
            // 
            // pnlNode
            // 
            this.pnlNode.AutoScroll = true;
            this.pnlNode.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNode.Name = "pnlNode";
            this.pnlNode.Size = new System.Drawing.Size(300, 300);
            this.pnlNode.Visible = false;
            // 
            // pnlRegisterButtons
            // 
            this.pnlRegisterButtons.Controls.Add(this.btnRead);
            this.pnlRegisterButtons.Controls.Add(this.tbWriteValue);
            this.pnlRegisterButtons.Controls.Add(this.btnWrite);
            this.pnlRegisterButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRegisterButtons.Name = "pnlRegisterButtons";
            this.pnlRegisterButtons.Size = new System.Drawing.Size(700, 30);
            // 
            // btnRead
            // 
            this.btnRead.Name = "btnRead";
            this.btnRead.Text = "Read";
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // tbWriteValue
            // 
            this.tbWriteValue.Name = "tbWriteValue";
            this.tbWriteValue.Size = new System.Drawing.Size(200, 20);
            // 
            // btnWrite
            // 
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Text = "Write";
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // tabBind
            // 
            this.tabBind.Name = "tabBind";
            this.tabBind.Text = "Bind device";
            // 
            // tabFirmware
            // 
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Text = "Firmware";
            // 
            // dgvLog
            // 
            this.dgvLog.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvLog.Name = "dgvLog";
            this.dgvLog.Size = new System.Drawing.Size(984, 180);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.dgvLog);
            this.Controls.Add(this.pnlConnection);
            this.Name = "Form1";
            this.Text = "PelbeLix";
            this.pnlConnection.ResumeLayout(false);
            this.pnlConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBridgeAddress)).EndInit();
            this.pnlLeft.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.tabRegisters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegisters)).EndInit();
            this.pnlRegisterButtons.ResumeLayout(false);
            this.pnlRegisterButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLog)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlConnection;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox tbHost;
        private System.Windows.Forms.ComboBox cbTransport;
        private System.Windows.Forms.Label lblBridgeAddress;
        private System.Windows.Forms.NumericUpDown nudBridgeAddress;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.CheckBox cbRetryOnTimeout;
        private System.Windows.Forms.Label lblConnection;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.ListBox lbNodes;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ListBox lbBridges;
        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabRegisters;
        private System.Windows.Forms.DataGridView dgvRegisters;
        private System.Windows.Forms.Panel pnlNode;
        private System.Windows.Forms.FlowLayoutPanel pnlRegisterButtons;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox tbWriteValue;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.TabPage tabBind;
        private System.Windows.Forms.TabPage tabFirmware;
        private System.Windows.Forms.DataGridView dgvLog;
    }
}
