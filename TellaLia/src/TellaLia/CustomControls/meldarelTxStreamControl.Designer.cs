namespace TellaLia.CustomControls
{
    partial class meldarelTxStreamControl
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
            meldarelNumChannel = new meldarelNumControl();
            meldarelNumStreamId = new meldarelNumControl();
            meldarelTextIPAddress = new meldarelTextControl();
            meldarelNumPort = new meldarelNumControl();
            meldarelCheckSAP = new meldarelCheckControl();
            meldarelCheckEncrypt = new meldarelCheckControl();
            meldarelTextName = new meldarelTextControl();
            meldarelCheckTxEnabled = new meldarelCheckControl();
            SuspendLayout();
            // 
            // meldarelNumChannel
            // 
            meldarelNumChannel.EditModeActive = false;
            meldarelNumChannel.ForeColor = SystemColors.WindowText;
            meldarelNumChannel.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumChannel.LabelValueColor = SystemColors.WindowText;
            meldarelNumChannel.Location = new Point(2, 51);
            meldarelNumChannel.Margin = new Padding(0);
            meldarelNumChannel.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            meldarelNumChannel.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumChannel.MinimumSize = new Size(70, 12);
            meldarelNumChannel.Name = "meldarelNumChannel";
            meldarelNumChannel.ReadOnly = false;
            meldarelNumChannel.Size = new Size(190, 23);
            meldarelNumChannel.TabIndex = 2;
            meldarelNumChannel.TextAlign = HorizontalAlignment.Left;
            meldarelNumChannel.TextValueColor = SystemColors.WindowText;
            meldarelNumChannel.TitleText = "Channel:";
            meldarelNumChannel.TitleWidth = 120;
            meldarelNumChannel.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // meldarelNumStreamId
            // 
            meldarelNumStreamId.EditModeActive = false;
            meldarelNumStreamId.ForeColor = SystemColors.WindowText;
            meldarelNumStreamId.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumStreamId.LabelValueColor = SystemColors.WindowText;
            meldarelNumStreamId.Location = new Point(2, 28);
            meldarelNumStreamId.Margin = new Padding(0);
            meldarelNumStreamId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            meldarelNumStreamId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumStreamId.MinimumSize = new Size(70, 12);
            meldarelNumStreamId.Name = "meldarelNumStreamId";
            meldarelNumStreamId.ReadOnly = false;
            meldarelNumStreamId.Size = new Size(190, 23);
            meldarelNumStreamId.TabIndex = 1;
            meldarelNumStreamId.TextAlign = HorizontalAlignment.Left;
            meldarelNumStreamId.TextValueColor = SystemColors.WindowText;
            meldarelNumStreamId.TitleText = "Stream ID (bundle):";
            meldarelNumStreamId.TitleWidth = 120;
            meldarelNumStreamId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // meldarelTextIPAddress
            // 
            meldarelTextIPAddress.EditModeActive = false;
            meldarelTextIPAddress.LabelValueColor = SystemColors.ControlText;
            meldarelTextIPAddress.Location = new Point(2, 74);
            meldarelTextIPAddress.Margin = new Padding(0);
            meldarelTextIPAddress.MaxLength = 16;
            meldarelTextIPAddress.MinimumSize = new Size(70, 12);
            meldarelTextIPAddress.Name = "meldarelTextIPAddress";
            meldarelTextIPAddress.ReadOnly = false;
            meldarelTextIPAddress.Size = new Size(240, 23);
            meldarelTextIPAddress.TabIndex = 3;
            meldarelTextIPAddress.TitleText = "IP Address:";
            meldarelTextIPAddress.TitleWidth = 120;
            meldarelTextIPAddress.Validation = meldarelTextControl.ValidationMode.IpMulticast;
            meldarelTextIPAddress.ValueText = "239.0.1.123";
            // 
            // meldarelNumPort
            // 
            meldarelNumPort.EditModeActive = false;
            meldarelNumPort.ForeColor = SystemColors.WindowText;
            meldarelNumPort.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumPort.LabelValueColor = SystemColors.WindowText;
            meldarelNumPort.Location = new Point(2, 97);
            meldarelNumPort.Margin = new Padding(0);
            meldarelNumPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            meldarelNumPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumPort.MinimumSize = new Size(70, 12);
            meldarelNumPort.Name = "meldarelNumPort";
            meldarelNumPort.ReadOnly = false;
            meldarelNumPort.Size = new Size(190, 23);
            meldarelNumPort.TabIndex = 4;
            meldarelNumPort.TextAlign = HorizontalAlignment.Left;
            meldarelNumPort.TextValueColor = SystemColors.WindowText;
            meldarelNumPort.TitleText = "Port:";
            meldarelNumPort.TitleWidth = 120;
            meldarelNumPort.Value = new decimal(new int[] { 5004, 0, 0, 0 });
            // 
            // meldarelCheckSAP
            // 
            meldarelCheckSAP.Checked = false;
            meldarelCheckSAP.EditModeActive = false;
            meldarelCheckSAP.Location = new Point(2, 145);
            meldarelCheckSAP.Margin = new Padding(0);
            meldarelCheckSAP.MinimumSize = new Size(70, 12);
            meldarelCheckSAP.Name = "meldarelCheckSAP";
            meldarelCheckSAP.ReadOnly = false;
            meldarelCheckSAP.Size = new Size(190, 23);
            meldarelCheckSAP.TabIndex = 6;
            meldarelCheckSAP.TitleText = "SAP announcement:";
            meldarelCheckSAP.TitleWidth = 120;
            // 
            // meldarelCheckEncrypt
            // 
            meldarelCheckEncrypt.Checked = false;
            meldarelCheckEncrypt.EditModeActive = false;
            meldarelCheckEncrypt.Location = new Point(2, 168);
            meldarelCheckEncrypt.Margin = new Padding(0);
            meldarelCheckEncrypt.MinimumSize = new Size(70, 12);
            meldarelCheckEncrypt.Name = "meldarelCheckEncrypt";
            meldarelCheckEncrypt.ReadOnly = false;
            meldarelCheckEncrypt.Size = new Size(190, 23);
            meldarelCheckEncrypt.TabIndex = 7;
            meldarelCheckEncrypt.TitleText = "Audio encryption:";
            meldarelCheckEncrypt.TitleWidth = 120;
            // 
            // meldarelTextName
            // 
            meldarelTextName.EditModeActive = false;
            meldarelTextName.LabelValueColor = SystemColors.ControlText;
            meldarelTextName.Location = new Point(2, 120);
            meldarelTextName.Margin = new Padding(0);
            meldarelTextName.MaxLength = 32;
            meldarelTextName.MinimumSize = new Size(240, 12);
            meldarelTextName.Name = "meldarelTextName";
            meldarelTextName.ReadOnly = false;
            meldarelTextName.Size = new Size(240, 23);
            meldarelTextName.TabIndex = 5;
            meldarelTextName.TitleText = "Stream Name:";
            meldarelTextName.TitleWidth = 120;
            meldarelTextName.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextName.ValueText = "Device audio";
            // 
            // meldarelCheckTxEnabled
            // 
            meldarelCheckTxEnabled.Checked = false;
            meldarelCheckTxEnabled.EditModeActive = false;
            meldarelCheckTxEnabled.Location = new Point(2, 5);
            meldarelCheckTxEnabled.Margin = new Padding(0);
            meldarelCheckTxEnabled.MinimumSize = new Size(70, 12);
            meldarelCheckTxEnabled.Name = "meldarelCheckTxEnabled";
            meldarelCheckTxEnabled.ReadOnly = false;
            meldarelCheckTxEnabled.Size = new Size(190, 23);
            meldarelCheckTxEnabled.TabIndex = 0;
            meldarelCheckTxEnabled.TitleText = "Tx Enabled:";
            meldarelCheckTxEnabled.TitleWidth = 120;
            // 
            // meldarelTxStreamControl
            // 
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Silver;
            Controls.Add(meldarelCheckTxEnabled);
            Controls.Add(meldarelCheckEncrypt);
            Controls.Add(meldarelTextIPAddress);
            Controls.Add(meldarelCheckSAP);
            Controls.Add(meldarelNumPort);
            Controls.Add(meldarelNumChannel);
            Controls.Add(meldarelNumStreamId);
            Controls.Add(meldarelTextName);
            MinimumSize = new Size(260, 195);
            Name = "meldarelTxStreamControl";
            Size = new Size(260, 195);
            ResumeLayout(false);
        }

        private meldarelNumControl meldarelNumChannel;
        private meldarelNumControl meldarelNumStreamId;
        private meldarelTextControl meldarelTextIPAddress;
        private meldarelNumControl meldarelNumPort;
        private meldarelCheckControl meldarelCheckSAP;
        private meldarelCheckControl meldarelCheckEncrypt;
        private meldarelTextControl meldarelTextName;
        private meldarelCheckControl meldarelCheckTxEnabled;
    }
}
