namespace TelteTor.SubForms
{
    partial class formImportExport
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.checkBoxDevice = new System.Windows.Forms.CheckBox();
            this.checkBoxNetwork = new System.Windows.Forms.CheckBox();
            this.checkBoxAudio = new System.Windows.Forms.CheckBox();
            this.checkBoxACSInet = new System.Windows.Forms.CheckBox();
            this.checkBoxPtp = new System.Windows.Forms.CheckBox();
            this.checkBoxGPIO = new System.Windows.Forms.CheckBox();
            this.checkBoxACSIBus = new System.Windows.Forms.CheckBox();
            this.checkBoxSerial = new System.Windows.Forms.CheckBox();
            this.panelFull = new System.Windows.Forms.Panel();
            this.checkBoxHub = new System.Windows.Forms.CheckBox();
            this.checkBoxPower = new System.Windows.Forms.CheckBox();
            this.checkBoxPrioNet = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelLite = new System.Windows.Forms.Panel();
            this.rbNetworkNo = new System.Windows.Forms.RadioButton();
            this.rbNetworkYes = new System.Windows.Forms.RadioButton();
            this.btnLiteConfirm = new System.Windows.Forms.Button();
            this.btnLiteAbort = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelFull.SuspendLayout();
            this.panelLite.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(83, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Which modules do you want to ";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(212, 136);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(101, 136);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // checkBoxDevice
            // 
            this.checkBoxDevice.AutoSize = true;
            this.checkBoxDevice.Checked = true;
            this.checkBoxDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDevice.Location = new System.Drawing.Point(56, 45);
            this.checkBoxDevice.Name = "checkBoxDevice";
            this.checkBoxDevice.Size = new System.Drawing.Size(61, 19);
            this.checkBoxDevice.TabIndex = 3;
            this.checkBoxDevice.Text = "Device";
            this.checkBoxDevice.UseVisualStyleBackColor = true;
            // 
            // checkBoxNetwork
            // 
            this.checkBoxNetwork.AutoSize = true;
            this.checkBoxNetwork.Checked = true;
            this.checkBoxNetwork.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNetwork.Location = new System.Drawing.Point(56, 64);
            this.checkBoxNetwork.Name = "checkBoxNetwork";
            this.checkBoxNetwork.Size = new System.Drawing.Size(71, 19);
            this.checkBoxNetwork.TabIndex = 4;
            this.checkBoxNetwork.Text = "Network";
            this.checkBoxNetwork.UseVisualStyleBackColor = true;
            // 
            // checkBoxAudio
            // 
            this.checkBoxAudio.AutoSize = true;
            this.checkBoxAudio.Checked = true;
            this.checkBoxAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAudio.Location = new System.Drawing.Point(56, 83);
            this.checkBoxAudio.Name = "checkBoxAudio";
            this.checkBoxAudio.Size = new System.Drawing.Size(58, 19);
            this.checkBoxAudio.TabIndex = 5;
            this.checkBoxAudio.Text = "Audio";
            this.checkBoxAudio.UseVisualStyleBackColor = true;
            // 
            // checkBoxACSInet
            // 
            this.checkBoxACSInet.AutoSize = true;
            this.checkBoxACSInet.Checked = true;
            this.checkBoxACSInet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxACSInet.Location = new System.Drawing.Point(158, 45);
            this.checkBoxACSInet.Name = "checkBoxACSInet";
            this.checkBoxACSInet.Size = new System.Drawing.Size(70, 19);
            this.checkBoxACSInet.TabIndex = 6;
            this.checkBoxACSInet.Text = "ACSINet";
            this.checkBoxACSInet.UseVisualStyleBackColor = true;
            // 
            // checkBoxPtp
            // 
            this.checkBoxPtp.AutoSize = true;
            this.checkBoxPtp.Checked = true;
            this.checkBoxPtp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPtp.Location = new System.Drawing.Point(158, 64);
            this.checkBoxPtp.Name = "checkBoxPtp";
            this.checkBoxPtp.Size = new System.Drawing.Size(44, 19);
            this.checkBoxPtp.TabIndex = 7;
            this.checkBoxPtp.Text = "Ptp";
            this.checkBoxPtp.UseVisualStyleBackColor = true;
            // 
            // checkBoxGPIO
            // 
            this.checkBoxGPIO.AutoSize = true;
            this.checkBoxGPIO.Checked = true;
            this.checkBoxGPIO.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxGPIO.Location = new System.Drawing.Point(158, 83);
            this.checkBoxGPIO.Name = "checkBoxGPIO";
            this.checkBoxGPIO.Size = new System.Drawing.Size(53, 19);
            this.checkBoxGPIO.TabIndex = 8;
            this.checkBoxGPIO.Text = "GPIO";
            this.checkBoxGPIO.UseVisualStyleBackColor = true;
            // 
            // checkBoxACSIBus
            // 
            this.checkBoxACSIBus.AutoSize = true;
            this.checkBoxACSIBus.Checked = true;
            this.checkBoxACSIBus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxACSIBus.Location = new System.Drawing.Point(56, 102);
            this.checkBoxACSIBus.Name = "checkBoxACSIBus";
            this.checkBoxACSIBus.Size = new System.Drawing.Size(70, 19);
            this.checkBoxACSIBus.TabIndex = 10;
            this.checkBoxACSIBus.Text = "ACSIBus";
            this.checkBoxACSIBus.UseVisualStyleBackColor = true;
            // 
            // checkBoxSerial
            // 
            this.checkBoxSerial.AutoSize = true;
            this.checkBoxSerial.Checked = true;
            this.checkBoxSerial.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSerial.Location = new System.Drawing.Point(158, 102);
            this.checkBoxSerial.Name = "checkBoxSerial";
            this.checkBoxSerial.Size = new System.Drawing.Size(79, 19);
            this.checkBoxSerial.TabIndex = 11;
            this.checkBoxSerial.Text = "Serial port";
            this.checkBoxSerial.UseVisualStyleBackColor = true;
            // 
            // panelFull
            // 
            this.panelFull.Controls.Add(this.checkBoxPrioNet);
            this.panelFull.Controls.Add(this.checkBoxHub);
            this.panelFull.Controls.Add(this.checkBoxPower);
            this.panelFull.Controls.Add(this.label3);
            this.panelFull.Controls.Add(this.checkBoxSerial);
            this.panelFull.Controls.Add(this.btnSelectAll);
            this.panelFull.Controls.Add(this.btnOk);
            this.panelFull.Controls.Add(this.checkBoxACSIBus);
            this.panelFull.Controls.Add(this.checkBoxGPIO);
            this.panelFull.Controls.Add(this.checkBoxPtp);
            this.panelFull.Controls.Add(this.checkBoxACSInet);
            this.panelFull.Controls.Add(this.checkBoxAudio);
            this.panelFull.Controls.Add(this.checkBoxNetwork);
            this.panelFull.Controls.Add(this.checkBoxDevice);
            this.panelFull.Controls.Add(this.label1);
            this.panelFull.Location = new System.Drawing.Point(15, 3);
            this.panelFull.Name = "panelFull";
            this.panelFull.Size = new System.Drawing.Size(405, 171);
            this.panelFull.TabIndex = 12;
            // 
            // checkBoxHub
            // 
            this.checkBoxHub.AutoSize = true;
            this.checkBoxHub.Checked = true;
            this.checkBoxHub.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHub.Location = new System.Drawing.Point(263, 45);
            this.checkBoxHub.Name = "checkBoxHub";
            this.checkBoxHub.Size = new System.Drawing.Size(50, 19);
            this.checkBoxHub.TabIndex = 12;
            this.checkBoxHub.Text = "HUB";
            this.checkBoxHub.UseVisualStyleBackColor = true;
            // 
            // checkBoxPower
            // 
            this.checkBoxPower.AutoSize = true;
            this.checkBoxPower.Checked = true;
            this.checkBoxPower.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPower.Location = new System.Drawing.Point(263, 64);
            this.checkBoxPower.Name = "checkBoxPower";
            this.checkBoxPower.Size = new System.Drawing.Size(60, 19);
            this.checkBoxPower.TabIndex = 13;
            this.checkBoxPower.Text = "Power";
            this.checkBoxPower.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrioNet
            // 
            this.checkBoxPrioNet.AutoSize = true;
            this.checkBoxPrioNet.Checked = true;
            this.checkBoxPrioNet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPrioNet.Location = new System.Drawing.Point(263, 83);
            this.checkBoxPrioNet.Name = "checkBoxPrioNet";
            this.checkBoxPrioNet.Size = new System.Drawing.Size(64, 19);
            this.checkBoxPrioNet.TabIndex = 14;
            this.checkBoxPrioNet.Text = "PrioNet";
            this.checkBoxPrioNet.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Orange;
            this.label3.ForeColor = System.Drawing.Color.Navy;
            this.label3.Location = new System.Drawing.Point(0, 1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "Full Mode";
            this.label3.Visible = false;
            // 
            // panelLite
            // 
            this.panelLite.Controls.Add(this.rbNetworkNo);
            this.panelLite.Controls.Add(this.rbNetworkYes);
            this.panelLite.Controls.Add(this.btnLiteConfirm);
            this.panelLite.Controls.Add(this.btnLiteAbort);
            this.panelLite.Controls.Add(this.label2);
            this.panelLite.Controls.Add(this.label6);
            this.panelLite.Controls.Add(this.label5);
            this.panelLite.Controls.Add(this.label4);
            this.panelLite.Location = new System.Drawing.Point(15, 3);
            this.panelLite.Name = "panelLite";
            this.panelLite.Size = new System.Drawing.Size(405, 171);
            this.panelLite.TabIndex = 13;
            // 
            // rbNetworkNo
            // 
            this.rbNetworkNo.AutoSize = true;
            this.rbNetworkNo.Checked = true;
            this.rbNetworkNo.Location = new System.Drawing.Point(28, 58);
            this.rbNetworkNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbNetworkNo.Name = "rbNetworkNo";
            this.rbNetworkNo.Size = new System.Drawing.Size(340, 19);
            this.rbNetworkNo.TabIndex = 15;
            this.rbNetworkNo.TabStop = true;
            this.rbNetworkNo.Text = "No, import config but preserve current network parameters.";
            this.rbNetworkNo.UseVisualStyleBackColor = true;
            // 
            // rbNetworkYes
            // 
            this.rbNetworkYes.AutoSize = true;
            this.rbNetworkYes.Location = new System.Drawing.Point(27, 39);
            this.rbNetworkYes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbNetworkYes.Name = "rbNetworkYes";
            this.rbNetworkYes.Size = new System.Drawing.Size(317, 19);
            this.rbNetworkYes.TabIndex = 14;
            this.rbNetworkYes.Text = "Yes, import everything (including network parameters*)";
            this.rbNetworkYes.UseVisualStyleBackColor = true;
            // 
            // btnLiteConfirm
            // 
            this.btnLiteConfirm.Location = new System.Drawing.Point(101, 136);
            this.btnLiteConfirm.Name = "btnLiteConfirm";
            this.btnLiteConfirm.Size = new System.Drawing.Size(88, 23);
            this.btnLiteConfirm.TabIndex = 11;
            this.btnLiteConfirm.Text = "Confirm";
            this.btnLiteConfirm.UseVisualStyleBackColor = true;
            this.btnLiteConfirm.Click += new System.EventHandler(this.btnLiteConfirm_Click);
            // 
            // btnLiteAbort
            // 
            this.btnLiteAbort.Location = new System.Drawing.Point(215, 136);
            this.btnLiteAbort.Name = "btnLiteAbort";
            this.btnLiteAbort.Size = new System.Drawing.Size(88, 23);
            this.btnLiteAbort.TabIndex = 10;
            this.btnLiteAbort.Text = "Abort";
            this.btnLiteAbort.UseVisualStyleBackColor = true;
            this.btnLiteAbort.Click += new System.EventHandler(this.btnLiteAbort_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.LightGreen;
            this.label2.ForeColor = System.Drawing.Color.Navy;
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 0;
            this.label2.Text = "Lite Mode";
            this.label2.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(94, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "a loss of connection with the device.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(46, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(287, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "* WARNING: editing network parameters could cause";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(159, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "Include network parameters?";
            // 
            // formImportExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(430, 181);
            this.Controls.Add(this.panelFull);
            this.Controls.Add(this.panelLite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "formImportExport";
            this.panelFull.ResumeLayout(false);
            this.panelFull.PerformLayout();
            this.panelLite.ResumeLayout(false);
            this.panelLite.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.CheckBox checkBoxDevice;
        private System.Windows.Forms.CheckBox checkBoxNetwork;
        private System.Windows.Forms.CheckBox checkBoxAudio;
        private System.Windows.Forms.CheckBox checkBoxACSInet;
        private System.Windows.Forms.CheckBox checkBoxPtp;
        private System.Windows.Forms.CheckBox checkBoxGPIO;
        private System.Windows.Forms.CheckBox checkBoxACSIBus;
        private System.Windows.Forms.CheckBox checkBoxSerial;
        private System.Windows.Forms.Panel panelFull;
        private System.Windows.Forms.Panel panelLite;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnLiteConfirm;
        private System.Windows.Forms.RadioButton rbNetworkNo;
        private System.Windows.Forms.RadioButton rbNetworkYes;
        private System.Windows.Forms.Button btnLiteAbort;
        private System.Windows.Forms.CheckBox checkBoxHub;
        private System.Windows.Forms.CheckBox checkBoxPower;
        private System.Windows.Forms.CheckBox checkBoxPrioNet;
    }
}
