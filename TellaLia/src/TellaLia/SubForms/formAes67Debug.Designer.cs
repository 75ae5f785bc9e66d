namespace TellaLia.SubForms
{
    partial class formAes67Debug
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
            components = new System.ComponentModel.Container();
            timerRefresco = new System.Windows.Forms.Timer(components);
            groupBox1 = new System.Windows.Forms.GroupBox();
            panelGeneral = new System.Windows.Forms.TableLayoutPanel();
            groupBox7 = new System.Windows.Forms.GroupBox();
            btnLog = new System.Windows.Forms.Button();
            btnResetStats = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            dgPtp = new System.Windows.Forms.DataGridView();
            groupBox8 = new System.Windows.Forms.GroupBox();
            panelRx = new System.Windows.Forms.TableLayoutPanel();
            groupBox3 = new System.Windows.Forms.GroupBox();
            dgPlayers = new System.Windows.Forms.DataGridView();
            groupBox4 = new System.Windows.Forms.GroupBox();
            dgRxSlots = new System.Windows.Forms.DataGridView();
            groupBox9 = new System.Windows.Forms.GroupBox();
            panelTx = new System.Windows.Forms.TableLayoutPanel();
            groupBox5 = new System.Windows.Forms.GroupBox();
            dgRecorder = new System.Windows.Forms.DataGridView();
            groupBox6 = new System.Windows.Forms.GroupBox();
            dgTxSlots = new System.Windows.Forms.DataGridView();
            groupBox10 = new System.Windows.Forms.GroupBox();
            dgMclk = new System.Windows.Forms.DataGridView();
            timerGet = new System.Windows.Forms.Timer(components);
            timerLog = new System.Windows.Forms.Timer(components);
            groupBox1.SuspendLayout();
            panelGeneral.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgPtp).BeginInit();
            groupBox8.SuspendLayout();
            panelRx.SuspendLayout();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgPlayers).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgRxSlots).BeginInit();
            groupBox9.SuspendLayout();
            panelTx.SuspendLayout();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgRecorder).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgTxSlots).BeginInit();
            groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgMclk).BeginInit();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(panelGeneral);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(1267, 697);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Network";
            // 
            // panelGeneral
            // 
            panelGeneral.ColumnCount = 1;
            panelGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelGeneral.Controls.Add(groupBox7, 0, 4);
            panelGeneral.Controls.Add(groupBox2, 0, 0);
            panelGeneral.Controls.Add(groupBox8, 0, 2);
            panelGeneral.Controls.Add(groupBox9, 0, 3);
            panelGeneral.Controls.Add(groupBox10, 0, 1);
            panelGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            panelGeneral.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            panelGeneral.Location = new System.Drawing.Point(3, 16);
            panelGeneral.Name = "panelGeneral";
            panelGeneral.RowCount = 5;
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            panelGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            panelGeneral.Size = new System.Drawing.Size(1261, 678);
            panelGeneral.TabIndex = 0;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(btnLog);
            groupBox7.Controls.Add(btnResetStats);
            groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox7.Location = new System.Drawing.Point(3, 593);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(1255, 82);
            groupBox7.TabIndex = 0;
            groupBox7.TabStop = false;
            groupBox7.Text = "Control";
            // 
            // btnLog
            // 
            btnLog.BackColor = System.Drawing.SystemColors.Control;
            btnLog.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnLog.Location = new System.Drawing.Point(6, 48);
            btnLog.Name = "btnLog";
            btnLog.Size = new System.Drawing.Size(62, 23);
            btnLog.TabIndex = 1;
            btnLog.Text = "Log";
            btnLog.UseVisualStyleBackColor = false;
            btnLog.Click += btnLog_Click;
            // 
            // btnResetStats
            // 
            btnResetStats.BackColor = System.Drawing.SystemColors.Control;
            btnResetStats.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnResetStats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResetStats.Location = new System.Drawing.Point(6, 19);
            btnResetStats.Name = "btnResetStats";
            btnResetStats.Size = new System.Drawing.Size(124, 23);
            btnResetStats.TabIndex = 1;
            btnResetStats.Text = "Reset Stats";
            btnResetStats.UseVisualStyleBackColor = false;
            btnResetStats.Click += btnResetStats_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(dgPtp);
            groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(3, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(1255, 74);
            groupBox2.TabIndex = 2;
            groupBox2.TabStop = false;
            groupBox2.Text = "PTP";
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
            dgPtp.Dock = System.Windows.Forms.DockStyle.Fill;
            dgPtp.EnableHeadersVisualStyles = false;
            dgPtp.GridColor = System.Drawing.Color.Silver;
            dgPtp.Location = new System.Drawing.Point(3, 16);
            dgPtp.Name = "dgPtp";
            dgPtp.ReadOnly = true;
            dgPtp.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgPtp.RowHeadersVisible = false;
            dgPtp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgPtp.Size = new System.Drawing.Size(1249, 55);
            dgPtp.TabIndex = 1;
            dgPtp.TabStop = false;
            dgPtp.SelectionChanged += dg_SelectionChanged;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(panelRx);
            groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox8.Location = new System.Drawing.Point(3, 163);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(1255, 224);
            groupBox8.TabIndex = 6;
            groupBox8.TabStop = false;
            groupBox8.Text = "Rx";
            // 
            // panelRx
            // 
            panelRx.ColumnCount = 1;
            panelRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelRx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelRx.Controls.Add(groupBox3, 0, 1);
            panelRx.Controls.Add(groupBox4, 0, 0);
            panelRx.Dock = System.Windows.Forms.DockStyle.Fill;
            panelRx.Location = new System.Drawing.Point(3, 16);
            panelRx.Name = "panelRx";
            panelRx.RowCount = 2;
            panelRx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelRx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            panelRx.Size = new System.Drawing.Size(1249, 205);
            panelRx.TabIndex = 0;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgPlayers);
            groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox3.Location = new System.Drawing.Point(3, 105);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(1243, 97);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "DSP Audio Transmitters Slots";
            // 
            // dgPlayers
            // 
            dgPlayers.AllowUserToAddRows = false;
            dgPlayers.AllowUserToDeleteRows = false;
            dgPlayers.AllowUserToResizeColumns = false;
            dgPlayers.AllowUserToResizeRows = false;
            dgPlayers.BackgroundColor = System.Drawing.Color.Silver;
            dgPlayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgPlayers.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgPlayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            dgPlayers.EnableHeadersVisualStyles = false;
            dgPlayers.GridColor = System.Drawing.Color.Silver;
            dgPlayers.Location = new System.Drawing.Point(3, 16);
            dgPlayers.Name = "dgPlayers";
            dgPlayers.ReadOnly = true;
            dgPlayers.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgPlayers.RowHeadersVisible = false;
            dgPlayers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgPlayers.Size = new System.Drawing.Size(1237, 78);
            dgPlayers.TabIndex = 2;
            dgPlayers.TabStop = false;
            dgPlayers.SelectionChanged += dg_SelectionChanged;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(dgRxSlots);
            groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox4.Location = new System.Drawing.Point(3, 3);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(1243, 96);
            groupBox4.TabIndex = 2;
            groupBox4.TabStop = false;
            groupBox4.Text = "AES67 Rx Slots";
            // 
            // dgRxSlots
            // 
            dgRxSlots.AllowUserToAddRows = false;
            dgRxSlots.AllowUserToDeleteRows = false;
            dgRxSlots.AllowUserToResizeColumns = false;
            dgRxSlots.AllowUserToResizeRows = false;
            dgRxSlots.BackgroundColor = System.Drawing.Color.Silver;
            dgRxSlots.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgRxSlots.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgRxSlots.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgRxSlots.Dock = System.Windows.Forms.DockStyle.Fill;
            dgRxSlots.EnableHeadersVisualStyles = false;
            dgRxSlots.GridColor = System.Drawing.Color.Silver;
            dgRxSlots.Location = new System.Drawing.Point(3, 16);
            dgRxSlots.Name = "dgRxSlots";
            dgRxSlots.ReadOnly = true;
            dgRxSlots.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgRxSlots.RowHeadersVisible = false;
            dgRxSlots.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgRxSlots.Size = new System.Drawing.Size(1237, 77);
            dgRxSlots.TabIndex = 3;
            dgRxSlots.TabStop = false;
            dgRxSlots.SelectionChanged += dg_SelectionChanged;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(panelTx);
            groupBox9.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox9.Location = new System.Drawing.Point(3, 393);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(1255, 194);
            groupBox9.TabIndex = 7;
            groupBox9.TabStop = false;
            groupBox9.Text = "Tx";
            // 
            // panelTx
            // 
            panelTx.ColumnCount = 1;
            panelTx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            panelTx.Controls.Add(groupBox5, 0, 1);
            panelTx.Controls.Add(groupBox6, 0, 0);
            panelTx.Dock = System.Windows.Forms.DockStyle.Fill;
            panelTx.Location = new System.Drawing.Point(3, 16);
            panelTx.Name = "panelTx";
            panelTx.RowCount = 2;
            panelTx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            panelTx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            panelTx.Size = new System.Drawing.Size(1249, 175);
            panelTx.TabIndex = 0;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(dgRecorder);
            groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox5.Location = new System.Drawing.Point(3, 108);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(1243, 64);
            groupBox5.TabIndex = 2;
            groupBox5.TabStop = false;
            groupBox5.Text = "DSP Audio Receiver";
            // 
            // dgRecorder
            // 
            dgRecorder.AllowUserToAddRows = false;
            dgRecorder.AllowUserToDeleteRows = false;
            dgRecorder.AllowUserToResizeColumns = false;
            dgRecorder.AllowUserToResizeRows = false;
            dgRecorder.BackgroundColor = System.Drawing.Color.Silver;
            dgRecorder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgRecorder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgRecorder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgRecorder.Dock = System.Windows.Forms.DockStyle.Fill;
            dgRecorder.EnableHeadersVisualStyles = false;
            dgRecorder.GridColor = System.Drawing.Color.Silver;
            dgRecorder.Location = new System.Drawing.Point(3, 16);
            dgRecorder.Name = "dgRecorder";
            dgRecorder.ReadOnly = true;
            dgRecorder.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgRecorder.RowHeadersVisible = false;
            dgRecorder.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgRecorder.Size = new System.Drawing.Size(1237, 45);
            dgRecorder.TabIndex = 4;
            dgRecorder.TabStop = false;
            dgRecorder.SelectionChanged += dg_SelectionChanged;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(dgTxSlots);
            groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox6.Location = new System.Drawing.Point(3, 3);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(1243, 99);
            groupBox6.TabIndex = 0;
            groupBox6.TabStop = false;
            groupBox6.Text = "AES67 Tx Slots";
            // 
            // dgTxSlots
            // 
            dgTxSlots.AllowUserToAddRows = false;
            dgTxSlots.AllowUserToDeleteRows = false;
            dgTxSlots.AllowUserToResizeColumns = false;
            dgTxSlots.AllowUserToResizeRows = false;
            dgTxSlots.BackgroundColor = System.Drawing.Color.Silver;
            dgTxSlots.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgTxSlots.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgTxSlots.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgTxSlots.Dock = System.Windows.Forms.DockStyle.Fill;
            dgTxSlots.EnableHeadersVisualStyles = false;
            dgTxSlots.GridColor = System.Drawing.Color.Silver;
            dgTxSlots.Location = new System.Drawing.Point(3, 16);
            dgTxSlots.Name = "dgTxSlots";
            dgTxSlots.ReadOnly = true;
            dgTxSlots.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgTxSlots.RowHeadersVisible = false;
            dgTxSlots.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgTxSlots.Size = new System.Drawing.Size(1237, 80);
            dgTxSlots.TabIndex = 0;
            dgTxSlots.TabStop = false;
            dgTxSlots.SelectionChanged += dg_SelectionChanged;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(dgMclk);
            groupBox10.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox10.Location = new System.Drawing.Point(3, 83);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(1255, 74);
            groupBox10.TabIndex = 8;
            groupBox10.TabStop = false;
            groupBox10.Text = "MCLK";
            // 
            // dgMclk
            // 
            dgMclk.AllowUserToAddRows = false;
            dgMclk.AllowUserToDeleteRows = false;
            dgMclk.AllowUserToResizeColumns = false;
            dgMclk.AllowUserToResizeRows = false;
            dgMclk.BackgroundColor = System.Drawing.Color.Silver;
            dgMclk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgMclk.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgMclk.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgMclk.Dock = System.Windows.Forms.DockStyle.Fill;
            dgMclk.EnableHeadersVisualStyles = false;
            dgMclk.GridColor = System.Drawing.Color.Silver;
            dgMclk.Location = new System.Drawing.Point(3, 16);
            dgMclk.Name = "dgMclk";
            dgMclk.ReadOnly = true;
            dgMclk.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgMclk.RowHeadersVisible = false;
            dgMclk.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgMclk.Size = new System.Drawing.Size(1249, 55);
            dgMclk.TabIndex = 2;
            dgMclk.TabStop = false;
            // 
            // timerGet
            // 
            timerGet.Enabled = true;
            timerGet.Interval = 1000;
            timerGet.Tick += timerGet_Tick;
            // 
            // timerLog
            // 
            timerLog.Enabled = true;
            timerLog.Interval = 125;
            timerLog.Tick += timerLog_Tick;
            // 
            // formAes67Debug
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1267, 697);
            Controls.Add(groupBox1);
            Name = "formAes67Debug";
            Text = "formAudioMonitor";
            FormClosing += formAes67Debug_FormClosing;
            groupBox1.ResumeLayout(false);
            panelGeneral.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgPtp).EndInit();
            groupBox8.ResumeLayout(false);
            panelRx.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgPlayers).EndInit();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgRxSlots).EndInit();
            groupBox9.ResumeLayout(false);
            panelTx.ResumeLayout(false);
            groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgRecorder).EndInit();
            groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgTxSlots).EndInit();
            groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgMclk).EndInit();
            ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timerRefresco;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel panelGeneral;
        private System.Windows.Forms.Timer timerGet;
        private System.Windows.Forms.DataGridView dgPlayers;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView dgRxSlots;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView dgRecorder;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.DataGridView dgTxSlots;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnResetStats;
        private System.Windows.Forms.DataGridView dgPtp;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Timer timerLog;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TableLayoutPanel panelRx;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TableLayoutPanel panelTx;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.DataGridView dgMclk;
    }
}
