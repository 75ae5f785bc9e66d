namespace TelteTor.SubForms
{
    partial class formViewAddr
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle usageColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle ipAddrColumnStyle = new System.Windows.Forms.DataGridViewCellStyle();
            dataGridTitleLabel = new System.Windows.Forms.Label();
            dataGridViewAddr = new System.Windows.Forms.DataGridView();
            colUsage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridViewAddr).BeginInit();
            SuspendLayout();
            // 
            // dataGridTitleLabel
            // 
            dataGridTitleLabel.AutoSize = true;
            dataGridTitleLabel.Location = new System.Drawing.Point(28, 24);
            dataGridTitleLabel.Name = "dataGridTitleLabel";
            dataGridTitleLabel.Size = new System.Drawing.Size(289, 15);
            dataGridTitleLabel.TabIndex = 2;
            dataGridTitleLabel.Text = "Multicast Addresses for ACSINet Domain/Cluster ID: x";
            // 
            // dataGridViewAddr
            // 
            dataGridViewAddr.AllowUserToAddRows = false;
            dataGridViewAddr.AllowUserToDeleteRows = false;
            dataGridViewAddr.AllowUserToResizeColumns = false;
            dataGridViewAddr.AllowUserToResizeRows = false;
            alternatingRowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewAddr.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            dataGridViewAddr.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewAddr.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewAddr.BackgroundColor = System.Drawing.Color.Silver;
            dataGridViewAddr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewAddr.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewAddr.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("Arial", 8F);
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewAddr.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            dataGridViewAddr.ColumnHeadersHeight = 34;
            dataGridViewAddr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewAddr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colUsage, colIpAddr });
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Arial", 8F);
            defaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dataGridViewAddr.DefaultCellStyle = defaultCellStyle;
            dataGridViewAddr.GridColor = System.Drawing.Color.Silver;
            dataGridViewAddr.Location = new System.Drawing.Point(28, 51);
            dataGridViewAddr.Name = "dataGridViewAddr";
            dataGridViewAddr.ReadOnly = true;
            dataGridViewAddr.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("Arial", 8F);
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewAddr.RowHeadersDefaultCellStyle = rowHeadersStyle;
            dataGridViewAddr.RowHeadersVisible = false;
            dataGridViewAddr.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowsStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewAddr.RowsDefaultCellStyle = rowsStyle;
            dataGridViewAddr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridViewAddr.Size = new System.Drawing.Size(318, 411);
            dataGridViewAddr.TabIndex = 3;
            dataGridViewAddr.TabStop = false;
            dataGridViewAddr.MouseClick += new System.Windows.Forms.MouseEventHandler(dataGridViewAddr_MouseClick);
            // 
            // colUsage
            // 
            colUsage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            usageColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            usageColumnStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            colUsage.DefaultCellStyle = usageColumnStyle;
            colUsage.HeaderText = "Usage";
            colUsage.Name = "colUsage";
            colUsage.ReadOnly = true;
            colUsage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colUsage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colIpAddr
            // 
            colIpAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            ipAddrColumnStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            ipAddrColumnStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            colIpAddr.DefaultCellStyle = ipAddrColumnStyle;
            colIpAddr.HeaderText = "Multicast IP Address";
            colIpAddr.Name = "colIpAddr";
            colIpAddr.ReadOnly = true;
            colIpAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            colIpAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // formViewAddr
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(376, 441);
            Controls.Add(dataGridViewAddr);
            Controls.Add(dataGridTitleLabel);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(400, 480);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(333, 0);
            Name = "formViewAddr";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ACSINet Multicast Addressing";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)dataGridViewAddr).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label dataGridTitleLabel;
        private System.Windows.Forms.DataGridView dataGridViewAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIpAddr;
    }
}
