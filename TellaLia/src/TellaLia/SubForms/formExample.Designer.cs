namespace TellaLia.SubForms
{
	partial class formExample
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.meldarelEditBar1 = new meldarelEditBar();
			this.timerRefresco = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// meldarelEditBar1
			// 
			this.meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
			this.meldarelEditBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
			this.meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
			this.meldarelEditBar1.MaximumSize = new System.Drawing.Size(5000, 29);
			this.meldarelEditBar1.MinimumSize = new System.Drawing.Size(50, 29);
			this.meldarelEditBar1.Name = "meldarelEditBar1";
			this.meldarelEditBar1.Size = new System.Drawing.Size(800, 29);
			this.meldarelEditBar1.TabIndex = 0;
			this.meldarelEditBar1.EditModeChanged += new EditModeChangedEventHandler(this.meldarelEditBar1_EditModeChanged);
			// 
			// timerRefresco
			// 
			this.timerRefresco.Enabled = true;
			this.timerRefresco.Interval = 500;
			this.timerRefresco.Tick += new System.EventHandler(this.timerRefresco_Tick);
			// 
			// formExample
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 450);
			this.Controls.Add(this.meldarelEditBar1);
			this.Name = "formExample";
			this.Text = "formExample";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formExample_FormClosing);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Timer timerRefresco;

		#endregion

		#region CUSTOM CONTROLS
		private meldarelEditBar meldarelEditBar1;
		#endregion

	}
}
