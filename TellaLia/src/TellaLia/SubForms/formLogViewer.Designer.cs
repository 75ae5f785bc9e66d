namespace TellaLia.SubForms
{
    partial class formLogViewer
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            timerRefresco = new System.Windows.Forms.Timer(components);
            dgLogs = new System.Windows.Forms.DataGridView();
            colEntryIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            btnReadLog = new System.Windows.Forms.Button();
            btnClearLog = new System.Windows.Forms.Button();
            btnExportLog = new System.Windows.Forms.Button();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel2 = new System.Windows.Forms.Panel();
            btnExportSummary = new System.Windows.Forms.Button();
            labelEntriesCount = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            panelReadingLog = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)dgLogs).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox1.SuspendLayout();
            panelReadingLog.SuspendLayout();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 350;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // dgLogs
            // 
            dgLogs.AllowUserToAddRows = false;
            dgLogs.AllowUserToDeleteRows = false;
            dgLogs.AllowUserToResizeColumns = false;
            dgLogs.AllowUserToResizeRows = false;
            dgLogs.BackgroundColor = Color.Silver;
            dgLogs.BorderStyle = BorderStyle.None;
            dgLogs.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgLogs.ColumnHeadersHeight = 20;
            dgLogs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgLogs.Columns.AddRange(new DataGridViewColumn[] { colEntryIndex, colDate, colDescription });
            dgLogs.Dock = DockStyle.Fill;
            dgLogs.GridColor = SystemColors.ControlDark;
            dgLogs.Location = new Point(3, 39);
            dgLogs.MultiSelect = false;
            dgLogs.Name = "dgLogs";
            dgLogs.ReadOnly = true;
            dgLogs.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgLogs.RowHeadersVisible = false;
            dgLogs.RowTemplate.Height = 22;
            dgLogs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgLogs.Size = new Size(738, 499);
            dgLogs.TabIndex = 1;
            // 
            // colEntryIndex
            // 
            colEntryIndex.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colEntryIndex.DefaultCellStyle = dataGridViewCellStyle1;
            colEntryIndex.HeaderText = "Entry Num";
            colEntryIndex.MaxInputLength = 16;
            colEntryIndex.Name = "colEntryIndex";
            colEntryIndex.ReadOnly = true;
            colEntryIndex.SortMode = DataGridViewColumnSortMode.NotSortable;
            colEntryIndex.Width = 80;
            // 
            // colDate
            // 
            colDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colDate.HeaderText = "Date";
            colDate.MaxInputLength = 64;
            colDate.Name = "colDate";
            colDate.ReadOnly = true;
            colDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            colDate.Width = 150;
            // 
            // colDescription
            // 
            colDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            colDescription.HeaderText = "Description";
            colDescription.MaxInputLength = 256;
            colDescription.MinimumWidth = 100;
            colDescription.Name = "colDescription";
            colDescription.ReadOnly = true;
            colDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // btnReadLog
            // 
            btnReadLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnReadLog.BackColor = SystemColors.Control;
            btnReadLog.FlatAppearance.BorderColor = Color.DarkGray;
            btnReadLog.FlatStyle = FlatStyle.Flat;
            btnReadLog.ForeColor = Color.DarkGreen;
            btnReadLog.Location = new Point(375, 3);
            btnReadLog.Name = "btnReadLog";
            btnReadLog.Size = new Size(120, 23);
            btnReadLog.TabIndex = 0;
            btnReadLog.Text = "Read Log";
            btnReadLog.UseVisualStyleBackColor = false;
            btnReadLog.Click += btnReadLog_Click;
            // 
            // btnClearLog
            // 
            btnClearLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnClearLog.BackColor = SystemColors.Control;
            btnClearLog.FlatAppearance.BorderColor = Color.DarkGray;
            btnClearLog.FlatStyle = FlatStyle.Flat;
            btnClearLog.ForeColor = Color.DarkRed;
            btnClearLog.Location = new Point(615, 3);
            btnClearLog.Name = "btnClearLog";
            btnClearLog.Size = new Size(120, 23);
            btnClearLog.TabIndex = 2;
            btnClearLog.Text = "Clear Log";
            btnClearLog.UseVisualStyleBackColor = false;
            btnClearLog.Click += btnClearLog_Click;
            // 
            // btnExportLog
            // 
            btnExportLog.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExportLog.BackColor = SystemColors.Control;
            btnExportLog.FlatAppearance.BorderColor = Color.DarkGray;
            btnExportLog.FlatStyle = FlatStyle.Flat;
            btnExportLog.Location = new Point(495, 3);
            btnExportLog.Name = "btnExportLog";
            btnExportLog.Size = new Size(120, 23);
            btnExportLog.TabIndex = 1;
            btnExportLog.Text = "Export Log To File";
            btnExportLog.UseVisualStyleBackColor = false;
            btnExportLog.Click += btnExportLog_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(dgLogs, 0, 1);
            tableLayoutPanel1.Controls.Add(panel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(744, 541);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(btnExportSummary);
            panel2.Controls.Add(btnReadLog);
            panel2.Controls.Add(labelEntriesCount);
            panel2.Controls.Add(btnClearLog);
            panel2.Controls.Add(label1);
            panel2.Controls.Add(btnExportLog);
            panel2.Location = new Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(738, 30);
            panel2.TabIndex = 0;
            // 
            // btnExportSummary
            // 
            btnExportSummary.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExportSummary.BackColor = SystemColors.Control;
            btnExportSummary.FlatAppearance.BorderColor = Color.DarkGray;
            btnExportSummary.FlatStyle = FlatStyle.Flat;
            btnExportSummary.ForeColor = Color.Navy;
            btnExportSummary.Location = new Point(255, 3);
            btnExportSummary.Name = "btnExportSummary";
            btnExportSummary.Size = new Size(120, 23);
            btnExportSummary.TabIndex = 6;
            btnExportSummary.Text = "Export Summary [L6]";
            btnExportSummary.UseVisualStyleBackColor = false;
            btnExportSummary.Visible = false;
            btnExportSummary.Click += btnExportSummary_Click;
            // 
            // labelEntriesCount
            // 
            labelEntriesCount.AutoSize = true;
            labelEntriesCount.Location = new Point(123, 8);
            labelEntriesCount.Name = "labelEntriesCount";
            labelEntriesCount.Size = new Size(13, 14);
            labelEntriesCount.TabIndex = 1;
            labelEntriesCount.Text = "0";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(32, 8);
            label1.Name = "label1";
            label1.Size = new Size(94, 14);
            label1.TabIndex = 1;
            label1.Text = "Log entries count:";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Location = new Point(12, 12);
            groupBox1.MaximumSize = new Size(750, 1280);
            groupBox1.MinimumSize = new Size(500, 500);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(750, 560);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Log Viewer";
            // 
            // panelReadingLog
            // 
            panelReadingLog.BackColor = Color.DarkGray;
            panelReadingLog.BorderStyle = BorderStyle.FixedSingle;
            panelReadingLog.Controls.Add(label2);
            panelReadingLog.Controls.Add(progressBar1);
            panelReadingLog.ForeColor = Color.Black;
            panelReadingLog.Location = new Point(768, 333);
            panelReadingLog.Name = "panelReadingLog";
            panelReadingLog.Size = new Size(200, 100);
            panelReadingLog.TabIndex = 5;
            panelReadingLog.Visible = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(45, 31);
            label2.Name = "label2";
            label2.Size = new Size(108, 14);
            label2.TabIndex = 1;
            label2.Text = "<Retrieving log data>";
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(20, 51);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(158, 12);
            progressBar1.TabIndex = 0;
            // 
            // formLogViewer
            // 
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(975, 583);
            Controls.Add(panelReadingLog);
            Controls.Add(groupBox1);
            Name = "formLogViewer";
            Text = "Log Viewer";
            FormClosing += formLogViewer_FormClosing;
            Shown += formLogViewer_Shown;
            ((System.ComponentModel.ISupportInitialize)dgLogs).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            groupBox1.ResumeLayout(false);
            panelReadingLog.ResumeLayout(false);
            panelReadingLog.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Timer timerRefresco;
        private System.Windows.Forms.DataGridView dgLogs;
        private System.Windows.Forms.Button btnReadLog;
        private System.Windows.Forms.Button btnClearLog;
        private System.Windows.Forms.Button btnExportLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelEntriesCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelReadingLog;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEntryIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.Button btnExportSummary;
    }
}
