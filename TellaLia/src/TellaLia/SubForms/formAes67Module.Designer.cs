namespace TellaLia.SubForms
{
    partial class formAes67Module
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
            colRxQorJ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxQorJMean = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxQorS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colRxQorSMean = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            groupBoxPtpConfig = new System.Windows.Forms.GroupBox();
            meldarelCheckPtpDisableDelayRequest = new meldarelCheckControl();
            meldarelCheckPtpSlaveOnly = new meldarelCheckControl();
            meldarelNumPtpPrio2 = new meldarelNumControl();
            meldarelNumPtpPrio1 = new meldarelNumControl();
            meldarelNumPtpDomain = new meldarelNumControl();
            meldarelTextPtpIp = new meldarelTextControl();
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
            meldarelEditBar1 = new meldarelEditBar();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgAesRx).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgAesTx).BeginInit();
            groupBoxPtpConfig.SuspendLayout();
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
            timerRefresco.Interval = 200;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgAesRx);
            groupBox3.Dock = DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(3, 425);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(796, 104);
            groupBox3.TabIndex = 5;
            groupBox3.TabStop = false;
            groupBox3.Text = "AES67 Rx Slots Monitor";
            // 
            // dgAesRx
            // 
            dgAesRx.AllowUserToAddRows = false;
            dgAesRx.AllowUserToDeleteRows = false;
            dgAesRx.AllowUserToResizeColumns = false;
            dgAesRx.AllowUserToResizeRows = false;
            dgAesRx.BackgroundColor = System.Drawing.Color.Silver;
            dgAesRx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgAesRx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgAesRx.ColumnHeadersHeight = 30;
            dgAesRx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgAesRx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colRxLink, colVum, colRxStreamId, colRxStreamIp, colRxStreamPort, colRxChannel, colRxEncrypted, colRxQorJ1, colRxQorJMean, colRxQorS1, colRxQorSMean, colRxLost, colRxOutOfTime });
            dgAesRx.Dock = DockStyle.Fill;
            dgAesRx.EnableHeadersVisualStyles = false;
            dgAesRx.GridColor = System.Drawing.Color.Silver;
            dgAesRx.Location = new System.Drawing.Point(3, 16);
            dgAesRx.Name = "dgAesRx";
            dgAesRx.ReadOnly = true;
            dgAesRx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgAesRx.RowHeadersVisible = false;
            dgAesRx.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgAesRx.Size = new System.Drawing.Size(790, 85);
            dgAesRx.TabIndex = 0;
            dgAesRx.SelectionChanged += dg_SelectionChanged;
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
            colVum.SortMode = DataGridViewColumnSortMode.NotSortable;
            colVum.Width = 50;
            // 
            // colRxStreamId
            // 
            colRxStreamId.HeaderText = "Stream Id";
            colRxStreamId.MinimumWidth = 30;
            colRxStreamId.Name = "colRxStreamId";
            colRxStreamId.ReadOnly = true;
            colRxStreamId.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxStreamId.Width = 60;
            // 
            // colRxStreamIp
            // 
            colRxStreamIp.HeaderText = "Stream IP";
            colRxStreamIp.MinimumWidth = 30;
            colRxStreamIp.Name = "colRxStreamIp";
            colRxStreamIp.ReadOnly = true;
            colRxStreamIp.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxStreamIp.Width = 120;
            // 
            // colRxStreamPort
            // 
            colRxStreamPort.HeaderText = "Stream Port";
            colRxStreamPort.MinimumWidth = 30;
            colRxStreamPort.Name = "colRxStreamPort";
            colRxStreamPort.ReadOnly = true;
            colRxStreamPort.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxStreamPort.Width = 60;
            // 
            // colRxChannel
            // 
            colRxChannel.HeaderText = "Channel";
            colRxChannel.MinimumWidth = 30;
            colRxChannel.Name = "colRxChannel";
            colRxChannel.ReadOnly = true;
            colRxChannel.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            // colRxQorJ1
            // 
            colRxQorJ1.HeaderText = "QOR-J (1s)";
            colRxQorJ1.MinimumWidth = 30;
            colRxQorJ1.Name = "colRxQorJ1";
            colRxQorJ1.ReadOnly = true;
            colRxQorJ1.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxQorJ1.Width = 60;
            // 
            // colRxQorJMean
            // 
            colRxQorJMean.HeaderText = "QOR-J (24s)";
            colRxQorJMean.MinimumWidth = 30;
            colRxQorJMean.Name = "colRxQorJMean";
            colRxQorJMean.ReadOnly = true;
            colRxQorJMean.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxQorJMean.Width = 60;
            // 
            // colRxQorS1
            // 
            colRxQorS1.HeaderText = "QOR-S (1s)";
            colRxQorS1.MinimumWidth = 30;
            colRxQorS1.Name = "colRxQorS1";
            colRxQorS1.ReadOnly = true;
            colRxQorS1.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxQorS1.Width = 60;
            // 
            // colRxQorSMean
            // 
            colRxQorSMean.HeaderText = "QOR-S (24s)";
            colRxQorSMean.MinimumWidth = 30;
            colRxQorSMean.Name = "colRxQorSMean";
            colRxQorSMean.ReadOnly = true;
            colRxQorSMean.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxQorSMean.Width = 60;
            // 
            // colRxLost
            // 
            colRxLost.HeaderText = "Lost (RTP seq)";
            colRxLost.MinimumWidth = 30;
            colRxLost.Name = "colRxLost";
            colRxLost.ReadOnly = true;
            colRxLost.SortMode = DataGridViewColumnSortMode.NotSortable;
            colRxLost.Width = 60;
            // 
            // colRxOutOfTime
            // 
            colRxOutOfTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colRxOutOfTime.HeaderText = "Drops (out of time)";
            colRxOutOfTime.MinimumWidth = 50;
            colRxOutOfTime.Name = "colRxOutOfTime";
            colRxOutOfTime.ReadOnly = true;
            colRxOutOfTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(dgAesTx);
            groupBox4.Dock = DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(3, 315);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(796, 104);
            groupBox4.TabIndex = 4;
            groupBox4.TabStop = false;
            groupBox4.Text = "AES67 Tx Slots Monitor";
            // 
            // dgAesTx
            // 
            dgAesTx.AllowUserToAddRows = false;
            dgAesTx.AllowUserToDeleteRows = false;
            dgAesTx.AllowUserToResizeColumns = false;
            dgAesTx.AllowUserToResizeRows = false;
            dgAesTx.BackgroundColor = System.Drawing.Color.Silver;
            dgAesTx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgAesTx.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgAesTx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgAesTx.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colTxTransmit, colVumTx, colTxStreamId, colTxStreamIp, colTxStreamPort, colTxEncrypted, colTxSap, colTxChNum, colTxOutOfTime, colTxSendFails });
            dgAesTx.Dock = DockStyle.Fill;
            dgAesTx.EnableHeadersVisualStyles = false;
            dgAesTx.GridColor = System.Drawing.Color.Silver;
            dgAesTx.Location = new System.Drawing.Point(3, 16);
            dgAesTx.Name = "dgAesTx";
            dgAesTx.ReadOnly = true;
            dgAesTx.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgAesTx.RowHeadersVisible = false;
            dgAesTx.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgAesTx.Size = new System.Drawing.Size(790, 85);
            dgAesTx.TabIndex = 0;
            dgAesTx.SelectionChanged += dg_SelectionChanged;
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
            colVumTx.SortMode = DataGridViewColumnSortMode.NotSortable;
            colVumTx.Width = 50;
            // 
            // colTxStreamId
            // 
            colTxStreamId.HeaderText = "Stream Id";
            colTxStreamId.MinimumWidth = 30;
            colTxStreamId.Name = "colTxStreamId";
            colTxStreamId.ReadOnly = true;
            colTxStreamId.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTxStreamId.Width = 60;
            // 
            // colTxStreamIp
            // 
            colTxStreamIp.HeaderText = "Stream IP";
            colTxStreamIp.MinimumWidth = 30;
            colTxStreamIp.Name = "colTxStreamIp";
            colTxStreamIp.ReadOnly = true;
            colTxStreamIp.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTxStreamIp.Width = 120;
            // 
            // colTxStreamPort
            // 
            colTxStreamPort.HeaderText = "Stream Port";
            colTxStreamPort.MinimumWidth = 30;
            colTxStreamPort.Name = "colTxStreamPort";
            colTxStreamPort.ReadOnly = true;
            colTxStreamPort.SortMode = DataGridViewColumnSortMode.NotSortable;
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
            colTxChNum.HeaderText = "Tx Channels";
            colTxChNum.MinimumWidth = 30;
            colTxChNum.Name = "colTxChNum";
            colTxChNum.ReadOnly = true;
            colTxChNum.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTxChNum.Width = 60;
            // 
            // colTxOutOfTime
            // 
            colTxOutOfTime.HeaderText = "Out Of Time";
            colTxOutOfTime.MinimumWidth = 30;
            colTxOutOfTime.Name = "colTxOutOfTime";
            colTxOutOfTime.ReadOnly = true;
            colTxOutOfTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            colTxOutOfTime.Width = 115;
            // 
            // colTxSendFails
            // 
            colTxSendFails.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colTxSendFails.HeaderText = "Send Fails";
            colTxSendFails.MinimumWidth = 30;
            colTxSendFails.Name = "colTxSendFails";
            colTxSendFails.ReadOnly = true;
            colTxSendFails.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // groupBoxPtpConfig
            // 
            groupBoxPtpConfig.Controls.Add(meldarelCheckPtpDisableDelayRequest);
            groupBoxPtpConfig.Controls.Add(meldarelCheckPtpSlaveOnly);
            groupBoxPtpConfig.Controls.Add(meldarelNumPtpPrio2);
            groupBoxPtpConfig.Controls.Add(meldarelNumPtpPrio1);
            groupBoxPtpConfig.Controls.Add(meldarelNumPtpDomain);
            groupBoxPtpConfig.Controls.Add(meldarelTextPtpIp);
            groupBoxPtpConfig.Dock = DockStyle.Fill;
            groupBoxPtpConfig.Location = new System.Drawing.Point(3, 33);
            groupBoxPtpConfig.Name = "groupBoxPtpConfig";
            groupBoxPtpConfig.Size = new System.Drawing.Size(796, 116);
            groupBoxPtpConfig.TabIndex = 1;
            groupBoxPtpConfig.TabStop = false;
            groupBoxPtpConfig.Text = "PTPv2 Configuration (for AES67)";
            // 
            // meldarelCheckPtpDisableDelayRequest
            // 
            meldarelCheckPtpDisableDelayRequest.Checked = false;
            meldarelCheckPtpDisableDelayRequest.EditModeActive = false;
            meldarelCheckPtpDisableDelayRequest.Enabled = false;
            meldarelCheckPtpDisableDelayRequest.Location = new System.Drawing.Point(188, 40);
            meldarelCheckPtpDisableDelayRequest.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckPtpDisableDelayRequest.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelCheckPtpDisableDelayRequest.Name = "meldarelCheckPtpDisableDelayRequest";
            meldarelCheckPtpDisableDelayRequest.ReadOnly = false;
            meldarelCheckPtpDisableDelayRequest.Size = new System.Drawing.Size(161, 20);
            meldarelCheckPtpDisableDelayRequest.TabIndex = 4;
            meldarelCheckPtpDisableDelayRequest.TitleText = "Disable Delay Calculation:";
            meldarelCheckPtpDisableDelayRequest.TitleWidth = 140;
            // 
            // meldarelCheckPtpSlaveOnly
            // 
            meldarelCheckPtpSlaveOnly.Checked = false;
            meldarelCheckPtpSlaveOnly.EditModeActive = false;
            meldarelCheckPtpSlaveOnly.Location = new System.Drawing.Point(237, 20);
            meldarelCheckPtpSlaveOnly.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckPtpSlaveOnly.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelCheckPtpSlaveOnly.Name = "meldarelCheckPtpSlaveOnly";
            meldarelCheckPtpSlaveOnly.ReadOnly = false;
            meldarelCheckPtpSlaveOnly.Size = new System.Drawing.Size(112, 20);
            meldarelCheckPtpSlaveOnly.TabIndex = 4;
            meldarelCheckPtpSlaveOnly.TitleText = "Slave Only:";
            meldarelCheckPtpSlaveOnly.TitleWidth = 90;
            // 
            // meldarelNumPtpPrio2
            // 
            meldarelNumPtpPrio2.EditModeActive = false;
            meldarelNumPtpPrio2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumPtpPrio2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio2.Location = new System.Drawing.Point(5, 80);
            meldarelNumPtpPrio2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumPtpPrio2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            meldarelNumPtpPrio2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumPtpPrio2.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelNumPtpPrio2.Name = "meldarelNumPtpPrio2";
            meldarelNumPtpPrio2.ReadOnly = false;
            meldarelNumPtpPrio2.Size = new System.Drawing.Size(150, 20);
            meldarelNumPtpPrio2.TabIndex = 3;
            meldarelNumPtpPrio2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumPtpPrio2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio2.TitleText = "Priority 2:";
            meldarelNumPtpPrio2.TitleWidth = 90;
            meldarelNumPtpPrio2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // meldarelNumPtpPrio1
            // 
            meldarelNumPtpPrio1.EditModeActive = false;
            meldarelNumPtpPrio1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumPtpPrio1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio1.Location = new System.Drawing.Point(5, 60);
            meldarelNumPtpPrio1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumPtpPrio1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            meldarelNumPtpPrio1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumPtpPrio1.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelNumPtpPrio1.Name = "meldarelNumPtpPrio1";
            meldarelNumPtpPrio1.ReadOnly = false;
            meldarelNumPtpPrio1.Size = new System.Drawing.Size(150, 20);
            meldarelNumPtpPrio1.TabIndex = 2;
            meldarelNumPtpPrio1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumPtpPrio1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpPrio1.TitleText = "Priority 1:";
            meldarelNumPtpPrio1.TitleWidth = 90;
            meldarelNumPtpPrio1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // meldarelNumPtpDomain
            // 
            meldarelNumPtpDomain.EditModeActive = false;
            meldarelNumPtpDomain.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpDomain.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumPtpDomain.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpDomain.Location = new System.Drawing.Point(5, 40);
            meldarelNumPtpDomain.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumPtpDomain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            meldarelNumPtpDomain.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumPtpDomain.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelNumPtpDomain.Name = "meldarelNumPtpDomain";
            meldarelNumPtpDomain.ReadOnly = false;
            meldarelNumPtpDomain.Size = new System.Drawing.Size(150, 20);
            meldarelNumPtpDomain.TabIndex = 1;
            meldarelNumPtpDomain.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumPtpDomain.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumPtpDomain.TitleText = "Domain: ";
            meldarelNumPtpDomain.TitleWidth = 90;
            meldarelNumPtpDomain.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // meldarelTextPtpIp
            // 
            meldarelTextPtpIp.EditModeActive = false;
            meldarelTextPtpIp.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextPtpIp.Location = new System.Drawing.Point(5, 20);
            meldarelTextPtpIp.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextPtpIp.MaxLength = 16;
            meldarelTextPtpIp.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelTextPtpIp.Name = "meldarelTextPtpIp";
            meldarelTextPtpIp.ReadOnly = false;
            meldarelTextPtpIp.Size = new System.Drawing.Size(210, 20);
            meldarelTextPtpIp.TabIndex = 0;
            meldarelTextPtpIp.TitleText = "Multicast Addr:";
            meldarelTextPtpIp.TitleWidth = 90;
            meldarelTextPtpIp.Validation = meldarelTextControl.ValidationMode.IpMulticast;
            meldarelTextPtpIp.ValueText = "0.0.0.0";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(btnResetStats);
            groupBox5.Dock = DockStyle.Top;
            groupBox5.Location = new System.Drawing.Point(3, 535);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(796, 50);
            groupBox5.TabIndex = 6;
            groupBox5.TabStop = false;
            groupBox5.Text = "Control";
            // 
            // btnResetStats
            // 
            btnResetStats.BackColor = System.Drawing.SystemColors.Control;
            btnResetStats.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnResetStats.FlatStyle = FlatStyle.Flat;
            btnResetStats.Location = new System.Drawing.Point(6, 19);
            btnResetStats.Name = "btnResetStats";
            btnResetStats.Size = new System.Drawing.Size(118, 23);
            btnResetStats.TabIndex = 0;
            btnResetStats.Text = "Reset AES67 Stats";
            btnResetStats.UseVisualStyleBackColor = false;
            btnResetStats.Click += btnResetStats_Click;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dgPtp);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(3, 240);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(796, 69);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "PTPv2 Runtime Status";
            // 
            // dgPtp
            // 
            dgPtp.AllowUserToAddRows = false;
            dgPtp.AllowUserToDeleteRows = false;
            dgPtp.AllowUserToResizeColumns = false;
            dgPtp.AllowUserToResizeRows = false;
            dgPtp.BackgroundColor = System.Drawing.Color.Silver;
            dgPtp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgPtp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgPtp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgPtp.Dock = DockStyle.Fill;
            dgPtp.EnableHeadersVisualStyles = false;
            dgPtp.GridColor = System.Drawing.Color.Silver;
            dgPtp.Location = new System.Drawing.Point(3, 16);
            dgPtp.Name = "dgPtp";
            dgPtp.ReadOnly = true;
            dgPtp.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgPtp.RowHeadersVisible = false;
            dgPtp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgPtp.Size = new System.Drawing.Size(790, 50);
            dgPtp.TabIndex = 0;
            dgPtp.TabStop = false;
            dgPtp.SelectionChanged += dg_SelectionChanged;
            // 
            // panelGeneral
            // 
            panelGeneral.ColumnCount = 1;
            panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelGeneral.Controls.Add(groupBox2, 0, 3);
            panelGeneral.Controls.Add(groupBox3, 0, 6);
            panelGeneral.Controls.Add(groupBox1, 0, 4);
            panelGeneral.Controls.Add(groupBox5, 0, 7);
            panelGeneral.Controls.Add(groupBox4, 0, 5);
            panelGeneral.Controls.Add(groupBoxPtpConfig, 0, 1);
            panelGeneral.Controls.Add(meldarelEditBar1, 0, 0);
            panelGeneral.Dock = DockStyle.Fill;
            panelGeneral.Location = new System.Drawing.Point(0, 0);
            panelGeneral.Name = "panelGeneral";
            panelGeneral.RowCount = 5;
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            panelGeneral.Size = new System.Drawing.Size(802, 591);
            panelGeneral.TabIndex = 5;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dgVumeters);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(3, 165);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(796, 69);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "Physical Vumeters [dB]";
            // 
            // dgVumeters
            // 
            dgVumeters.AllowUserToAddRows = false;
            dgVumeters.AllowUserToDeleteRows = false;
            dgVumeters.AllowUserToResizeColumns = false;
            dgVumeters.AllowUserToResizeRows = false;
            dgVumeters.BackgroundColor = System.Drawing.Color.Silver;
            dgVumeters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgVumeters.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgVumeters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgVumeters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colInput1, colInput2, colOutput1, colOutput2 });
            dgVumeters.Dock = DockStyle.Fill;
            dgVumeters.EnableHeadersVisualStyles = false;
            dgVumeters.GridColor = System.Drawing.Color.Silver;
            dgVumeters.Location = new System.Drawing.Point(3, 16);
            dgVumeters.Name = "dgVumeters";
            dgVumeters.ReadOnly = true;
            dgVumeters.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgVumeters.RowHeadersVisible = false;
            dgVumeters.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgVumeters.Size = new System.Drawing.Size(790, 50);
            dgVumeters.TabIndex = 0;
            dgVumeters.SelectionChanged += dg_SelectionChanged;
            // 
            // colInput1
            // 
            colInput1.HeaderText = "Line Input 1";
            colInput1.MinimumWidth = 30;
            colInput1.Name = "colInput1";
            colInput1.ReadOnly = true;
            colInput1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colInput2
            // 
            colInput2.HeaderText = "Line Input 2 (ACSI)";
            colInput2.MinimumWidth = 30;
            colInput2.Name = "colInput2";
            colInput2.ReadOnly = true;
            colInput2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutput1
            // 
            colOutput1.HeaderText = "Line Output 1";
            colOutput1.MinimumWidth = 30;
            colOutput1.Name = "colOutput1";
            colOutput1.ReadOnly = true;
            colOutput1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colOutput2
            // 
            colOutput2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colOutput2.HeaderText = "Line Output 2 (ACSI)";
            colOutput2.MinimumWidth = 30;
            colOutput2.Name = "colOutput2";
            colOutput2.ReadOnly = true;
            colOutput2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // meldarelEditBar1
            // 
            meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBar1.Dock = DockStyle.Top;
            meldarelEditBar1.EditModeActive = false;
            meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
            meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBar1.MaximumSize = new System.Drawing.Size(5000, 29);
            meldarelEditBar1.MinimumSize = new System.Drawing.Size(50, 29);
            meldarelEditBar1.Name = "meldarelEditBar1";
            meldarelEditBar1.Size = new System.Drawing.Size(802, 29);
            meldarelEditBar1.TabIndex = 0;
            meldarelEditBar1.EditModeChanged += meldarelEditBar_EditModeChanged;
            // 
            // formAes67Module
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(802, 591);
            Controls.Add(panelGeneral);
            Name = "formAes67Module";
            Text = "formAudioMonitor";
            FormClosing += formAes67Module_FormClosing;
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgAesRx).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgAesTx).EndInit();
            groupBoxPtpConfig.ResumeLayout(false);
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
        private System.Windows.Forms.GroupBox groupBoxPtpConfig;
        private System.Windows.Forms.DataGridView dgVumeters;
        private meldarelTextControl meldarelTextPtpIp;
        private meldarelNumControl meldarelNumPtpPrio2;
        private meldarelNumControl meldarelNumPtpPrio1;
        private meldarelNumControl meldarelNumPtpDomain;
        private meldarelCheckControl meldarelCheckPtpSlaveOnly;
        private meldarelEditBar meldarelEditBar1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRxLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVum;
        private  System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxStreamPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxChannel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colRxEncrypted;
        private  System.Windows.Forms.DataGridViewTextBoxColumn colRxQorJ1;
        private  System.Windows.Forms.DataGridViewTextBoxColumn colRxQorJMean;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxQorS1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxQorSMean;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxLost;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRxOutOfTime;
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
        private meldarelCheckControl meldarelCheckPtpDisableDelayRequest;
    }
}
