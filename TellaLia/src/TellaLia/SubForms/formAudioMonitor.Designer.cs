namespace TellaLia.SubForms
{
    partial class formAudioMonitor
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
            timerRefresco = new System.Windows.Forms.Timer(components);
            groupBox3 = new System.Windows.Forms.GroupBox();
            dgAesRx = new System.Windows.Forms.DataGridView();
            colRxLink = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colVum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxStreamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxStreamIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxStreamPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxEncrypted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colRxQors1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxQors2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxQors3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxLost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxOutOfTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox4 = new System.Windows.Forms.GroupBox();
            dgAesTx = new System.Windows.Forms.DataGridView();
            colTxTransmit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colVumTx = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxStreamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxStreamIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxStreamPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxEncrypted = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colTxSap = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            colTxChNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxOutOfTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colTxSendFails = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox5 = new System.Windows.Forms.GroupBox();
            btnResetStats = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            dgPtp = new System.Windows.Forms.DataGridView();
            panelGeneral = new System.Windows.Forms.TableLayoutPanel();
            groupBox2 = new System.Windows.Forms.GroupBox();
            dgVumeters = new System.Windows.Forms.DataGridView();
            colInput1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colInput2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colOutput1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colOutput2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgAesRx).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgAesTx).BeginInit();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgPtp).BeginInit();
            panelGeneral.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgVumeters).BeginInit();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 250;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgAesRx);
            groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(3, 153);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(794, 104);
            groupBox3.TabIndex = 0;
            groupBox3.TabStop = false;
            groupBox3.Text = "AES67 Rx Slots";
            // 
            // dgAesRx
            // 
            dgAesRx.AllowUserToAddRows = false;
            dgAesRx.AllowUserToDeleteRows = false;
            dgAesRx.BackgroundColor = System.Drawing.Color.Silver;
            dgAesRx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgAesRx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgAesRx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgAesRx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colRxLink, colVum, colRxStreamId, colRxStreamIp, colRxStreamPort, colRxChannel, colRxEncrypted, colRxQors1, colRxQors2, colRxQors3, colRxLost, colRxOutOfTime });
            dgAesRx.Dock = System.Windows.Forms.DockStyle.Fill;
            dgAesRx.EnableHeadersVisualStyles = false;
            dgAesRx.GridColor = System.Drawing.Color.Silver;
            dgAesRx.Location = new System.Drawing.Point(3, 16);
            dgAesRx.Name = "dgAesRx";
            dgAesRx.ReadOnly = true;
            dgAesRx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgAesRx.RowHeadersVisible = false;
            dgAesRx.Size = new System.Drawing.Size(788, 85);
            dgAesRx.TabIndex = 2;
            dgAesRx.SelectionChanged += dgAesRx_SelectionChanged;
            // 
            // colRxLink
            // 
            colRxLink.HeaderText = "Link";
            colRxLink.MinimumWidth = 10;
            colRxLink.Name = "colRxLink";
            colRxLink.ReadOnly = true;
            colRxLink.Width = 30;
            // 
            // colVum
            // 
            colVum.HeaderText = "Local Vumeter";
            colVum.MinimumWidth = 30;
            colVum.Name = "colVum";
            colVum.ReadOnly = true;
            colVum.Width = 50;
            // 
            // colRxStreamId
            // 
            colRxStreamId.HeaderText = "StreamId";
            colRxStreamId.MinimumWidth = 30;
            colRxStreamId.Name = "colRxStreamId";
            colRxStreamId.ReadOnly = true;
            colRxStreamId.Width = 60;
            // 
            // colRxStreamIp
            // 
            colRxStreamIp.HeaderText = "StreamIp";
            colRxStreamIp.MinimumWidth = 30;
            colRxStreamIp.Name = "colRxStreamIp";
            colRxStreamIp.ReadOnly = true;
            colRxStreamIp.Width = 120;
            // 
            // colRxStreamPort
            // 
            colRxStreamPort.HeaderText = "StreamPort";
            colRxStreamPort.MinimumWidth = 30;
            colRxStreamPort.Name = "colRxStreamPort";
            colRxStreamPort.ReadOnly = true;
            colRxStreamPort.Width = 60;
            // 
            // colRxChannel
            // 
            colRxChannel.HeaderText = "Channel";
            colRxChannel.MinimumWidth = 30;
            colRxChannel.Name = "colRxChannel";
            colRxChannel.ReadOnly = true;
            colRxChannel.Width = 60;
            // 
            // colRxEncrypted
            // 
            colRxEncrypted.HeaderText = "Encrypted";
            colRxEncrypted.MinimumWidth = 10;
            colRxEncrypted.Name = "colRxEncrypted";
            colRxEncrypted.ReadOnly = true;
            colRxEncrypted.Width = 60;
            // 
            // colRxQors1
            // 
            colRxQors1.HeaderText = "QORS1";
            colRxQors1.MinimumWidth = 30;
            colRxQors1.Name = "colRxQors1";
            colRxQors1.ReadOnly = true;
            colRxQors1.Width = 60;
            // 
            // colRxQors2
            // 
            colRxQors2.HeaderText = "QORS2";
            colRxQors2.MinimumWidth = 30;
            colRxQors2.Name = "colRxQors2";
            colRxQors2.ReadOnly = true;
            colRxQors2.Width = 60;
            // 
            // colRxQors3
            // 
            colRxQors3.HeaderText = "QORS3";
            colRxQors3.MinimumWidth = 30;
            colRxQors3.Name = "colRxQors3";
            colRxQors3.ReadOnly = true;
            colRxQors3.Width = 60;
            // 
            // colRxLost
            // 
            colRxLost.HeaderText = "Lost";
            colRxLost.MinimumWidth = 30;
            colRxLost.Name = "colRxLost";
            colRxLost.ReadOnly = true;
            colRxLost.Width = 60;
            // 
            // colRxOutOfTime
            // 
            colRxOutOfTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colRxOutOfTime.HeaderText = "Out Of Time";
            colRxOutOfTime.MinimumWidth = 30;
            colRxOutOfTime.Name = "colRxOutOfTime";
            colRxOutOfTime.ReadOnly = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(dgAesTx);
            groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(3, 263);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(794, 104);
            groupBox4.TabIndex = 1;
            groupBox4.TabStop = false;
            groupBox4.Text = "AES67 Tx Slots";
            // 
            // dgAesTx
            // 
            dgAesTx.AllowUserToAddRows = false;
            dgAesTx.AllowUserToDeleteRows = false;
            dgAesTx.BackgroundColor = System.Drawing.Color.Silver;
            dgAesTx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgAesTx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgAesTx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgAesTx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colTxTransmit, colVumTx, colTxStreamId, colTxStreamIp, colTxStreamPort, colTxEncrypted, colTxSap, colTxChNum, colTxOutOfTime, colTxSendFails });
            dgAesTx.Dock = System.Windows.Forms.DockStyle.Fill;
            dgAesTx.EnableHeadersVisualStyles = false;
            dgAesTx.GridColor = System.Drawing.Color.Silver;
            dgAesTx.Location = new System.Drawing.Point(3, 16);
            dgAesTx.Name = "dgAesTx";
            dgAesTx.ReadOnly = true;
            dgAesTx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgAesTx.RowHeadersVisible = false;
            dgAesTx.Size = new System.Drawing.Size(788, 85);
            dgAesTx.TabIndex = 2;
            dgAesTx.SelectionChanged += dgAesTx_SelectionChanged;
            // 
            // colTxTransmit
            // 
            colTxTransmit.HeaderText = "Transmit";
            colTxTransmit.MinimumWidth = 30;
            colTxTransmit.Name = "colTxTransmit";
            colTxTransmit.ReadOnly = true;
            colTxTransmit.Width = 50;
            // 
            // colVumTx
            // 
            colVumTx.HeaderText = "Local Vumeter";
            colVumTx.MinimumWidth = 30;
            colVumTx.Name = "colVumTx";
            colVumTx.ReadOnly = true;
            colVumTx.Width = 50;
            // 
            // colTxStreamId
            // 
            colTxStreamId.HeaderText = "Stream Id";
            colTxStreamId.MinimumWidth = 30;
            colTxStreamId.Name = "colTxStreamId";
            colTxStreamId.ReadOnly = true;
            colTxStreamId.Width = 60;
            // 
            // colTxStreamIp
            // 
            colTxStreamIp.HeaderText = "Stream IP";
            colTxStreamIp.MinimumWidth = 30;
            colTxStreamIp.Name = "colTxStreamIp";
            colTxStreamIp.ReadOnly = true;
            colTxStreamIp.Width = 120;
            // 
            // colTxStreamPort
            // 
            colTxStreamPort.HeaderText = "Stream Port";
            colTxStreamPort.MinimumWidth = 30;
            colTxStreamPort.Name = "colTxStreamPort";
            colTxStreamPort.ReadOnly = true;
            colTxStreamPort.Width = 60;
            // 
            // colTxEncrypted
            // 
            colTxEncrypted.HeaderText = "Encrypted";
            colTxEncrypted.MinimumWidth = 10;
            colTxEncrypted.Name = "colTxEncrypted";
            colTxEncrypted.ReadOnly = true;
            colTxEncrypted.Width = 60;
            // 
            // colTxSap
            // 
            colTxSap.HeaderText = "SAP Announce";
            colTxSap.MinimumWidth = 10;
            colTxSap.Name = "colTxSap";
            colTxSap.ReadOnly = true;
            colTxSap.Width = 60;
            // 
            // colTxChNum
            // 
            colTxChNum.HeaderText = "Ch. Num";
            colTxChNum.MinimumWidth = 30;
            colTxChNum.Name = "colTxChNum";
            colTxChNum.ReadOnly = true;
            colTxChNum.Width = 60;
            // 
            // colTxOutOfTime
            // 
            colTxOutOfTime.HeaderText = "Out Of Time";
            colTxOutOfTime.MinimumWidth = 30;
            colTxOutOfTime.Name = "colTxOutOfTime";
            colTxOutOfTime.ReadOnly = true;
            colTxOutOfTime.Width = 115;
            // 
            // colTxSendFails
            // 
            colTxSendFails.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colTxSendFails.HeaderText = "Send Fails";
            colTxSendFails.MinimumWidth = 30;
            colTxSendFails.Name = "colTxSendFails";
            colTxSendFails.ReadOnly = true;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(btnResetStats);
            groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(3, 373);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(794, 158);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "Control";
            // 
            // btnResetStats
            // 
            btnResetStats.BackColor = System.Drawing.SystemColors.Control;
            btnResetStats.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnResetStats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResetStats.Location = new System.Drawing.Point(6, 19);
            btnResetStats.Name = "btnResetStats";
            btnResetStats.Size = new System.Drawing.Size(118, 23);
            btnResetStats.TabIndex = 2;
            btnResetStats.Text = "Reset AES67 Stats";
            btnResetStats.UseVisualStyleBackColor = false;
            btnResetStats.Click += btnResetStats_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dgPtp);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 78);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(794, 69);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "PTPv2 Runtime Status";
            // 
            // dgPtp
            // 
            dgPtp.AllowUserToAddRows = false;
            dgPtp.AllowUserToDeleteRows = false;
            dgPtp.BackgroundColor = System.Drawing.Color.Silver;
            dgPtp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgPtp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgPtp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgPtp.Dock = System.Windows.Forms.DockStyle.Fill;
            dgPtp.EnableHeadersVisualStyles = false;
            dgPtp.GridColor = System.Drawing.Color.Silver;
            dgPtp.Location = new System.Drawing.Point(3, 16);
            dgPtp.Name = "dgPtp";
            dgPtp.ReadOnly = true;
            dgPtp.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgPtp.RowHeadersVisible = false;
            dgPtp.Size = new System.Drawing.Size(788, 50);
            dgPtp.TabIndex = 1;
            dgPtp.SelectionChanged += dgPtp_SelectionChanged;
            // 
            // panelGeneral
            // 
            panelGeneral.ColumnCount = 1;
            panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelGeneral.Controls.Add(groupBox2, 0, 0);
            panelGeneral.Controls.Add(groupBox1, 0, 1);
            panelGeneral.Controls.Add(groupBox3, 0, 2);
            panelGeneral.Controls.Add(groupBox4, 0, 3);
            panelGeneral.Controls.Add(groupBox5, 0, 4);
            panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGeneral.Location = new System.Drawing.Point(0, 0);
            panelGeneral.Name = "panelGeneral";
            panelGeneral.RowCount = 5;
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            panelGeneral.Size = new System.Drawing.Size(800, 534);
            panelGeneral.TabIndex = 5;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dgVumeters);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(794, 69);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            groupBox2.Text = "Physical Vumeters [dB]";
            // 
            // dgVumeters
            // 
            dgVumeters.AllowUserToAddRows = false;
            dgVumeters.AllowUserToDeleteRows = false;
            dgVumeters.BackgroundColor = System.Drawing.Color.Silver;
            dgVumeters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgVumeters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgVumeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgVumeters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colInput1, colInput2, colOutput1, colOutput2 });
            dgVumeters.Dock = System.Windows.Forms.DockStyle.Fill;
            dgVumeters.EnableHeadersVisualStyles = false;
            dgVumeters.GridColor = System.Drawing.Color.Silver;
            dgVumeters.Location = new System.Drawing.Point(3, 16);
            dgVumeters.Name = "dgVumeters";
            dgVumeters.ReadOnly = true;
            dgVumeters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgVumeters.RowHeadersVisible = false;
            dgVumeters.Size = new System.Drawing.Size(788, 50);
            dgVumeters.TabIndex = 1;
            dgVumeters.SelectionChanged += dgVumeters_SelectionChanged;
            // 
            // colInput1
            // 
            colInput1.HeaderText = "Line Input 1";
            colInput1.MinimumWidth = 30;
            colInput1.Name = "colInput1";
            colInput1.ReadOnly = true;
            // 
            // colInput2
            // 
            colInput2.HeaderText = "Line Input 2 (ACSI)";
            colInput2.MinimumWidth = 30;
            colInput2.Name = "colInput2";
            colInput2.ReadOnly = true;
            // 
            // colOutput1
            // 
            colOutput1.HeaderText = "Line Output 1";
            colOutput1.MinimumWidth = 30;
            colOutput1.Name = "colOutput1";
            colOutput1.ReadOnly = true;
            // 
            // colOutput2
            // 
            colOutput2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            colOutput2.HeaderText = "Line Output 2 (ACSI)";
            colOutput2.MinimumWidth = 30;
            colOutput2.Name = "colOutput2";
            colOutput2.ReadOnly = true;
            // 
            // formAudioMonitor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(800, 534);
            Controls.Add(panelGeneral);
            Name = "formAudioMonitor";
            Text = "formAudioMonitor";
            FormClosing += formAudioMonitor_FormClosing;
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgAesRx).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgAesTx).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgPtp).EndInit();
            panelGeneral.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgVumeters).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Timer timerRefresco;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dgPtp;
        private System.Windows.Forms.TableLayoutPanel panelGeneral;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView dgAesRx;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgAesTx;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnResetStats;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dgVumeters;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTxTransmit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVumTx;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxStreamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxStreamIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxStreamPort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTxEncrypted;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colTxSap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxChNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxOutOfTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTxSendFails;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInput1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInput2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutput1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOutput2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRxLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxChannel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRxEncrypted;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxQors1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxQors2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxQors3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxLost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxOutOfTime;
    }
}
