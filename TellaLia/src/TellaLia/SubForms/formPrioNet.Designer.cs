namespace TellaLia.SubForms
{
    partial class formPrioNet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.Timer? timerRefresco;
        private meldarelEditBar meldarelEditBarPrioNet = null!;
        private GroupBox groupBoxGeneral = null!;
        private GroupBox groupBoxStreamConfig = null!;
        private Label labelEnable = null!;
        private meldarelCheckControl checkBoxEnable = null!;
        private Label labelEnableSupervision = null!;
        private meldarelCheckControl checkBoxEnableSupervision = null!;
        private Label labelRole = null!;
        private RadioButton radioRoleRx = null!;
        private RadioButton radioRoleTxAcsi = null!;
        private RadioButton radioRoleTxGpio = null!;
        private Label labelDeviceCount = null!;
        private meldarelNumControl meldarelNumDeviceCount = null!;
        private Label labelStreamId = null!;
        private meldarelNumControl meldarelNumStreamId = null!;
        private Label labelMulticastIp = null!;
        private meldarelTextControl meldarelTextMulticastIp = null!;
        private Label labelUdpPort = null!;
        private meldarelNumControl meldarelNumUdpPort = null!;
        private GroupBox groupBoxRx = null!;
        private Label labelRxChannels = null!;
        private Label labelRxZoneSummary = null!;
        private Button btnEditRxZones = null!;
        private Label labelRxAudio = null!;
        private ComboBox comboBoxRxAudioOutput = null!;
        private Label labelRxGpio = null!;
        private ComboBox comboBoxRxGpioId = null!;
        private Label labelRxGpioAct = null!;
        private ComboBox comboBoxRxGpioActivation = null!;
        private GroupBox groupBoxTxGpio = null!;
        private Label labelTxAudio = null!;
        private ComboBox comboBoxTxAudioSource = null!;
        private Label labelGpioTriggerId = null!;
        private ComboBox comboBoxGpioInputId = null!;
        private Label labelGpioTriggerAct = null!;
        private ComboBox comboBoxGpioTriggerActivation = null!;
        private Label labelGpioTriggerChannels = null!;
        private Label labelGpioZoneSummary = null!;
        private Button btnEditGpioZones = null!;
        private Label labelGpioTalkTimeout = null!;
        private meldarelCheckControl checkBoxGpioTalkTimeout = null!;
        private Label labelGpioTalkTimeoutDash = null!;
        private meldarelNumControl meldarelNumGpioTalkTimeout = null!;
        private GroupBox groupBoxTxAcsi = null!;
        private Label labelAcsiMic = null!;
        private ComboBox comboBoxAcsiMicAddress = null!;
        private Label labelAcsiButtonId = null!;
        private meldarelNumControl meldarelNumAcsiButtonId = null!;
        private Label labelAcsiZoneMode = null!;
        private RadioButton radioAcsiZoneModeDynamic = null!;
        private RadioButton radioAcsiZoneModeStatic = null!;
        private Label labelAcsiDefaultChannels = null!;
        private Label labelAcsiZoneSummary = null!;
        private Button btnEditAcsiZones = null!;
        private Label labelAcsiTalkTimeout = null!;
        private meldarelCheckControl checkBoxAcsiTalkTimeout = null!;
        private Label labelAcsiTalkTimeoutDash = null!;
        private meldarelNumControl meldarelNumAcsiTalkTimeout = null!;
        private GroupBox groupBoxNetwork = null!;
        private DataGridView dataGridViewNetwork = null!;
        private Label labelPrioNetMonitorDisabled = null!;
        private Label labelPrioNetMonitorEditing = null!;
        private DataGridViewTextBoxColumn colNetIp = null!;
        private DataGridViewTextBoxColumn colNetRole = null!;
        private DataGridViewTextBoxColumn colNetZone = null!;
        private DataGridViewTextBoxColumn colNetTalking = null!;

        public override bool EditModeActive => meldarelEditBarPrioNet.EditModeActive;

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
            this.components = new System.ComponentModel.Container();
            this.timerRefresco = new System.Windows.Forms.Timer(this.components);
            this.meldarelEditBarPrioNet = new meldarelEditBar();
            this.groupBoxGeneral = new System.Windows.Forms.GroupBox();
            this.groupBoxStreamConfig = new System.Windows.Forms.GroupBox();
            this.labelEnable = new System.Windows.Forms.Label();
            this.checkBoxEnable = new meldarelCheckControl();
            this.labelEnableSupervision = new System.Windows.Forms.Label();
            this.checkBoxEnableSupervision = new meldarelCheckControl();
            this.labelRole = new System.Windows.Forms.Label();
            this.radioRoleRx = new System.Windows.Forms.RadioButton();
            this.radioRoleTxAcsi = new System.Windows.Forms.RadioButton();
            this.radioRoleTxGpio = new System.Windows.Forms.RadioButton();
            this.labelDeviceCount = new System.Windows.Forms.Label();
            this.meldarelNumDeviceCount = new meldarelNumControl();
            this.labelStreamId = new System.Windows.Forms.Label();
            this.meldarelNumStreamId = new meldarelNumControl();
            this.labelMulticastIp = new System.Windows.Forms.Label();
            this.meldarelTextMulticastIp = new meldarelTextControl();
            this.labelUdpPort = new System.Windows.Forms.Label();
            this.meldarelNumUdpPort = new meldarelNumControl();
            this.groupBoxRx = new System.Windows.Forms.GroupBox();
            this.labelRxChannels = new System.Windows.Forms.Label();
            this.labelRxZoneSummary = new System.Windows.Forms.Label();
            this.btnEditRxZones = new System.Windows.Forms.Button();
            this.labelRxAudio = new System.Windows.Forms.Label();
            this.comboBoxRxAudioOutput = new System.Windows.Forms.ComboBox();
            this.labelRxGpio = new System.Windows.Forms.Label();
            this.labelRxGpioAct = new System.Windows.Forms.Label();
            this.comboBoxRxGpioActivation = new System.Windows.Forms.ComboBox();
            this.comboBoxRxGpioId = new System.Windows.Forms.ComboBox();
            this.groupBoxTxGpio = new System.Windows.Forms.GroupBox();
            this.labelTxAudio = new System.Windows.Forms.Label();
            this.comboBoxTxAudioSource = new System.Windows.Forms.ComboBox();
            this.labelGpioTriggerId = new System.Windows.Forms.Label();
            this.comboBoxGpioInputId = new System.Windows.Forms.ComboBox();
            this.labelGpioTriggerAct = new System.Windows.Forms.Label();
            this.comboBoxGpioTriggerActivation = new System.Windows.Forms.ComboBox();
            this.labelGpioTriggerChannels = new System.Windows.Forms.Label();
            this.labelGpioZoneSummary = new System.Windows.Forms.Label();
            this.btnEditGpioZones = new System.Windows.Forms.Button();
            this.labelGpioTalkTimeout = new System.Windows.Forms.Label();
            this.checkBoxGpioTalkTimeout = new meldarelCheckControl();
            this.labelGpioTalkTimeoutDash = new System.Windows.Forms.Label();
            this.meldarelNumGpioTalkTimeout = new meldarelNumControl();
            this.groupBoxTxAcsi = new System.Windows.Forms.GroupBox();
            this.labelAcsiMic = new System.Windows.Forms.Label();
            this.comboBoxAcsiMicAddress = new System.Windows.Forms.ComboBox();
            this.labelAcsiButtonId = new System.Windows.Forms.Label();
            this.meldarelNumAcsiButtonId = new meldarelNumControl();
            this.labelAcsiZoneMode = new System.Windows.Forms.Label();
            this.radioAcsiZoneModeDynamic = new System.Windows.Forms.RadioButton();
            this.radioAcsiZoneModeStatic = new System.Windows.Forms.RadioButton();
            this.labelAcsiDefaultChannels = new System.Windows.Forms.Label();
            this.labelAcsiZoneSummary = new System.Windows.Forms.Label();
            this.btnEditAcsiZones = new System.Windows.Forms.Button();
            this.labelAcsiTalkTimeout = new System.Windows.Forms.Label();
            this.checkBoxAcsiTalkTimeout = new meldarelCheckControl();
            this.labelAcsiTalkTimeoutDash = new System.Windows.Forms.Label();
            this.meldarelNumAcsiTalkTimeout = new meldarelNumControl();
            this.groupBoxNetwork = new System.Windows.Forms.GroupBox();
            this.dataGridViewNetwork = new System.Windows.Forms.DataGridView();
            this.labelPrioNetMonitorDisabled = new System.Windows.Forms.Label();
            this.labelPrioNetMonitorEditing = new System.Windows.Forms.Label();
            this.colNetIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetRole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNetTalking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBoxGeneral.SuspendLayout();
            this.groupBoxStreamConfig.SuspendLayout();
            this.groupBoxRx.SuspendLayout();
            this.groupBoxTxGpio.SuspendLayout();
            this.groupBoxTxAcsi.SuspendLayout();
            this.groupBoxNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNetwork)).BeginInit();
            this.SuspendLayout();
            //
            // timerRefresco
            //
            this.timerRefresco.Enabled = true;
            this.timerRefresco.Interval = 500;
            this.timerRefresco.Tick += new System.EventHandler(this.timerRefresco_Tick);
            //
            // meldarelEditBarPrioNet
            //
            this.meldarelEditBarPrioNet.BackColor = System.Drawing.Color.Transparent;
            this.meldarelEditBarPrioNet.Dock = System.Windows.Forms.DockStyle.Top;
            this.meldarelEditBarPrioNet.EditModeActive = false;
            this.meldarelEditBarPrioNet.Location = new System.Drawing.Point(0, 0);
            this.meldarelEditBarPrioNet.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelEditBarPrioNet.MaximumSize = new System.Drawing.Size(3674, 29);
            this.meldarelEditBarPrioNet.MinimumSize = new System.Drawing.Size(37, 29);
            this.meldarelEditBarPrioNet.Name = "meldarelEditBarPrioNet";
            this.meldarelEditBarPrioNet.Size = new System.Drawing.Size(812, 29);
            this.meldarelEditBarPrioNet.TabIndex = 0;
            this.meldarelEditBarPrioNet.ControlModeChanged += prionetStreamMode_Changed;
            this.meldarelEditBarPrioNet.EditModeChanged += meldarelEditBarPrioNet_EditModeChanged;
            //
            // groupBoxGeneral
            //
            this.groupBoxGeneral.Controls.Add(this.groupBoxStreamConfig);
            this.groupBoxGeneral.Controls.Add(this.labelEnable);
            this.groupBoxGeneral.Controls.Add(this.checkBoxEnable);
            this.groupBoxGeneral.Controls.Add(this.labelRole);
            this.groupBoxGeneral.Controls.Add(this.radioRoleRx);
            this.groupBoxGeneral.Controls.Add(this.radioRoleTxAcsi);
            this.groupBoxGeneral.Controls.Add(this.radioRoleTxGpio);
            this.groupBoxGeneral.Controls.Add(this.labelDeviceCount);
            this.groupBoxGeneral.Controls.Add(this.meldarelNumDeviceCount);
            this.groupBoxGeneral.Controls.Add(this.labelEnableSupervision);
            this.groupBoxGeneral.Controls.Add(this.checkBoxEnableSupervision);
            this.groupBoxStreamConfig.Controls.Add(this.labelStreamId);
            this.groupBoxStreamConfig.Controls.Add(this.meldarelNumStreamId);
            this.groupBoxStreamConfig.Controls.Add(this.labelMulticastIp);
            this.groupBoxStreamConfig.Controls.Add(this.meldarelTextMulticastIp);
            this.groupBoxStreamConfig.Controls.Add(this.labelUdpPort);
            this.groupBoxStreamConfig.Controls.Add(this.meldarelNumUdpPort);
            this.groupBoxGeneral.Enabled = false;
            this.groupBoxGeneral.Location = new System.Drawing.Point(12, 38);
            this.groupBoxGeneral.Name = "groupBoxGeneral";
            this.groupBoxGeneral.Size = new System.Drawing.Size(788, 169);
            this.groupBoxGeneral.TabIndex = 1;
            this.groupBoxGeneral.TabStop = false;
            this.groupBoxGeneral.Text = "General";
            //
            // groupBoxStreamConfig
            //
            this.groupBoxStreamConfig.Location = new System.Drawing.Point(510, 18);
            this.groupBoxStreamConfig.Name = "groupBoxStreamConfig";
            this.groupBoxStreamConfig.Size = new System.Drawing.Size(266, 131);
            this.groupBoxStreamConfig.TabIndex = 14;
            this.groupBoxStreamConfig.TabStop = false;
            this.groupBoxStreamConfig.Text = "PrioNet Stream Config";
            //
            // labelEnable
            //
            this.labelEnable.Location = new System.Drawing.Point(12, 28);
            this.labelEnable.Name = "labelEnable";
            this.labelEnable.Size = new System.Drawing.Size(142, 16);
            this.labelEnable.TabIndex = 0;
            this.labelEnable.Text = "Enable PrioNet:";
            this.labelEnable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // checkBoxEnable
            //
            this.checkBoxEnable.Checked = false;
            this.checkBoxEnable.EditModeActive = false;
            this.checkBoxEnable.Location = new System.Drawing.Point(160, 24);
            this.checkBoxEnable.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEnable.MinimumSize = new System.Drawing.Size(18, 20);
            this.checkBoxEnable.Name = "checkBoxEnable";
            this.checkBoxEnable.ReadOnly = false;
            this.checkBoxEnable.Size = new System.Drawing.Size(18, 20);
            this.checkBoxEnable.TabIndex = 1;
            this.checkBoxEnable.TitleText = "";
            this.checkBoxEnable.TitleWidth = 0;
            //
            // labelEnableSupervision
            //
            this.labelEnableSupervision.Location = new System.Drawing.Point(12, 108);
            this.labelEnableSupervision.Name = "labelEnableSupervision";
            this.labelEnableSupervision.Size = new System.Drawing.Size(142, 16);
            this.labelEnableSupervision.TabIndex = 15;
            this.labelEnableSupervision.Text = "Enable Supervision:";
            this.labelEnableSupervision.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // checkBoxEnableSupervision
            //
            this.checkBoxEnableSupervision.Checked = false;
            this.checkBoxEnableSupervision.EditModeActive = false;
            this.checkBoxEnableSupervision.Location = new System.Drawing.Point(160, 104);
            this.checkBoxEnableSupervision.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxEnableSupervision.MinimumSize = new System.Drawing.Size(18, 20);
            this.checkBoxEnableSupervision.Name = "checkBoxEnableSupervision";
            this.checkBoxEnableSupervision.ReadOnly = false;
            this.checkBoxEnableSupervision.Size = new System.Drawing.Size(18, 20);
            this.checkBoxEnableSupervision.TabIndex = 16;
            this.checkBoxEnableSupervision.TitleText = "";
            this.checkBoxEnableSupervision.TitleWidth = 0;
            //
            // labelRole
            //
            this.labelRole.Location = new System.Drawing.Point(12, 52);
            this.labelRole.Name = "labelRole";
            this.labelRole.Size = new System.Drawing.Size(142, 16);
            this.labelRole.TabIndex = 2;
            this.labelRole.Text = "PrioNet Role:";
            this.labelRole.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // radioRoleRx
            //
            this.radioRoleRx.AutoSize = true;
            this.radioRoleRx.Enabled = false;
            this.radioRoleRx.Location = new System.Drawing.Point(160, 50);
            this.radioRoleRx.Name = "radioRoleRx";
            this.radioRoleRx.Size = new System.Drawing.Size(38, 18);
            this.radioRoleRx.TabIndex = 2;
            this.radioRoleRx.TabStop = true;
            this.radioRoleRx.Text = "Rx";
            this.radioRoleRx.UseVisualStyleBackColor = true;
            this.radioRoleRx.CheckedChanged += this.radioRole_CheckedChanged;
            //
            // radioRoleTxAcsi
            //
            this.radioRoleTxAcsi.AutoSize = true;
            this.radioRoleTxAcsi.Enabled = false;
            this.radioRoleTxAcsi.Location = new System.Drawing.Point(210, 50);
            this.radioRoleTxAcsi.Name = "radioRoleTxAcsi";
            this.radioRoleTxAcsi.Size = new System.Drawing.Size(120, 18);
            this.radioRoleTxAcsi.TabIndex = 3;
            this.radioRoleTxAcsi.Text = "Tx (ACSI Mic)";
            this.radioRoleTxAcsi.UseVisualStyleBackColor = true;
            this.radioRoleTxAcsi.CheckedChanged += this.radioRole_CheckedChanged;
            //
            // radioRoleTxGpio
            //
            this.radioRoleTxGpio.AutoSize = true;
            this.radioRoleTxGpio.Checked = true;
            this.radioRoleTxGpio.Enabled = false;
            this.radioRoleTxGpio.Location = new System.Drawing.Point(345, 50);
            this.radioRoleTxGpio.Name = "radioRoleTxGpio";
            this.radioRoleTxGpio.Size = new System.Drawing.Size(140, 18);
            this.radioRoleTxGpio.TabIndex = 4;
            this.radioRoleTxGpio.TabStop = true;
            this.radioRoleTxGpio.Text = "Tx (Analog Input)";
            this.radioRoleTxGpio.UseVisualStyleBackColor = true;
            this.radioRoleTxGpio.CheckedChanged += this.radioRole_CheckedChanged;
            //
            // labelDeviceCount
            //
            this.labelDeviceCount.Location = new System.Drawing.Point(12, 80);
            this.labelDeviceCount.Name = "labelDeviceCount";
            this.labelDeviceCount.Size = new System.Drawing.Size(142, 16);
            this.labelDeviceCount.TabIndex = 6;
            this.labelDeviceCount.Text = "Number of Devices:";
            this.labelDeviceCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.meldarelNumDeviceCount.EditModeActive = false;
            this.meldarelNumDeviceCount.Location = new System.Drawing.Point(160, 76);
            this.meldarelNumDeviceCount.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumDeviceCount.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.meldarelNumDeviceCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.meldarelNumDeviceCount.Name = "meldarelNumDeviceCount";
            this.meldarelNumDeviceCount.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumDeviceCount.TabIndex = 7;
            this.meldarelNumDeviceCount.TitleText = "";
            this.meldarelNumDeviceCount.TitleWidth = 0;
            this.meldarelNumDeviceCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // labelStreamId
            //
            this.labelStreamId.Location = new System.Drawing.Point(12, 26);
            this.labelStreamId.Name = "labelStreamId";
            this.labelStreamId.Size = new System.Drawing.Size(82, 16);
            this.labelStreamId.TabIndex = 8;
            this.labelStreamId.Text = "Stream ID:";
            this.labelStreamId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.meldarelNumStreamId.EditModeActive = false;
            this.meldarelNumStreamId.Location = new System.Drawing.Point(100, 22);
            this.meldarelNumStreamId.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumStreamId.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.meldarelNumStreamId.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.meldarelNumStreamId.Name = "meldarelNumStreamId";
            this.meldarelNumStreamId.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumStreamId.TabIndex = 0;
            this.meldarelNumStreamId.TitleText = "";
            this.meldarelNumStreamId.TitleWidth = 0;
            this.meldarelNumStreamId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // labelMulticastIp
            //
            this.labelMulticastIp.Location = new System.Drawing.Point(12, 54);
            this.labelMulticastIp.Name = "labelMulticastIp";
            this.labelMulticastIp.Size = new System.Drawing.Size(82, 16);
            this.labelMulticastIp.TabIndex = 1;
            this.labelMulticastIp.Text = "IP Address:";
            this.labelMulticastIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.meldarelTextMulticastIp.EditModeActive = false;
            this.meldarelTextMulticastIp.Location = new System.Drawing.Point(100, 50);
            this.meldarelTextMulticastIp.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelTextMulticastIp.Name = "meldarelTextMulticastIp";
            this.meldarelTextMulticastIp.Size = new System.Drawing.Size(154, 23);
            this.meldarelTextMulticastIp.TabIndex = 2;
            this.meldarelTextMulticastIp.TitleText = "";
            this.meldarelTextMulticastIp.TitleWidth = 0;
            this.meldarelTextMulticastIp.Validation = meldarelTextControl.ValidationMode.IpMulticast;
            this.meldarelTextMulticastIp.ValueText = "239.1.1.100";
            //
            // labelUdpPort
            //
            this.labelUdpPort.Location = new System.Drawing.Point(12, 82);
            this.labelUdpPort.Name = "labelUdpPort";
            this.labelUdpPort.Size = new System.Drawing.Size(82, 16);
            this.labelUdpPort.TabIndex = 3;
            this.labelUdpPort.Text = "Port:";
            this.labelUdpPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.meldarelNumUdpPort.EditModeActive = false;
            this.meldarelNumUdpPort.Location = new System.Drawing.Point(100, 78);
            this.meldarelNumUdpPort.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumUdpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.meldarelNumUdpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.meldarelNumUdpPort.Name = "meldarelNumUdpPort";
            this.meldarelNumUdpPort.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumUdpPort.TabIndex = 4;
            this.meldarelNumUdpPort.TitleText = "";
            this.meldarelNumUdpPort.TitleWidth = 0;
            this.meldarelNumUdpPort.Value = new decimal(new int[] { 63010, 0, 0, 0 });
            //
            // groupBoxRx
            //
            this.groupBoxRx.Controls.Add(this.labelRxGpio);
            this.groupBoxRx.Controls.Add(this.comboBoxRxGpioId);
            this.groupBoxRx.Controls.Add(this.labelRxGpioAct);
            this.groupBoxRx.Controls.Add(this.comboBoxRxGpioActivation);
            this.groupBoxRx.Controls.Add(this.labelRxAudio);
            this.groupBoxRx.Controls.Add(this.comboBoxRxAudioOutput);
            this.groupBoxRx.Controls.Add(this.labelRxChannels);
            this.groupBoxRx.Controls.Add(this.labelRxZoneSummary);
            this.groupBoxRx.Controls.Add(this.btnEditRxZones);
            this.groupBoxRx.Enabled = false;
            this.groupBoxRx.Location = new System.Drawing.Point(12, 219);
            this.groupBoxRx.Name = "groupBoxRx";
            this.groupBoxRx.Size = new System.Drawing.Size(788, 214);
            this.groupBoxRx.TabIndex = 2;
            this.groupBoxRx.TabStop = false;
            this.groupBoxRx.Text = "Receiver Setting (RX)";
            //
            // labelRxGpio
            //
            this.labelRxGpio.Location = new System.Drawing.Point(12, 28);
            this.labelRxGpio.Name = "labelRxGpio";
            this.labelRxGpio.Size = new System.Drawing.Size(142, 16);
            this.labelRxGpio.TabIndex = 0;
            this.labelRxGpio.Text = "GPIO Output ID:";
            this.labelRxGpio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxRxGpioId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRxGpioId.Enabled = false;
            this.comboBoxRxGpioId.FormattingEnabled = true;
            this.comboBoxRxGpioId.Location = new System.Drawing.Point(160, 24);
            this.comboBoxRxGpioId.Name = "comboBoxRxGpioId";
            this.comboBoxRxGpioId.Size = new System.Drawing.Size(120, 23);
            this.comboBoxRxGpioId.TabIndex = 1;
            //
            // labelRxGpioAct
            //
            this.labelRxGpioAct.Location = new System.Drawing.Point(12, 56);
            this.labelRxGpioAct.Name = "labelRxGpioAct";
            this.labelRxGpioAct.Size = new System.Drawing.Size(142, 16);
            this.labelRxGpioAct.TabIndex = 2;
            this.labelRxGpioAct.Text = "GPIO Output Activation:";
            this.labelRxGpioAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxRxGpioActivation.Enabled = false;
            this.comboBoxRxGpioActivation.FormattingEnabled = true;
            this.comboBoxRxGpioActivation.Location = new System.Drawing.Point(160, 52);
            this.comboBoxRxGpioActivation.Name = "comboBoxRxGpioActivation";
            this.comboBoxRxGpioActivation.DropDownWidth = 200;
            this.comboBoxRxGpioActivation.Size = new System.Drawing.Size(120, 23);
            this.comboBoxRxGpioActivation.TabIndex = 3;
            //
            // labelRxAudio
            //
            this.labelRxAudio.Location = new System.Drawing.Point(12, 84);
            this.labelRxAudio.Name = "labelRxAudio";
            this.labelRxAudio.Size = new System.Drawing.Size(142, 16);
            this.labelRxAudio.TabIndex = 4;
            this.labelRxAudio.Text = "Audio Output:";
            this.labelRxAudio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxRxAudioOutput.Enabled = false;
            this.comboBoxRxAudioOutput.FormattingEnabled = true;
            this.comboBoxRxAudioOutput.Location = new System.Drawing.Point(160, 80);
            this.comboBoxRxAudioOutput.Name = "comboBoxRxAudioOutput";
            this.comboBoxRxAudioOutput.DropDownWidth = 200;
            this.comboBoxRxAudioOutput.Size = new System.Drawing.Size(120, 23);
            this.comboBoxRxAudioOutput.TabIndex = 5;
            //
            // labelRxChannels
            //
            this.labelRxChannels.Location = new System.Drawing.Point(12, 112);
            this.labelRxChannels.Name = "labelRxChannels";
            this.labelRxChannels.Size = new System.Drawing.Size(142, 16);
            this.labelRxChannels.TabIndex = 6;
            this.labelRxChannels.Text = "Call Destination:";
            this.labelRxChannels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRxZoneSummary.AutoSize = false;
            this.labelRxZoneSummary.Location = new System.Drawing.Point(160, 112);
            this.labelRxZoneSummary.Name = "labelRxZoneSummary";
            this.labelRxZoneSummary.Size = new System.Drawing.Size(180, 16);
            this.labelRxZoneSummary.TabIndex = 7;
            this.labelRxZoneSummary.Text = "Selected 0 destinations";
            this.labelRxZoneSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditRxZones.Enabled = false;
            this.btnEditRxZones.Location = new System.Drawing.Point(345, 108);
            this.btnEditRxZones.Name = "btnEditRxZones";
            this.btnEditRxZones.Size = new System.Drawing.Size(52, 26);
            this.btnEditRxZones.TabIndex = 8;
            this.btnEditRxZones.Text = "Edit";
            this.btnEditRxZones.UseVisualStyleBackColor = true;
            this.btnEditRxZones.Visible = false;
            this.btnEditRxZones.Click += this.btnEditRxZones_Click;
            //
            // groupBoxTxGpio
            //
            this.groupBoxTxGpio.Controls.Add(this.labelGpioTriggerId);
            this.groupBoxTxGpio.Controls.Add(this.comboBoxGpioInputId);
            this.groupBoxTxGpio.Controls.Add(this.labelGpioTriggerAct);
            this.groupBoxTxGpio.Controls.Add(this.comboBoxGpioTriggerActivation);
            this.groupBoxTxGpio.Controls.Add(this.labelTxAudio);
            this.groupBoxTxGpio.Controls.Add(this.comboBoxTxAudioSource);
            this.groupBoxTxGpio.Controls.Add(this.labelGpioTriggerChannels);
            this.groupBoxTxGpio.Controls.Add(this.labelGpioZoneSummary);
            this.groupBoxTxGpio.Controls.Add(this.btnEditGpioZones);
            this.groupBoxTxGpio.Controls.Add(this.labelGpioTalkTimeout);
            this.groupBoxTxGpio.Controls.Add(this.checkBoxGpioTalkTimeout);
            this.groupBoxTxGpio.Controls.Add(this.labelGpioTalkTimeoutDash);
            this.groupBoxTxGpio.Controls.Add(this.meldarelNumGpioTalkTimeout);
            this.groupBoxTxGpio.Enabled = false;
            this.groupBoxTxGpio.Location = new System.Drawing.Point(12, 219);
            this.groupBoxTxGpio.Name = "groupBoxTxGpio";
            this.groupBoxTxGpio.Size = new System.Drawing.Size(788, 214);
            this.groupBoxTxGpio.TabIndex = 3;
            this.groupBoxTxGpio.TabStop = false;
            this.groupBoxTxGpio.Text = "Transmitter Setting (Analog Input)";
            //
            // labelGpioTriggerId
            //
            this.labelGpioTriggerId.Location = new System.Drawing.Point(12, 28);
            this.labelGpioTriggerId.Name = "labelGpioTriggerId";
            this.labelGpioTriggerId.Size = new System.Drawing.Size(142, 16);
            this.labelGpioTriggerId.TabIndex = 2;
            this.labelGpioTriggerId.Text = "Trigger GPIO ID:";
            this.labelGpioTriggerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxGpioInputId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGpioInputId.Enabled = false;
            this.comboBoxGpioInputId.FormattingEnabled = true;
            this.comboBoxGpioInputId.Location = new System.Drawing.Point(160, 24);
            this.comboBoxGpioInputId.Name = "comboBoxGpioInputId";
            this.comboBoxGpioInputId.Size = new System.Drawing.Size(120, 23);
            this.comboBoxGpioInputId.TabIndex = 3;
            //
            // labelGpioTriggerAct
            //
            this.labelGpioTriggerAct.Location = new System.Drawing.Point(12, 56);
            this.labelGpioTriggerAct.Name = "labelGpioTriggerAct";
            this.labelGpioTriggerAct.Size = new System.Drawing.Size(142, 16);
            this.labelGpioTriggerAct.TabIndex = 4;
            this.labelGpioTriggerAct.Text = "Activation Level:";
            this.labelGpioTriggerAct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxGpioTriggerActivation.Enabled = false;
            this.comboBoxGpioTriggerActivation.FormattingEnabled = true;
            this.comboBoxGpioTriggerActivation.Location = new System.Drawing.Point(160, 52);
            this.comboBoxGpioTriggerActivation.Name = "comboBoxGpioTriggerActivation";
            this.comboBoxGpioTriggerActivation.DropDownWidth = 200;
            this.comboBoxGpioTriggerActivation.Size = new System.Drawing.Size(120, 23);
            this.comboBoxGpioTriggerActivation.TabIndex = 5;
            //
            // labelTxAudio
            //
            this.labelTxAudio.Location = new System.Drawing.Point(12, 84);
            this.labelTxAudio.Name = "labelTxAudio";
            this.labelTxAudio.Size = new System.Drawing.Size(142, 16);
            this.labelTxAudio.TabIndex = 6;
            this.labelTxAudio.Text = "Audio Source:";
            this.labelTxAudio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxTxAudioSource.Enabled = false;
            this.comboBoxTxAudioSource.FormattingEnabled = true;
            this.comboBoxTxAudioSource.Location = new System.Drawing.Point(160, 80);
            this.comboBoxTxAudioSource.Name = "comboBoxTxAudioSource";
            this.comboBoxTxAudioSource.DropDownWidth = 200;
            this.comboBoxTxAudioSource.Size = new System.Drawing.Size(120, 23);
            this.comboBoxTxAudioSource.TabIndex = 7;
            //
            // labelGpioTriggerChannels
            //
            this.labelGpioTriggerChannels.Location = new System.Drawing.Point(12, 112);
            this.labelGpioTriggerChannels.Name = "labelGpioTriggerChannels";
            this.labelGpioTriggerChannels.Size = new System.Drawing.Size(142, 16);
            this.labelGpioTriggerChannels.TabIndex = 7;
            this.labelGpioTriggerChannels.Text = "Call Destination:";
            this.labelGpioTriggerChannels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelGpioZoneSummary.AutoSize = false;
            this.labelGpioZoneSummary.Location = new System.Drawing.Point(160, 112);
            this.labelGpioZoneSummary.Name = "labelGpioZoneSummary";
            this.labelGpioZoneSummary.Size = new System.Drawing.Size(180, 16);
            this.labelGpioZoneSummary.TabIndex = 8;
            this.labelGpioZoneSummary.Text = "Selected 0 destinations";
            this.labelGpioZoneSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditGpioZones.Enabled = false;
            this.btnEditGpioZones.Location = new System.Drawing.Point(345, 108);
            this.btnEditGpioZones.Name = "btnEditGpioZones";
            this.btnEditGpioZones.Size = new System.Drawing.Size(52, 26);
            this.btnEditGpioZones.TabIndex = 9;
            this.btnEditGpioZones.Text = "Edit";
            this.btnEditGpioZones.UseVisualStyleBackColor = true;
            this.btnEditGpioZones.Visible = false;
            this.btnEditGpioZones.Click += this.btnEditGpioZones_Click;
            //
            // labelGpioTalkTimeout
            //
            this.labelGpioTalkTimeout.Location = new System.Drawing.Point(12, 140);
            this.labelGpioTalkTimeout.Name = "labelGpioTalkTimeout";
            this.labelGpioTalkTimeout.Size = new System.Drawing.Size(142, 16);
            this.labelGpioTalkTimeout.TabIndex = 10;
            this.labelGpioTalkTimeout.Text = "Talk Timeout (s):";
            this.labelGpioTalkTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxGpioTalkTimeout.Checked = false;
            this.checkBoxGpioTalkTimeout.EditModeActive = false;
            this.checkBoxGpioTalkTimeout.Location = new System.Drawing.Point(160, 136);
            this.checkBoxGpioTalkTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxGpioTalkTimeout.MinimumSize = new System.Drawing.Size(18, 20);
            this.checkBoxGpioTalkTimeout.Name = "checkBoxGpioTalkTimeout";
            this.checkBoxGpioTalkTimeout.ReadOnly = false;
            this.checkBoxGpioTalkTimeout.Size = new System.Drawing.Size(18, 20);
            this.checkBoxGpioTalkTimeout.TabIndex = 10;
            this.checkBoxGpioTalkTimeout.TitleText = "";
            this.checkBoxGpioTalkTimeout.TitleWidth = 0;
            this.labelGpioTalkTimeoutDash.AutoSize = true;
            this.labelGpioTalkTimeoutDash.Location = new System.Drawing.Point(182, 140);
            this.labelGpioTalkTimeoutDash.Name = "labelGpioTalkTimeoutDash";
            this.labelGpioTalkTimeoutDash.Size = new System.Drawing.Size(10, 14);
            this.labelGpioTalkTimeoutDash.TabIndex = 12;
            this.labelGpioTalkTimeoutDash.Text = "-";
            this.meldarelNumGpioTalkTimeout.EditModeActive = false;
            this.meldarelNumGpioTalkTimeout.Location = new System.Drawing.Point(182, 136);
            this.meldarelNumGpioTalkTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumGpioTalkTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.meldarelNumGpioTalkTimeout.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.meldarelNumGpioTalkTimeout.Name = "meldarelNumGpioTalkTimeout";
            this.meldarelNumGpioTalkTimeout.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumGpioTalkTimeout.TabIndex = 11;
            this.meldarelNumGpioTalkTimeout.TitleText = "";
            this.meldarelNumGpioTalkTimeout.TitleWidth = 0;
            this.meldarelNumGpioTalkTimeout.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.meldarelNumGpioTalkTimeout.Visible = false;
            //
            // groupBoxTxAcsi
            //
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiMic);
            this.groupBoxTxAcsi.Controls.Add(this.comboBoxAcsiMicAddress);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiButtonId);
            this.groupBoxTxAcsi.Controls.Add(this.meldarelNumAcsiButtonId);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiZoneMode);
            this.groupBoxTxAcsi.Controls.Add(this.radioAcsiZoneModeDynamic);
            this.groupBoxTxAcsi.Controls.Add(this.radioAcsiZoneModeStatic);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiDefaultChannels);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiZoneSummary);
            this.groupBoxTxAcsi.Controls.Add(this.btnEditAcsiZones);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiTalkTimeout);
            this.groupBoxTxAcsi.Controls.Add(this.checkBoxAcsiTalkTimeout);
            this.groupBoxTxAcsi.Controls.Add(this.labelAcsiTalkTimeoutDash);
            this.groupBoxTxAcsi.Controls.Add(this.meldarelNumAcsiTalkTimeout);
            this.groupBoxTxAcsi.Enabled = false;
            this.groupBoxTxAcsi.Location = new System.Drawing.Point(12, 219);
            this.groupBoxTxAcsi.Name = "groupBoxTxAcsi";
            this.groupBoxTxAcsi.Size = new System.Drawing.Size(788, 214);
            this.groupBoxTxAcsi.TabIndex = 4;
            this.groupBoxTxAcsi.TabStop = false;
            this.groupBoxTxAcsi.Text = "Transmitter Setting (ACSI Mic)";
            //
            // labelAcsiMic
            //
            this.labelAcsiMic.Location = new System.Drawing.Point(12, 28);
            this.labelAcsiMic.Name = "labelAcsiMic";
            this.labelAcsiMic.Size = new System.Drawing.Size(142, 16);
            this.labelAcsiMic.TabIndex = 1;
            this.labelAcsiMic.Text = "PrioNet Mic Address:";
            this.labelAcsiMic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.comboBoxAcsiMicAddress.Enabled = false;
            this.comboBoxAcsiMicAddress.FormattingEnabled = true;
            this.comboBoxAcsiMicAddress.Location = new System.Drawing.Point(160, 24);
            this.comboBoxAcsiMicAddress.Name = "comboBoxAcsiMicAddress";
            this.comboBoxAcsiMicAddress.Size = new System.Drawing.Size(120, 23);
            this.comboBoxAcsiMicAddress.TabIndex = 2;
            //
            // labelAcsiButtonId
            //
            this.labelAcsiButtonId.Location = new System.Drawing.Point(12, 56);
            this.labelAcsiButtonId.Name = "labelAcsiButtonId";
            this.labelAcsiButtonId.Size = new System.Drawing.Size(142, 16);
            this.labelAcsiButtonId.TabIndex = 3;
            this.labelAcsiButtonId.Text = "PrioNet Mic Launcher Button:";
            this.labelAcsiButtonId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.meldarelNumAcsiButtonId.EditModeActive = false;
            this.meldarelNumAcsiButtonId.Location = new System.Drawing.Point(160, 52);
            this.meldarelNumAcsiButtonId.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumAcsiButtonId.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.meldarelNumAcsiButtonId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.meldarelNumAcsiButtonId.Name = "meldarelNumAcsiButtonId";
            this.meldarelNumAcsiButtonId.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumAcsiButtonId.TabIndex = 4;
            this.meldarelNumAcsiButtonId.TitleText = "";
            this.meldarelNumAcsiButtonId.TitleWidth = 0;
            this.meldarelNumAcsiButtonId.Value = new decimal(new int[] { 1, 0, 0, 0 });
            //
            // labelAcsiZoneMode
            //
            this.labelAcsiZoneMode.Location = new System.Drawing.Point(12, 84);
            this.labelAcsiZoneMode.Name = "labelAcsiZoneMode";
            this.labelAcsiZoneMode.Size = new System.Drawing.Size(142, 16);
            this.labelAcsiZoneMode.TabIndex = 5;
            this.labelAcsiZoneMode.Text = "Selection Mode:";
            this.labelAcsiZoneMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.radioAcsiZoneModeDynamic.AutoSize = true;
            this.radioAcsiZoneModeDynamic.Enabled = false;
            this.radioAcsiZoneModeDynamic.Location = new System.Drawing.Point(225, 81);
            this.radioAcsiZoneModeDynamic.Name = "radioAcsiZoneModeDynamic";
            this.radioAcsiZoneModeDynamic.Size = new System.Drawing.Size(172, 19);
            this.radioAcsiZoneModeDynamic.TabIndex = 7;
            this.radioAcsiZoneModeDynamic.Text = "Dynamic (ACSI Mic Buttons)";
            this.radioAcsiZoneModeDynamic.UseVisualStyleBackColor = true;
            this.radioAcsiZoneModeDynamic.CheckedChanged += this.radioAcsiZoneMode_CheckedChanged;
            this.radioAcsiZoneModeStatic.AutoSize = true;
            this.radioAcsiZoneModeStatic.Enabled = false;
            this.radioAcsiZoneModeStatic.Location = new System.Drawing.Point(160, 81);
            this.radioAcsiZoneModeStatic.Name = "radioAcsiZoneModeStatic";
            this.radioAcsiZoneModeStatic.Size = new System.Drawing.Size(58, 19);
            this.radioAcsiZoneModeStatic.TabIndex = 6;
            this.radioAcsiZoneModeStatic.Text = "Static";
            this.radioAcsiZoneModeStatic.UseVisualStyleBackColor = true;
            this.radioAcsiZoneModeStatic.CheckedChanged += this.radioAcsiZoneMode_CheckedChanged;
            //
            // labelAcsiDefaultChannels
            //
            this.labelAcsiDefaultChannels.Location = new System.Drawing.Point(12, 112);
            this.labelAcsiDefaultChannels.Name = "labelAcsiDefaultChannels";
            this.labelAcsiDefaultChannels.Size = new System.Drawing.Size(142, 16);
            this.labelAcsiDefaultChannels.TabIndex = 8;
            this.labelAcsiDefaultChannels.Text = "Call Destination:";
            this.labelAcsiDefaultChannels.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelAcsiZoneSummary.AutoSize = false;
            this.labelAcsiZoneSummary.Location = new System.Drawing.Point(160, 112);
            this.labelAcsiZoneSummary.Name = "labelAcsiZoneSummary";
            this.labelAcsiZoneSummary.Size = new System.Drawing.Size(180, 16);
            this.labelAcsiZoneSummary.TabIndex = 9;
            this.labelAcsiZoneSummary.Text = "Selected 0 destinations";
            this.labelAcsiZoneSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditAcsiZones.Enabled = false;
            this.btnEditAcsiZones.Location = new System.Drawing.Point(345, 108);
            this.btnEditAcsiZones.Name = "btnEditAcsiZones";
            this.btnEditAcsiZones.Size = new System.Drawing.Size(52, 26);
            this.btnEditAcsiZones.TabIndex = 10;
            this.btnEditAcsiZones.Text = "Edit";
            this.btnEditAcsiZones.UseVisualStyleBackColor = true;
            this.btnEditAcsiZones.Visible = false;
            this.btnEditAcsiZones.Click += this.btnEditAcsiZones_Click;
            //
            // labelAcsiTalkTimeout
            //
            this.labelAcsiTalkTimeout.Location = new System.Drawing.Point(12, 140);
            this.labelAcsiTalkTimeout.Name = "labelAcsiTalkTimeout";
            this.labelAcsiTalkTimeout.Size = new System.Drawing.Size(142, 16);
            this.labelAcsiTalkTimeout.TabIndex = 10;
            this.labelAcsiTalkTimeout.Text = "Talk Timeout (s):";
            this.labelAcsiTalkTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAcsiTalkTimeout.Checked = false;
            this.checkBoxAcsiTalkTimeout.EditModeActive = false;
            this.checkBoxAcsiTalkTimeout.Location = new System.Drawing.Point(160, 136);
            this.checkBoxAcsiTalkTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.checkBoxAcsiTalkTimeout.MinimumSize = new System.Drawing.Size(18, 20);
            this.checkBoxAcsiTalkTimeout.Name = "checkBoxAcsiTalkTimeout";
            this.checkBoxAcsiTalkTimeout.ReadOnly = false;
            this.checkBoxAcsiTalkTimeout.Size = new System.Drawing.Size(18, 20);
            this.checkBoxAcsiTalkTimeout.TabIndex = 10;
            this.checkBoxAcsiTalkTimeout.TitleText = "";
            this.checkBoxAcsiTalkTimeout.TitleWidth = 0;
            this.labelAcsiTalkTimeoutDash.AutoSize = true;
            this.labelAcsiTalkTimeoutDash.Location = new System.Drawing.Point(182, 140);
            this.labelAcsiTalkTimeoutDash.Name = "labelAcsiTalkTimeoutDash";
            this.labelAcsiTalkTimeoutDash.Size = new System.Drawing.Size(10, 14);
            this.labelAcsiTalkTimeoutDash.TabIndex = 12;
            this.labelAcsiTalkTimeoutDash.Text = "-";
            this.meldarelNumAcsiTalkTimeout.EditModeActive = false;
            this.meldarelNumAcsiTalkTimeout.Location = new System.Drawing.Point(182, 136);
            this.meldarelNumAcsiTalkTimeout.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelNumAcsiTalkTimeout.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.meldarelNumAcsiTalkTimeout.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.meldarelNumAcsiTalkTimeout.Name = "meldarelNumAcsiTalkTimeout";
            this.meldarelNumAcsiTalkTimeout.Size = new System.Drawing.Size(120, 23);
            this.meldarelNumAcsiTalkTimeout.TabIndex = 11;
            this.meldarelNumAcsiTalkTimeout.TitleText = "";
            this.meldarelNumAcsiTalkTimeout.TitleWidth = 0;
            this.meldarelNumAcsiTalkTimeout.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.meldarelNumAcsiTalkTimeout.Visible = false;
            //
            // groupBoxNetwork
            //
            this.groupBoxNetwork.Controls.Add(this.dataGridViewNetwork);
            this.groupBoxNetwork.Controls.Add(this.labelPrioNetMonitorDisabled);
            this.groupBoxNetwork.Controls.Add(this.labelPrioNetMonitorEditing);
            this.groupBoxNetwork.Location = new System.Drawing.Point(12, 441);
            this.groupBoxNetwork.Name = "groupBoxNetwork";
            this.groupBoxNetwork.Size = new System.Drawing.Size(788, 154);
            this.groupBoxNetwork.TabIndex = 5;
            this.groupBoxNetwork.TabStop = false;
            this.groupBoxNetwork.Text = "PrioNet Device Monitor";
            //
            // dataGridViewNetwork
            //
            this.dataGridViewNetwork.AllowUserToAddRows = false;
            this.dataGridViewNetwork.AllowUserToDeleteRows = false;
            this.dataGridViewNetwork.AllowUserToResizeRows = false;
            this.dataGridViewNetwork.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewNetwork.BackgroundColor = System.Drawing.Color.Silver;
            this.dataGridViewNetwork.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewNetwork.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewNetwork.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle
            {
                Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter,
                BackColor = System.Drawing.SystemColors.Control,
                Font = new System.Drawing.Font("Arial", 8F),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = System.Drawing.SystemColors.Control,
                SelectionForeColor = System.Drawing.SystemColors.WindowText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True,
            };
            this.dataGridViewNetwork.ColumnHeadersHeight = 20;
            this.dataGridViewNetwork.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewNetwork.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.colNetIp,
                this.colNetRole,
                this.colNetTalking,
                this.colNetZone,
            });
            this.dataGridViewNetwork.EnableHeadersVisualStyles = false;
            this.dataGridViewNetwork.GridColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridViewNetwork.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewNetwork.Location = new System.Drawing.Point(3, 18);
            this.dataGridViewNetwork.MultiSelect = false;
            this.dataGridViewNetwork.Name = "dataGridViewNetwork";
            this.dataGridViewNetwork.ReadOnly = true;
            this.dataGridViewNetwork.RowHeadersVisible = false;
            this.dataGridViewNetwork.RowTemplate.Height = 22;
            this.dataGridViewNetwork.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridViewNetwork.Size = new System.Drawing.Size(782, 130);
            this.dataGridViewNetwork.TabIndex = 0;
            this.dataGridViewNetwork.SelectionChanged += this.dataGridViewNetwork_SelectionChanged;
            //
            // labelPrioNetMonitorDisabled
            //
            this.labelPrioNetMonitorDisabled.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelPrioNetMonitorDisabled.BackColor = System.Drawing.Color.Silver;
            this.labelPrioNetMonitorDisabled.Font = new System.Drawing.Font("Arial", 8F);
            this.labelPrioNetMonitorDisabled.ForeColor = TelteTor.UiColors.WarningText;
            this.labelPrioNetMonitorDisabled.Location = new System.Drawing.Point(3, 18);
            this.labelPrioNetMonitorDisabled.Name = "labelPrioNetMonitorDisabled";
            this.labelPrioNetMonitorDisabled.Size = new System.Drawing.Size(782, 130);
            this.labelPrioNetMonitorDisabled.TabIndex = 1;
            this.labelPrioNetMonitorDisabled.Text = "PrioNet is not enabled.";
            this.labelPrioNetMonitorDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPrioNetMonitorDisabled.Visible = false;
            //
            // labelPrioNetMonitorEditing
            //
            this.labelPrioNetMonitorEditing.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelPrioNetMonitorEditing.BackColor = System.Drawing.Color.Silver;
            this.labelPrioNetMonitorEditing.Font = new System.Drawing.Font("Arial", 8F);
            this.labelPrioNetMonitorEditing.ForeColor = TelteTor.UiColors.WarningText;
            this.labelPrioNetMonitorEditing.Location = new System.Drawing.Point(3, 18);
            this.labelPrioNetMonitorEditing.Name = "labelPrioNetMonitorEditing";
            this.labelPrioNetMonitorEditing.Size = new System.Drawing.Size(782, 130);
            this.labelPrioNetMonitorEditing.TabIndex = 2;
            this.labelPrioNetMonitorEditing.Text = "Live status is disabled while editing.";
            this.labelPrioNetMonitorEditing.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPrioNetMonitorEditing.Visible = false;
            //
            // colNetIp
            //
            this.colNetIp.HeaderText = "IP Addr";
            this.colNetIp.Name = "colNetIp";
            this.colNetIp.ReadOnly = true;
            this.colNetIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNetIp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNetIp.MinimumWidth = 147;
            this.colNetIp.Width = 147;
            //
            // colNetRole
            //
            this.colNetRole.HeaderText = "Role";
            this.colNetRole.Name = "colNetRole";
            this.colNetRole.ReadOnly = true;
            this.colNetRole.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNetRole.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNetRole.MinimumWidth = 147;
            this.colNetRole.Width = 147;
            //
            // colNetZone
            //
            this.colNetZone.HeaderText = "Call Destination";
            this.colNetZone.Name = "colNetZone";
            this.colNetZone.ReadOnly = true;
            this.colNetZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNetZone.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colNetZone.MinimumWidth = 160;
            //
            // colNetTalking
            //
            this.colNetTalking.HeaderText = "Status";
            this.colNetTalking.Name = "colNetTalking";
            this.colNetTalking.ReadOnly = true;
            this.colNetTalking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNetTalking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNetTalking.MinimumWidth = 147;
            this.colNetTalking.Width = 147;
            this.dataGridViewNetwork.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.ColumnHeaderSelect;
            //
            // formPrioNet
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(812, 611);
            this.Controls.Add(this.groupBoxNetwork);
            this.Controls.Add(this.groupBoxTxAcsi);
            this.Controls.Add(this.groupBoxTxGpio);
            this.Controls.Add(this.groupBoxRx);
            this.Controls.Add(this.groupBoxGeneral);
            this.Controls.Add(this.meldarelEditBarPrioNet);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.MinimumSize = new System.Drawing.Size(812, 611);
            this.Name = "formPrioNet";
            this.Text = "PrioNet Config";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formPrioNet_FormClosing);
            this.Shown += new System.EventHandler(this.formPrioNet_Shown);
            this.groupBoxGeneral.ResumeLayout(false);
            this.groupBoxGeneral.PerformLayout();
            this.groupBoxStreamConfig.ResumeLayout(false);
            this.groupBoxRx.ResumeLayout(false);
            this.groupBoxTxGpio.ResumeLayout(false);
            this.groupBoxTxGpio.PerformLayout();
            this.groupBoxTxAcsi.ResumeLayout(false);
            this.groupBoxTxAcsi.PerformLayout();
            this.groupBoxNetwork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNetwork)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
