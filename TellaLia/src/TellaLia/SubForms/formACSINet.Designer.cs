namespace TellaLia.SubForms
{
    partial class formACSINet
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
            tabControlAcsinet = new System.Windows.Forms.TabControl();
            tabPageDomain = new System.Windows.Forms.TabPage();
            tabPageHub = new System.Windows.Forms.TabPage();
            tabPageAcsiBus = new System.Windows.Forms.TabPage();
            tabPageVirtualMic = new System.Windows.Forms.TabPage();
            editBarDomain = new meldarelEditBar();
            labelDomainDisabled = new System.Windows.Forms.Label();
            groupBoxDomain = new System.Windows.Forms.GroupBox();
            numDomainId = new meldarelNumControl();
            numDeviceId = new meldarelNumControl();
            numMonitorBtnId = new meldarelNumControl();
            numMonitorAcsiAddr = new meldarelNumControl();
            groupBoxDomainInfo = new System.Windows.Forms.GroupBox();
            labelDomainInfo = new System.Windows.Forms.Label();
            timerRefresco = new System.Windows.Forms.Timer(components);
            tabControlAcsinet.SuspendLayout();
            tabPageDomain.SuspendLayout();
            groupBoxDomain.SuspendLayout();
            groupBoxDomainInfo.SuspendLayout();
            SuspendLayout();
            // 
            // tabControlAcsinet
            // 
            tabControlAcsinet.Controls.Add(tabPageDomain);
            tabControlAcsinet.Controls.Add(tabPageHub);
            tabControlAcsinet.Controls.Add(tabPageAcsiBus);
            tabControlAcsinet.Controls.Add(tabPageVirtualMic);
            tabControlAcsinet.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControlAcsinet.Name = "tabControlAcsinet";
            tabControlAcsinet.Selecting += tabControlAcsinet_Selecting;
            // 
            // tabPageDomain
            // 
            tabPageDomain.BackColor = System.Drawing.Color.Silver;
            tabPageDomain.Controls.Add(groupBoxDomainInfo);
            tabPageDomain.Controls.Add(groupBoxDomain);
            tabPageDomain.Controls.Add(labelDomainDisabled);
            tabPageDomain.Controls.Add(editBarDomain);
            tabPageDomain.Name = "tabPageDomain";
            tabPageDomain.Text = "ACSINet Domain";
            // 
            // tabPageHub
            // 
            tabPageHub.Name = "tabPageHub";
            tabPageHub.Text = ToolConfig.GetBrandedText("ACSINet Hub / Cluster");
            // 
            // tabPageAcsiBus
            // 
            tabPageAcsiBus.Name = "tabPageAcsiBus";
            tabPageAcsiBus.Text = "Local ACSI Bus";
            // 
            // tabPageVirtualMic
            // 
            tabPageVirtualMic.Name = "tabPageVirtualMic";
            tabPageVirtualMic.Text = "ACSINet Virtual Mic";
            // 
            // editBarDomain
            // 
            editBarDomain.BackColor = System.Drawing.Color.Transparent;
            editBarDomain.Dock = System.Windows.Forms.DockStyle.Top;
            editBarDomain.Margin = new System.Windows.Forms.Padding(0);
            editBarDomain.MaximumSize = new System.Drawing.Size(5000, 29);
            editBarDomain.MinimumSize = new System.Drawing.Size(50, 29);
            editBarDomain.Name = "editBarDomain";
            editBarDomain.Size = new System.Drawing.Size(800, 29);
            editBarDomain.EditModeChanged += editBarDomain_EditModeChanged;
            // 
            // labelDomainDisabled
            // 
            labelDomainDisabled.AutoSize = true;
            labelDomainDisabled.ForeColor = TelteTor.UiColors.WarningText;
            labelDomainDisabled.Location = new System.Drawing.Point(12, 36);
            labelDomainDisabled.Name = "labelDomainDisabled";
            labelDomainDisabled.Visible = false;
            // 
            // groupBoxDomain
            // 
            groupBoxDomain.Controls.Add(numDomainId);
            groupBoxDomain.Controls.Add(numDeviceId);
            groupBoxDomain.Controls.Add(numMonitorBtnId);
            groupBoxDomain.Controls.Add(numMonitorAcsiAddr);
            groupBoxDomain.Location = new System.Drawing.Point(12, 58);
            groupBoxDomain.Name = "groupBoxDomain";
            groupBoxDomain.Size = new System.Drawing.Size(300, 130);
            groupBoxDomain.Text = "ACSINet Domain";
            // 
            // numDomainId (0 = no domain)
            // 
            numDomainId.Location = new System.Drawing.Point(15, 22);
            numDomainId.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            numDomainId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numDomainId.Name = "numDomainId";
            numDomainId.Size = new System.Drawing.Size(220, 21);
            numDomainId.TitleText = "Domain ID:";
            numDomainId.TitleWidth = 140;
            // 
            // numDeviceId
            // 
            numDeviceId.Location = new System.Drawing.Point(15, 47);
            numDeviceId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            numDeviceId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numDeviceId.Name = "numDeviceId";
            numDeviceId.Size = new System.Drawing.Size(220, 21);
            numDeviceId.TitleText = "Device ID:";
            numDeviceId.TitleWidth = 140;
            // 
            // numMonitorBtnId (0 = no monitor button)
            // 
            numMonitorBtnId.Location = new System.Drawing.Point(15, 72);
            numMonitorBtnId.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            numMonitorBtnId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numMonitorBtnId.Name = "numMonitorBtnId";
            numMonitorBtnId.Size = new System.Drawing.Size(220, 21);
            numMonitorBtnId.TitleText = "Monitor button ID:";
            numMonitorBtnId.TitleWidth = 140;
            // 
            // numMonitorAcsiAddr
            // 
            numMonitorAcsiAddr.Location = new System.Drawing.Point(15, 97);
            numMonitorAcsiAddr.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            numMonitorAcsiAddr.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            numMonitorAcsiAddr.Name = "numMonitorAcsiAddr";
            numMonitorAcsiAddr.Size = new System.Drawing.Size(220, 21);
            numMonitorAcsiAddr.TitleText = "Monitor ACSI address:";
            numMonitorAcsiAddr.TitleWidth = 140;
            // 
            // groupBoxDomainInfo
            // 
            groupBoxDomainInfo.Controls.Add(labelDomainInfo);
            groupBoxDomainInfo.Location = new System.Drawing.Point(330, 58);
            groupBoxDomainInfo.Name = "groupBoxDomainInfo";
            groupBoxDomainInfo.Size = new System.Drawing.Size(420, 130);
            groupBoxDomainInfo.Text = "Domain info";
            // 
            // labelDomainInfo
            // 
            labelDomainInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            labelDomainInfo.Name = "labelDomainInfo";
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // formACSINet
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1216, 845);
            Controls.Add(tabControlAcsinet);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "formACSINet";
            Text = "ACSI && ACSINet";
            FormClosing += formACSINet_FormClosing;
            groupBoxDomainInfo.ResumeLayout(false);
            groupBoxDomain.ResumeLayout(false);
            tabPageDomain.ResumeLayout(false);
            tabPageDomain.PerformLayout();
            tabControlAcsinet.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControlAcsinet;
        private System.Windows.Forms.TabPage tabPageDomain;
        private System.Windows.Forms.TabPage tabPageHub;
        private System.Windows.Forms.TabPage tabPageAcsiBus;
        private System.Windows.Forms.TabPage tabPageVirtualMic;
        private meldarelEditBar editBarDomain;
        private System.Windows.Forms.Label labelDomainDisabled;
        private System.Windows.Forms.GroupBox groupBoxDomain;
        private meldarelNumControl numDomainId;
        private meldarelNumControl numDeviceId;
        private meldarelNumControl numMonitorBtnId;
        private meldarelNumControl numMonitorAcsiAddr;
        private System.Windows.Forms.GroupBox groupBoxDomainInfo;
        private System.Windows.Forms.Label labelDomainInfo;
        private System.Windows.Forms.Timer timerRefresco;
    }
}
