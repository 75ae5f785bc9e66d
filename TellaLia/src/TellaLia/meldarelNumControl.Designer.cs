namespace TellaLia
{
    partial class meldarelNumControl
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
            labelValue = new System.Windows.Forms.Label();
            labelTitle = new System.Windows.Forms.Label();
            numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).BeginInit();
            SuspendLayout();
            // 
            // labelValue
            // 
            labelValue.Location = new System.Drawing.Point(72, 1);
            labelValue.Margin = new System.Windows.Forms.Padding(0);
            labelValue.Name = "labelValue";
            labelValue.Size = new System.Drawing.Size(150, 22);
            labelValue.TabIndex = 0;
            labelValue.Text = "<Value>";
            labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTitle
            // 
            labelTitle.Location = new System.Drawing.Point(1, 1);
            labelTitle.Name = "labelTitle";
            labelTitle.Size = new System.Drawing.Size(70, 22);
            labelTitle.TabIndex = 2;
            labelTitle.Text = "Parameter:";
            labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new System.Drawing.Point(75, 2);
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new System.Drawing.Size(70, 23);
            numericUpDown1.TabIndex = 3;
            numericUpDown1.ValueChanged += new System.EventHandler(numericUpDown1_ValueChanged);
            numericUpDown1.Leave += new System.EventHandler(numericUpDown_Leave);
            // 
            // meldarelNumControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            Controls.Add(numericUpDown1);
            Controls.Add(labelTitle);
            Controls.Add(labelValue);
            Margin = new System.Windows.Forms.Padding(0);
            MinimumSize = new System.Drawing.Size(70, 23);
            Name = "meldarelNumControl";
            Size = new System.Drawing.Size(150, 23);
            Load += new System.EventHandler(meldarelNumControl_Load);
            Resize += new System.EventHandler(meldarelNumControl_Resize);
            ((System.ComponentModel.ISupportInitialize)numericUpDown1).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
    }
}
