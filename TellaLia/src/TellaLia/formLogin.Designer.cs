namespace TellaLia
{
    partial class formLogin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelLevel = new System.Windows.Forms.Label();
            this.numLevel = new System.Windows.Forms.NumericUpDown();
            this.checkRemember = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLevel
            // 
            this.labelLevel.AutoSize = true;
            this.labelLevel.Location = new System.Drawing.Point(12, 15);
            this.labelLevel.Name = "labelLevel";
            this.labelLevel.Text = "Access level:";
            // 
            // numLevel
            // 
            this.numLevel.Location = new System.Drawing.Point(110, 12);
            this.numLevel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numLevel.Maximum = new decimal(new int[] { MAX_ACCESS_LEVEL, 0, 0, 0 });
            this.numLevel.Name = "numLevel";
            this.numLevel.Size = new System.Drawing.Size(60, 20);
            this.numLevel.TabIndex = 0;
            this.numLevel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // checkRemember
            // 
            this.checkRemember.AutoSize = true;
            this.checkRemember.Location = new System.Drawing.Point(12, 45);
            this.checkRemember.Name = "checkRemember";
            this.checkRemember.TabIndex = 1;
            this.checkRemember.Text = "Remember";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(95, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // formLogin
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(190, 110);
            this.Controls.Add(this.labelLevel);
            this.Controls.Add(this.numLevel);
            this.Controls.Add(this.checkRemember);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formLogin";
            this.ShowInTaskbar = false;
            this.Text = "Login";
            ((System.ComponentModel.ISupportInitialize)(this.numLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelLevel;
        private System.Windows.Forms.NumericUpDown numLevel;
        private System.Windows.Forms.CheckBox checkRemember;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
