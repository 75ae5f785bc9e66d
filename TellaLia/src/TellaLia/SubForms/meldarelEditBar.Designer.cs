using System.ComponentModel;

namespace TellaLia.SubForms
{
	partial class meldarelEditBar
	{
		private IContainer components;
		private System.Windows.Forms.Button btnEnterEdit;
		private System.Windows.Forms.Button btnConfirm;
		private System.Windows.Forms.Button btnDiscard;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rbAdvanced;
		private System.Windows.Forms.RadioButton rbNormalMode;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnEnterEdit = new System.Windows.Forms.Button();
			this.btnConfirm = new System.Windows.Forms.Button();
			this.btnDiscard = new System.Windows.Forms.Button();
			this.labelStatus = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rbNormalMode = new System.Windows.Forms.RadioButton();
			this.rbAdvanced = new System.Windows.Forms.RadioButton();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnEnterEdit
			// 
			this.btnEnterEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEnterEdit.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.btnEnterEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEnterEdit.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.btnEnterEdit.ForeColor = System.Drawing.Color.Navy;
			this.btnEnterEdit.Location = new System.Drawing.Point(15, 3);
			this.btnEnterEdit.Margin = new System.Windows.Forms.Padding(0);
			this.btnEnterEdit.Name = "btnEnterEdit";
			this.btnEnterEdit.Size = new System.Drawing.Size(124, 23);
			this.btnEnterEdit.TabIndex = 5;
			this.btnEnterEdit.Text = "Open Edit Mode";
			this.btnEnterEdit.UseVisualStyleBackColor = false;
			this.btnEnterEdit.Click += new System.EventHandler(this.btnEditModeClick);
			// 
			// btnConfirm
			// 
			this.btnConfirm.BackColor = System.Drawing.SystemColors.Control;
			this.btnConfirm.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.btnConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnConfirm.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.btnConfirm.ForeColor = System.Drawing.Color.Green;
			this.btnConfirm.Location = new System.Drawing.Point(213, 3);
			this.btnConfirm.Margin = new System.Windows.Forms.Padding(0);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(124, 23);
			this.btnConfirm.TabIndex = 1;
			this.btnConfirm.Text = "Confirm Changes";
			this.btnConfirm.UseVisualStyleBackColor = false;
			this.btnConfirm.Visible = false;
			this.btnConfirm.Click += new System.EventHandler(this.btnEditModeClick);
			// 
			// btnDiscard
			// 
			this.btnDiscard.BackColor = System.Drawing.SystemColors.Control;
			this.btnDiscard.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
			this.btnDiscard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDiscard.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.btnDiscard.ForeColor = System.Drawing.Color.DarkRed;
			this.btnDiscard.Location = new System.Drawing.Point(343, 3);
			this.btnDiscard.Margin = new System.Windows.Forms.Padding(0);
			this.btnDiscard.Name = "btnDiscard";
			this.btnDiscard.Size = new System.Drawing.Size(124, 23);
			this.btnDiscard.TabIndex = 2;
			this.btnDiscard.Text = "Discard Changes";
			this.btnDiscard.UseVisualStyleBackColor = false;
			this.btnDiscard.Visible = false;
			this.btnDiscard.Click += new System.EventHandler(this.btnEditModeClick);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.labelStatus.ForeColor = System.Drawing.Color.Navy;
			this.labelStatus.Location = new System.Drawing.Point(30, 8);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(93, 13);
			this.labelStatus.TabIndex = 1;
			this.labelStatus.Text = "Edit Mode Active";
			this.labelStatus.Visible = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rbNormalMode);
			this.panel2.Controls.Add(this.btnDiscard);
			this.panel2.Controls.Add(this.labelStatus);
			this.panel2.Controls.Add(this.btnConfirm);
			this.panel2.Controls.Add(this.rbAdvanced);
			this.panel2.Controls.Add(this.btnEnterEdit);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(763, 29);
			this.panel2.TabIndex = 0;
			// 
			// rbNormalMode
			// 
			this.rbNormalMode.AutoSize = true;
			this.rbNormalMode.Checked = true;
			this.rbNormalMode.Enabled = false;
			this.rbNormalMode.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.rbNormalMode.Location = new System.Drawing.Point(578, 6);
			this.rbNormalMode.Name = "rbNormalMode";
			this.rbNormalMode.Size = new System.Drawing.Size(72, 17);
			this.rbNormalMode.TabIndex = 3;
			this.rbNormalMode.TabStop = true;
			this.rbNormalMode.Text = "Standard";
			this.rbNormalMode.UseVisualStyleBackColor = true;
			this.rbNormalMode.Visible = false;
			this.rbNormalMode.CheckedChanged += new System.EventHandler(this.rbNormalModeChanged);
			// 
			// rbAdvanced
			// 
			this.rbAdvanced.AutoSize = true;
			this.rbAdvanced.Enabled = false;
			this.rbAdvanced.Font = new System.Drawing.Font("Segoe UI", 8F);
			this.rbAdvanced.Location = new System.Drawing.Point(658, 6);
			this.rbAdvanced.Name = "rbAdvanced";
			this.rbAdvanced.Size = new System.Drawing.Size(75, 17);
			this.rbAdvanced.TabIndex = 4;
			this.rbAdvanced.Text = "Advanced";
			this.rbAdvanced.UseVisualStyleBackColor = true;
			this.rbAdvanced.Visible = false;
			// 
			// meldarelEditBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.panel2);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(5000, 32);
			this.MinimumSize = new System.Drawing.Size(50, 29);
			this.Name = "meldarelEditBar";
			this.Size = new System.Drawing.Size(874, 29);
			this.Load += new System.EventHandler(this.barEditMode_Load);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
