namespace TellaLia.SubForms
{
    partial class formEthMonitor
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			components = new System.ComponentModel.Container();
			timerRefresco = new System.Windows.Forms.Timer(components);
			panelGeneral = new System.Windows.Forms.TableLayoutPanel();
			groupBox1 = new System.Windows.Forms.GroupBox();
			dgSwitch = new System.Windows.Forms.DataGridView();
			groupBox2 = new System.Windows.Forms.GroupBox();
			dgEnet = new System.Windows.Forms.DataGridView();
			groupBox3 = new System.Windows.Forms.GroupBox();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			lblPtpLink = new System.Windows.Forms.Label();
			lblIgmpQuery = new System.Windows.Forms.Label();
			panelGeneral.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgSwitch).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dgEnet).BeginInit();
			groupBox3.SuspendLayout();
			SuspendLayout();
			// 
			// timerRefresco
			// 
			timerRefresco.Enabled = true;
			timerRefresco.Interval = 1000;
			timerRefresco.Tick += timerRefresco_Tick;
			// 
			// panelGeneral
			// 
			panelGeneral.ColumnCount = 1;
			panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			panelGeneral.Controls.Add(groupBox1, 0, 0);
			panelGeneral.Controls.Add(groupBox2, 0, 1);
			panelGeneral.Controls.Add(groupBox3, 0, 2);
			panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			panelGeneral.Location = new System.Drawing.Point(0, 0);
			panelGeneral.Name = "panelGeneral";
			panelGeneral.RowCount = 3;
			panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
			panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			panelGeneral.Size = new System.Drawing.Size(800, 450);
			panelGeneral.TabIndex = 0;
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(dgSwitch);
			groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox1.Location = new System.Drawing.Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(794, 114);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Ethernet Switch Ports";
			// 
			// dgSwitch
			// 
			dgSwitch.AllowUserToAddRows = false;
			dgSwitch.AllowUserToDeleteRows = false;
			dgSwitch.AllowUserToResizeColumns = false;
			dgSwitch.AllowUserToResizeRows = false;
			dgSwitch.BackgroundColor = System.Drawing.Color.Silver;
			dgSwitch.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dgSwitch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dgSwitch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
			dgSwitch.EnableHeadersVisualStyles = false;
			dgSwitch.GridColor = System.Drawing.Color.Silver;
			dgSwitch.Location = new System.Drawing.Point(3, 16);
			dgSwitch.Name = "dgSwitch";
			dgSwitch.ReadOnly = true;
			dgSwitch.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dgSwitch.RowHeadersVisible = false;
			dgSwitch.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgSwitch.Size = new System.Drawing.Size(788, 95);
			dgSwitch.TabIndex = 0;
			dgSwitch.SelectionChanged += dg_SelectionChanged;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(dgEnet);
			groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			groupBox2.Location = new System.Drawing.Point(3, 123);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(794, 79);
			groupBox2.TabIndex = 1;
			groupBox2.TabStop = false;
			groupBox2.Text = "Processor ENET Rx Stats";
			// 
			// dgEnet
			// 
			dgEnet.AllowUserToAddRows = false;
			dgEnet.AllowUserToDeleteRows = false;
			dgEnet.AllowUserToResizeColumns = false;
			dgEnet.AllowUserToResizeRows = false;
			dgEnet.BackgroundColor = System.Drawing.Color.Silver;
			dgEnet.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dgEnet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dgEnet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgEnet.Dock = System.Windows.Forms.DockStyle.Fill;
			dgEnet.EnableHeadersVisualStyles = false;
			dgEnet.GridColor = System.Drawing.Color.Silver;
			dgEnet.Location = new System.Drawing.Point(3, 16);
			dgEnet.Name = "dgEnet";
			dgEnet.ReadOnly = true;
			dgEnet.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dgEnet.RowHeadersVisible = false;
			dgEnet.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgEnet.Size = new System.Drawing.Size(788, 60);
			dgEnet.TabIndex = 0;
			dgEnet.SelectionChanged += dg_SelectionChanged;
			// 
			// groupBox3
			// 
			groupBox3.AutoSize = true;
			groupBox3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			groupBox3.Controls.Add(label2);
			groupBox3.Controls.Add(label1);
			groupBox3.Controls.Add(lblPtpLink);
			groupBox3.Controls.Add(lblIgmpQuery);
			groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			groupBox3.Location = new System.Drawing.Point(3, 208);
			groupBox3.Name = "groupBox3";
			groupBox3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
			groupBox3.Size = new System.Drawing.Size(794, 70);
			groupBox3.TabIndex = 2;
			groupBox3.TabStop = false;
			groupBox3.Text = "General Info";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(6, 45);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(50, 14);
			label2.TabIndex = 1;
			label2.Text = "PTPv2 Link:";
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(6, 22);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(67, 14);
			label1.TabIndex = 0;
			label1.Text = "IGMP Querier:";
			// 
			// lblPtpLink
			// 
			lblPtpLink.AutoSize = true;
			lblPtpLink.Location = new System.Drawing.Point(100, 45);
			lblPtpLink.Name = "lblPtpLink";
			lblPtpLink.Size = new System.Drawing.Size(11, 14);
			lblPtpLink.TabIndex = 1;
			lblPtpLink.Text = "-";
			// 
			// lblIgmpQuery
			// 
			lblIgmpQuery.AutoSize = true;
			lblIgmpQuery.Location = new System.Drawing.Point(100, 22);
			lblIgmpQuery.Name = "lblIgmpQuery";
			lblIgmpQuery.Size = new System.Drawing.Size(11, 14);
			lblIgmpQuery.TabIndex = 0;
			lblIgmpQuery.Text = "-";
			// 
			// formEthMonitor
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(800, 450);
			Controls.Add(panelGeneral);
			Name = "formEthMonitor";
			Text = "Ethernet Traffic Statistics";
			FormClosing += formEthMonitor_FormClosing;
			panelGeneral.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgSwitch).EndInit();
			groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dgEnet).EndInit();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			ResumeLayout(false);
		}

        #endregion
		private System.Windows.Forms.Timer timerRefresco;
		private System.Windows.Forms.TableLayoutPanel panelGeneral;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.DataGridView dgSwitch;
		private System.Windows.Forms.DataGridView dgEnet;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblIgmpQuery;
		private System.Windows.Forms.Label lblPtpLink;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
	}
}
