namespace TellaLia.SubForms
{
    partial class formPower
    {
        private System.ComponentModel.IContainer components = null;
        private meldarelEditBar meldarelEditBarPower;
        private System.Windows.Forms.GroupBox groupBoxDevicePower;
        private System.Windows.Forms.Label labelFunctionHeader;
        private System.Windows.Forms.Label labelMonitorHeader;
        private System.Windows.Forms.Label labelStatusHeader;
        private System.Windows.Forms.Label labelPoe;
        private meldarelCheckControl checkBoxPoe;
        private System.Windows.Forms.Label labelPoeStatus;
        private System.Windows.Forms.Label labelJack;
        private meldarelCheckControl checkBoxJack24V;
        private System.Windows.Forms.Label labelJackStatus;
        private System.Windows.Forms.Label labelCharger;
        private meldarelCheckControl checkBoxCharger24V;
        private System.Windows.Forms.Label labelChargerStatus;
        private System.Windows.Forms.GroupBox groupBoxEps;
        private System.Windows.Forms.Label labelEpsChannelHeader;
        private System.Windows.Forms.Label labelEpsEnableHeader;
        private System.Windows.Forms.Label labelEpsNcHeader;
        private System.Windows.Forms.Label labelEpsNoHeader;
        private System.Windows.Forms.Label labelMainsPins;
        private meldarelCheckControl checkBoxEpsMains;
        private System.Windows.Forms.ComboBox comboBoxMainsNc;
        private System.Windows.Forms.ComboBox comboBoxMainsNo;
        private System.Windows.Forms.Label labelBattPins;
        private meldarelCheckControl checkBoxEpsBatt;
        private System.Windows.Forms.ComboBox comboBoxBattNc;
        private System.Windows.Forms.ComboBox comboBoxBattNo;
        private System.Windows.Forms.Label labelChargerPins;
        private meldarelCheckControl checkBoxEpsCharger;
        private System.Windows.Forms.ComboBox comboBoxChargerNc;
        private System.Windows.Forms.ComboBox comboBoxChargerNo;

        private System.Windows.Forms.Timer timerRefresco;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timerRefresco = new System.Windows.Forms.Timer(components);
            meldarelEditBarPower = new meldarelEditBar();
            groupBoxDevicePower = new System.Windows.Forms.GroupBox();
            labelFunctionHeader = new System.Windows.Forms.Label();
            labelMonitorHeader = new System.Windows.Forms.Label();
            labelStatusHeader = new System.Windows.Forms.Label();
            labelPoe = new System.Windows.Forms.Label();
            checkBoxPoe = new meldarelCheckControl();
            labelPoeStatus = new System.Windows.Forms.Label();
            labelJack = new System.Windows.Forms.Label();
            checkBoxJack24V = new meldarelCheckControl();
            labelJackStatus = new System.Windows.Forms.Label();
            labelCharger = new System.Windows.Forms.Label();
            checkBoxCharger24V = new meldarelCheckControl();
            labelChargerStatus = new System.Windows.Forms.Label();
            groupBoxEps = new System.Windows.Forms.GroupBox();
            labelEpsChannelHeader = new System.Windows.Forms.Label();
            labelEpsEnableHeader = new System.Windows.Forms.Label();
            labelEpsNcHeader = new System.Windows.Forms.Label();
            labelEpsNoHeader = new System.Windows.Forms.Label();
            labelMainsPins = new System.Windows.Forms.Label();
            checkBoxEpsMains = new meldarelCheckControl();
            comboBoxMainsNc = new System.Windows.Forms.ComboBox();
            comboBoxMainsNo = new System.Windows.Forms.ComboBox();
            labelBattPins = new System.Windows.Forms.Label();
            checkBoxEpsBatt = new meldarelCheckControl();
            comboBoxBattNc = new System.Windows.Forms.ComboBox();
            comboBoxBattNo = new System.Windows.Forms.ComboBox();
            labelChargerPins = new System.Windows.Forms.Label();
            checkBoxEpsCharger = new meldarelCheckControl();
            comboBoxChargerNc = new System.Windows.Forms.ComboBox();
            comboBoxChargerNo = new System.Windows.Forms.ComboBox();
            groupBoxDevicePower.SuspendLayout();
            groupBoxEps.SuspendLayout();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // meldarelEditBarPower
            // 
            meldarelEditBarPower.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBarPower.Dock = System.Windows.Forms.DockStyle.Top;
            meldarelEditBarPower.EditModeActive = false;
            meldarelEditBarPower.Location = new System.Drawing.Point(0, 0);
            meldarelEditBarPower.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBarPower.MaximumSize = new System.Drawing.Size(3674, 29);
            meldarelEditBarPower.MinimumSize = new System.Drawing.Size(37, 29);
            meldarelEditBarPower.Name = "meldarelEditBarPower";
            meldarelEditBarPower.Size = new System.Drawing.Size(560, 29);
            meldarelEditBarPower.TabIndex = 0;
            meldarelEditBarPower.EditModeChanged += meldarelEditBarPower_EditModeChanged;
            // 
            // groupBoxDevicePower
            // 
            groupBoxDevicePower.Controls.Add(labelFunctionHeader);
            groupBoxDevicePower.Controls.Add(labelMonitorHeader);
            groupBoxDevicePower.Controls.Add(labelStatusHeader);
            groupBoxDevicePower.Controls.Add(labelPoe);
            groupBoxDevicePower.Controls.Add(checkBoxPoe);
            groupBoxDevicePower.Controls.Add(labelPoeStatus);
            groupBoxDevicePower.Controls.Add(labelJack);
            groupBoxDevicePower.Controls.Add(checkBoxJack24V);
            groupBoxDevicePower.Controls.Add(labelJackStatus);
            groupBoxDevicePower.Controls.Add(labelCharger);
            groupBoxDevicePower.Controls.Add(checkBoxCharger24V);
            groupBoxDevicePower.Controls.Add(labelChargerStatus);
            groupBoxDevicePower.Location = new System.Drawing.Point(12, 38);
            groupBoxDevicePower.Name = "groupBoxDevicePower";
            groupBoxDevicePower.Size = new System.Drawing.Size(536, 130);
            groupBoxDevicePower.TabIndex = 1;
            groupBoxDevicePower.TabStop = false;
            groupBoxDevicePower.Text = "Device Power Inputs Configuration";
            // 
            // labelFunctionHeader
            // 
            labelFunctionHeader.AutoSize = true;
            labelFunctionHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelFunctionHeader.Location = new System.Drawing.Point(15, 22);
            labelFunctionHeader.Name = "labelFunctionHeader";
            labelFunctionHeader.Size = new System.Drawing.Size(53, 13);
            labelFunctionHeader.TabIndex = 0;
            labelFunctionHeader.Text = "Power Inputs";
            // 
            // labelMonitorHeader
            // 
            labelMonitorHeader.AutoSize = true;
            labelMonitorHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelMonitorHeader.Location = new System.Drawing.Point(192, 22);
            labelMonitorHeader.Name = "labelMonitorHeader";
            labelMonitorHeader.Size = new System.Drawing.Size(105, 13);
            labelMonitorHeader.TabIndex = 1;
            labelMonitorHeader.Text = "Supervision";
            // 
            // labelStatusHeader
            // 
            labelStatusHeader.AutoSize = false;
            labelStatusHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelStatusHeader.Location = new System.Drawing.Point(318, 22);
            labelStatusHeader.Name = "labelStatusHeader";
            labelStatusHeader.Size = new System.Drawing.Size(200, 15);
            labelStatusHeader.TabIndex = 14;
            labelStatusHeader.Text = "Status";
            labelStatusHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelJack
            // 
            labelJack.AutoSize = true;
            labelJack.Location = new System.Drawing.Point(15, 49);
            labelJack.Name = "labelJack";
            labelJack.Size = new System.Drawing.Size(86, 14);
            labelJack.TabIndex = 2;
            labelJack.Text = "Main Power Input";
            // 
            // checkBoxJack24V
            // 
            checkBoxJack24V.Checked = false;
            checkBoxJack24V.EditModeActive = false;
            checkBoxJack24V.Location = new System.Drawing.Point(222, 44);
            checkBoxJack24V.Margin = new System.Windows.Forms.Padding(0);
            checkBoxJack24V.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxJack24V.Name = "checkBoxJack24V";
            checkBoxJack24V.ReadOnly = false;
            checkBoxJack24V.Size = new System.Drawing.Size(18, 20);
            checkBoxJack24V.TabIndex = 1;
            checkBoxJack24V.TitleText = "";
            checkBoxJack24V.TitleWidth = 0;
            // 
            // labelJackStatus
            // 
            labelJackStatus.AutoSize = false;
            labelJackStatus.Location = new System.Drawing.Point(318, 47);
            labelJackStatus.Name = "labelJackStatus";
            labelJackStatus.Size = new System.Drawing.Size(200, 14);
            labelJackStatus.TabIndex = 15;
            labelJackStatus.Text = "-";
            labelJackStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCharger
            // 
            labelCharger.AutoSize = true;
            labelCharger.Location = new System.Drawing.Point(15, 76);
            labelCharger.Name = "labelCharger";
            labelCharger.Size = new System.Drawing.Size(90, 14);
            labelCharger.TabIndex = 3;
            labelCharger.Text = "Emergency Power Input";
            // 
            // checkBoxCharger24V
            // 
            checkBoxCharger24V.Checked = false;
            checkBoxCharger24V.EditModeActive = false;
            checkBoxCharger24V.Location = new System.Drawing.Point(222, 71);
            checkBoxCharger24V.Margin = new System.Windows.Forms.Padding(0);
            checkBoxCharger24V.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxCharger24V.Name = "checkBoxCharger24V";
            checkBoxCharger24V.ReadOnly = false;
            checkBoxCharger24V.Size = new System.Drawing.Size(18, 20);
            checkBoxCharger24V.TabIndex = 2;
            checkBoxCharger24V.TitleText = "";
            checkBoxCharger24V.TitleWidth = 0;
            // 
            // labelChargerStatus
            // 
            labelChargerStatus.AutoSize = false;
            labelChargerStatus.Location = new System.Drawing.Point(318, 74);
            labelChargerStatus.Name = "labelChargerStatus";
            labelChargerStatus.Size = new System.Drawing.Size(200, 14);
            labelChargerStatus.TabIndex = 16;
            labelChargerStatus.Text = "-";
            labelChargerStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPoe
            // 
            labelPoe.AutoSize = true;
            labelPoe.Location = new System.Drawing.Point(15, 103);
            labelPoe.Name = "labelPoe";
            labelPoe.Size = new System.Drawing.Size(107, 14);
            labelPoe.TabIndex = 4;
            labelPoe.Text = "PoE Power Input";
            // 
            // checkBoxPoe
            // 
            checkBoxPoe.Checked = false;
            checkBoxPoe.EditModeActive = false;
            checkBoxPoe.Location = new System.Drawing.Point(222, 98);
            checkBoxPoe.Margin = new System.Windows.Forms.Padding(0);
            checkBoxPoe.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxPoe.Name = "checkBoxPoe";
            checkBoxPoe.ReadOnly = false;
            checkBoxPoe.Size = new System.Drawing.Size(18, 20);
            checkBoxPoe.TabIndex = 3;
            checkBoxPoe.TitleText = "";
            checkBoxPoe.TitleWidth = 0;
            // 
            // labelPoeStatus
            // 
            labelPoeStatus.AutoSize = false;
            labelPoeStatus.Location = new System.Drawing.Point(318, 101);
            labelPoeStatus.Name = "labelPoeStatus";
            labelPoeStatus.Size = new System.Drawing.Size(200, 14);
            labelPoeStatus.TabIndex = 17;
            labelPoeStatus.Text = "-";
            labelPoeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxEps
            // 
            groupBoxEps.Controls.Add(labelEpsChannelHeader);
            groupBoxEps.Controls.Add(labelEpsEnableHeader);
            groupBoxEps.Controls.Add(labelEpsNcHeader);
            groupBoxEps.Controls.Add(labelEpsNoHeader);
            groupBoxEps.Controls.Add(labelMainsPins);
            groupBoxEps.Controls.Add(checkBoxEpsMains);
            groupBoxEps.Controls.Add(comboBoxMainsNc);
            groupBoxEps.Controls.Add(comboBoxMainsNo);
            groupBoxEps.Controls.Add(labelBattPins);
            groupBoxEps.Controls.Add(checkBoxEpsBatt);
            groupBoxEps.Controls.Add(comboBoxBattNc);
            groupBoxEps.Controls.Add(comboBoxBattNo);
            groupBoxEps.Controls.Add(labelChargerPins);
            groupBoxEps.Controls.Add(checkBoxEpsCharger);
            groupBoxEps.Controls.Add(comboBoxChargerNc);
            groupBoxEps.Controls.Add(comboBoxChargerNo);
            groupBoxEps.Location = new System.Drawing.Point(12, 182);
            groupBoxEps.Name = "groupBoxEps";
            groupBoxEps.Size = new System.Drawing.Size(536, 148);
            groupBoxEps.TabIndex = 2;
            groupBoxEps.TabStop = false;
            groupBoxEps.Text = "Emergency Power Supply (EPS)";
            // 
            // labelEpsChannelHeader
            // 
            labelEpsChannelHeader.AutoSize = true;
            labelEpsChannelHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelEpsChannelHeader.Location = new System.Drawing.Point(15, 22);
            labelEpsChannelHeader.Name = "labelEpsChannelHeader";
            labelEpsChannelHeader.Size = new System.Drawing.Size(50, 13);
            labelEpsChannelHeader.TabIndex = 0;
            labelEpsChannelHeader.Text = "Function";
            // 
            // labelEpsEnableHeader
            // 
            labelEpsEnableHeader.AutoSize = true;
            labelEpsEnableHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelEpsEnableHeader.Location = new System.Drawing.Point(111, 22);
            labelEpsEnableHeader.Name = "labelEpsEnableHeader";
            labelEpsEnableHeader.Size = new System.Drawing.Size(42, 13);
            labelEpsEnableHeader.TabIndex = 1;
            labelEpsEnableHeader.Text = "Supervision";
            // 
            // labelEpsNcHeader
            // 
            labelEpsNcHeader.AutoSize = true;
            labelEpsNcHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelEpsNcHeader.Location = new System.Drawing.Point(210, 22);
            labelEpsNcHeader.Name = "labelEpsNcHeader";
            labelEpsNcHeader.Size = new System.Drawing.Size(86, 13);
            labelEpsNcHeader.TabIndex = 2;
            labelEpsNcHeader.Text = "NC Contact Pin";
            // 
            // labelEpsNoHeader
            // 
            labelEpsNoHeader.AutoSize = true;
            labelEpsNoHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelEpsNoHeader.Location = new System.Drawing.Point(380, 22);
            labelEpsNoHeader.Name = "labelEpsNoHeader";
            labelEpsNoHeader.Size = new System.Drawing.Size(87, 13);
            labelEpsNoHeader.TabIndex = 3;
            labelEpsNoHeader.Text = "NO Contact Pin";
            // 
            // labelMainsPins
            // 
            labelMainsPins.AutoSize = true;
            labelMainsPins.Location = new System.Drawing.Point(15, 50);
            labelMainsPins.Name = "labelMainsPins";
            labelMainsPins.Size = new System.Drawing.Size(57, 14);
            labelMainsPins.TabIndex = 4;
            labelMainsPins.Text = "EPS Main";
            // 
            // checkBoxEpsMains
            // 
            checkBoxEpsMains.Checked = false;
            checkBoxEpsMains.EditModeActive = false;
            checkBoxEpsMains.Location = new System.Drawing.Point(140, 46);
            checkBoxEpsMains.Margin = new System.Windows.Forms.Padding(0);
            checkBoxEpsMains.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxEpsMains.Name = "checkBoxEpsMains";
            checkBoxEpsMains.ReadOnly = false;
            checkBoxEpsMains.Size = new System.Drawing.Size(18, 20);
            checkBoxEpsMains.TabIndex = 4;
            checkBoxEpsMains.TitleText = "";
            checkBoxEpsMains.TitleWidth = 0;
            // 
            // comboBoxMainsNc
            // 
            comboBoxMainsNc.Enabled = false;
            comboBoxMainsNc.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxMainsNc.Location = new System.Drawing.Point(205, 46);
            comboBoxMainsNc.Name = "comboBoxMainsNc";
            comboBoxMainsNc.Size = new System.Drawing.Size(155, 22);
            comboBoxMainsNc.TabIndex = 5;
            // 
            // comboBoxMainsNo
            // 
            comboBoxMainsNo.Enabled = false;
            comboBoxMainsNo.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxMainsNo.Location = new System.Drawing.Point(372, 46);
            comboBoxMainsNo.Name = "comboBoxMainsNo";
            comboBoxMainsNo.Size = new System.Drawing.Size(155, 22);
            comboBoxMainsNo.TabIndex = 6;
            // 
            // labelBattPins
            // 
            labelBattPins.AutoSize = true;
            labelBattPins.Location = new System.Drawing.Point(15, 78);
            labelBattPins.Name = "labelBattPins";
            labelBattPins.Size = new System.Drawing.Size(64, 14);
            labelBattPins.TabIndex = 7;
            labelBattPins.Text = "EPS Battery";
            // 
            // checkBoxEpsBatt
            // 
            checkBoxEpsBatt.Checked = false;
            checkBoxEpsBatt.EditModeActive = false;
            checkBoxEpsBatt.Location = new System.Drawing.Point(140, 74);
            checkBoxEpsBatt.Margin = new System.Windows.Forms.Padding(0);
            checkBoxEpsBatt.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxEpsBatt.Name = "checkBoxEpsBatt";
            checkBoxEpsBatt.ReadOnly = false;
            checkBoxEpsBatt.Size = new System.Drawing.Size(18, 20);
            checkBoxEpsBatt.TabIndex = 7;
            checkBoxEpsBatt.TitleText = "";
            checkBoxEpsBatt.TitleWidth = 0;
            // 
            // comboBoxBattNc
            // 
            comboBoxBattNc.Enabled = false;
            comboBoxBattNc.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxBattNc.Location = new System.Drawing.Point(205, 74);
            comboBoxBattNc.Name = "comboBoxBattNc";
            comboBoxBattNc.Size = new System.Drawing.Size(155, 22);
            comboBoxBattNc.TabIndex = 8;
            // 
            // comboBoxBattNo
            // 
            comboBoxBattNo.Enabled = false;
            comboBoxBattNo.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxBattNo.Location = new System.Drawing.Point(372, 74);
            comboBoxBattNo.Name = "comboBoxBattNo";
            comboBoxBattNo.Size = new System.Drawing.Size(155, 22);
            comboBoxBattNo.TabIndex = 9;
            // 
            // labelChargerPins
            // 
            labelChargerPins.AutoSize = true;
            labelChargerPins.Location = new System.Drawing.Point(15, 106);
            labelChargerPins.Name = "labelChargerPins";
            labelChargerPins.Size = new System.Drawing.Size(68, 14);
            labelChargerPins.TabIndex = 10;
            labelChargerPins.Text = "EPS Charger";
            // 
            // checkBoxEpsCharger
            // 
            checkBoxEpsCharger.Checked = false;
            checkBoxEpsCharger.EditModeActive = false;
            checkBoxEpsCharger.Location = new System.Drawing.Point(140, 102);
            checkBoxEpsCharger.Margin = new System.Windows.Forms.Padding(0);
            checkBoxEpsCharger.MinimumSize = new System.Drawing.Size(18, 20);
            checkBoxEpsCharger.Name = "checkBoxEpsCharger";
            checkBoxEpsCharger.ReadOnly = false;
            checkBoxEpsCharger.Size = new System.Drawing.Size(18, 20);
            checkBoxEpsCharger.TabIndex = 10;
            checkBoxEpsCharger.TitleText = "";
            checkBoxEpsCharger.TitleWidth = 0;
            // 
            // comboBoxChargerNc
            // 
            comboBoxChargerNc.Enabled = false;
            comboBoxChargerNc.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxChargerNc.Location = new System.Drawing.Point(205, 102);
            comboBoxChargerNc.Name = "comboBoxChargerNc";
            comboBoxChargerNc.Size = new System.Drawing.Size(155, 22);
            comboBoxChargerNc.TabIndex = 11;
            // 
            // comboBoxChargerNo
            // 
            comboBoxChargerNo.Enabled = false;
            comboBoxChargerNo.Items.AddRange(new object[] { "Disabled", "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboBoxChargerNo.Location = new System.Drawing.Point(372, 102);
            comboBoxChargerNo.Name = "comboBoxChargerNo";
            comboBoxChargerNo.Size = new System.Drawing.Size(155, 22);
            comboBoxChargerNo.TabIndex = 12;
            // 
            // formPower
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(560, 342);
            Controls.Add(groupBoxEps);
            Controls.Add(groupBoxDevicePower);
            Controls.Add(meldarelEditBarPower);
            Name = "formPower";
            Text = "Power Configuration";
            FormClosing += formPower_FormClosing;
            Shown += formPower_Shown;
            groupBoxDevicePower.ResumeLayout(false);
            groupBoxDevicePower.PerformLayout();
            groupBoxEps.ResumeLayout(false);
            groupBoxEps.PerformLayout();
            ResumeLayout(false);
        }
    }
}
