namespace TellaLia
{
    partial class meldarelCheckControl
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
            labelTitle = new System.Windows.Forms.Label();
            checkBox1 = new System.Windows.Forms.CheckBox();
            SuspendLayout();
            // 
            // labelTitle
            // 
            labelTitle.Location = new System.Drawing.Point(1, -1);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(70, 22);
            labelTitle.TabIndex = 2;
            labelTitle.Text = "Parameter:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.ForeColor = System.Drawing.Color.Black;
            checkBox1.Location = new System.Drawing.Point(76, 6);
            checkBox1.Name = "checkBox1";
            checkBox1.Size = new System.Drawing.Size(15, 14);
            checkBox1.TabIndex = 3;
            checkBox1.UseVisualStyleBackColor = true;
            checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // meldarelCheckControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(checkBox1);
            Controls.Add(labelTitle);
            Margin = new System.Windows.Forms.Padding(0);
            MinimumSize = new System.Drawing.Size(70, 23);
            Name = "meldarelCheckControl";
            Size = new System.Drawing.Size(102, 23);
            Load += new System.EventHandler(meldarelCheckControl_Load);
            Resize += new System.EventHandler(meldarelCheckControl_Resize);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
