namespace PelbeLix.supported_nodes
{
    partial class ProductionNodeControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnWriteAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnWriteAll
            // 
            this.btnWriteAll.Location = new System.Drawing.Point(20, 15);
            this.btnWriteAll.Name = "btnWriteAll";
            this.btnWriteAll.Size = new System.Drawing.Size(118, 23);
            this.btnWriteAll.TabIndex = 0;
            this.btnWriteAll.Text = "WRITE CONTENT";
            this.btnWriteAll.UseVisualStyleBackColor = true;
            this.btnWriteAll.Click += new System.EventHandler(this.btnWriteAll_Click);
            // 
            // ProductionNodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnWriteAll);
            this.Name = "ProductionNodeControl";
            this.Size = new System.Drawing.Size(210, 500);
            this.Load += new System.EventHandler(this.ProductionNodeControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnWriteAll;
    }
}
