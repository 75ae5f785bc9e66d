namespace TelteTor.SubForms
{
    partial class formCallaviaHub
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();

            this.ClusterGroupBox = new System.Windows.Forms.GroupBox();
            this.btnViewAddrs = new System.Windows.Forms.Button();
            this.labelHubRcvsLinkSupervision = new System.Windows.Forms.Label();
            this.checkHubRcvsLinkSupervision = new TellaLia.meldarelCheckControl();
            this.labelConcurrencyHeader = new System.Windows.Forms.Label();
            this.labelConcurrencyValue = new System.Windows.Forms.Label();
            this.numConcurrency = new System.Windows.Forms.NumericUpDown();
            this.meldarelTextClusterName = new TellaLia.meldarelTextControl();
            this.label1 = new System.Windows.Forms.Label();
            this.labelClusterSizeHeader = new System.Windows.Forms.Label();
            this.labelClusterSizeValue = new System.Windows.Forms.Label();
            this.labelReceiversCountValue = new System.Windows.Forms.Label();
            this.numReceiversCount = new System.Windows.Forms.NumericUpDown();
            this.labelReceiversCountHeader = new System.Windows.Forms.Label();
            this.labelHubSendersLinkSupervision = new System.Windows.Forms.Label();
            this.checkHubSendersLinkSupervision = new TellaLia.meldarelCheckControl();
            this.labelSendersCountValue = new System.Windows.Forms.Label();
            this.numSendersCount = new System.Windows.Forms.NumericUpDown();
            this.labelSendersCountHeader = new System.Windows.Forms.Label();
            this.labelClusterIDValue = new System.Windows.Forms.Label();
            this.numClusterID = new System.Windows.Forms.NumericUpDown();
            this.labelClusterIDHeader = new System.Windows.Forms.Label();
            this.meldarelEditBar1 = new TellaLia.SubForms.meldarelEditBar();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.labelGotHubLicense = new System.Windows.Forms.Label();
            this.HubGroupBox = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelHubLite = new System.Windows.Forms.Panel();
            this.panelFreeConfig = new System.Windows.Forms.Panel();
            this.labelPAAddrValueFree = new System.Windows.Forms.Label();
            this.labelVAAddrValueFree = new System.Windows.Forms.Label();
            this.numAcsiPAAddrFree = new System.Windows.Forms.NumericUpDown();
            this.numAcsiVAAddrFree = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.labelReceiverIDValueFree = new System.Windows.Forms.Label();
            this.numReceiverIDFree = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelEnableReceiverFree = new System.Windows.Forms.Label();
            this.checkEnableReceiverFree = new TellaLia.meldarelCheckControl();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panelHubFull = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelPAAddrValue = new System.Windows.Forms.Label();
            this.labelVAAddrValue = new System.Windows.Forms.Label();
            this.numAcsiPAAddr = new System.Windows.Forms.NumericUpDown();
            this.numAcsiVAAddr = new System.Windows.Forms.NumericUpDown();
            this.labelGatewayToDomain = new System.Windows.Forms.Label();
            this.labelPAAddr = new System.Windows.Forms.Label();
            this.labelLineVertical = new System.Windows.Forms.Label();
            this.rButtonRecvDomainMode = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.rButtonRecvGatewayMode = new System.Windows.Forms.RadioButton();
            this.labelAcsiv1GatewayFwWarning = new System.Windows.Forms.Label();
            this.labelVAAddr = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.selectionModeLabel = new System.Windows.Forms.Label();
            this.rButtonSiteMode = new System.Windows.Forms.RadioButton();
            this.rButtonKeepMode = new System.Windows.Forms.RadioButton();
            this.mapModeInfoLabel = new System.Windows.Forms.Label();
            this.labelReceiverIDHeader = new System.Windows.Forms.Label();
            this.labelSenderIDHeader = new System.Windows.Forms.Label();
            this.labelSenderIDValue = new System.Windows.Forms.Label();
            this.labelReceiverIDValue = new System.Windows.Forms.Label();
            this.numSenderID = new System.Windows.Forms.NumericUpDown();
            this.numReceiverID = new System.Windows.Forms.NumericUpDown();
            this.rButtonSenderMode = new System.Windows.Forms.RadioButton();
            this.rButtonRecvMode = new System.Windows.Forms.RadioButton();
            this.clusterSenderMonitorGroupBox = new System.Windows.Forms.GroupBox();
            this.clusterSendersMonitorDataGrid = new System.Windows.Forms.DataGridView();
            this.colSendersModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderIpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderMicsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderLinkStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSenderTalking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmsSenders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemIdentifySenders = new System.Windows.Forms.ToolStripMenuItem();
            this.senderLiveMonitorLabel = new System.Windows.Forms.Label();
            this.clusterAudioLiveMonitorGroupBox = new System.Windows.Forms.GroupBox();
            this.audioLiveMonitorDataGrid = new System.Windows.Forms.DataGridView();
            this.audioStream = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ipAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.active = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.deviceTalking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.micModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.micAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hubLicenseTitleLabel = new System.Windows.Forms.Label();
            this.clusterReceiverMonitorGroupBox = new System.Windows.Forms.GroupBox();
            this.receiverLiveMonitorLabel = new System.Windows.Forms.Label();
            this.clusterReceiversMonitorDataGrid = new System.Windows.Forms.DataGridView();
            this.colReceiverModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiverID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiverIpAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomainID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomainSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomainConcurrency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomainZonesCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDomainGroupsCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiverLinkStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiverTalking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmsReceivers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemIdentifyReceivers = new System.Windows.Forms.ToolStripMenuItem();
            this.callaviaHubClearCfgBtn = new System.Windows.Forms.Button();
            this.ClusterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConcurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiversCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSendersCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClusterID)).BeginInit();
            this.HubGroupBox.SuspendLayout();
            this.panelHubLite.SuspendLayout();
            this.panelFreeConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiPAAddrFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiVAAddrFree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiverIDFree)).BeginInit();
            this.panelHubFull.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiPAAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiVAAddr)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSenderID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiverID)).BeginInit();
            this.clusterSenderMonitorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clusterSendersMonitorDataGrid)).BeginInit();
            this.CmsSenders.SuspendLayout();
            this.clusterAudioLiveMonitorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.audioLiveMonitorDataGrid)).BeginInit();
            this.clusterReceiverMonitorGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clusterReceiversMonitorDataGrid)).BeginInit();
            this.CmsReceivers.SuspendLayout();
            this.SuspendLayout();
            // 
            // ClusterGroupBox
            // 
            this.ClusterGroupBox.Controls.Add(this.btnViewAddrs);
            this.ClusterGroupBox.Controls.Add(this.labelHubRcvsLinkSupervision);
            this.ClusterGroupBox.Controls.Add(this.checkHubRcvsLinkSupervision);
            this.ClusterGroupBox.Controls.Add(this.labelConcurrencyHeader);
            this.ClusterGroupBox.Controls.Add(this.labelConcurrencyValue);
            this.ClusterGroupBox.Controls.Add(this.numConcurrency);
            this.ClusterGroupBox.Controls.Add(this.meldarelTextClusterName);
            this.ClusterGroupBox.Controls.Add(this.label1);
            this.ClusterGroupBox.Controls.Add(this.labelClusterSizeHeader);
            this.ClusterGroupBox.Controls.Add(this.labelClusterSizeValue);
            this.ClusterGroupBox.Controls.Add(this.labelReceiversCountValue);
            this.ClusterGroupBox.Controls.Add(this.numReceiversCount);
            this.ClusterGroupBox.Controls.Add(this.labelReceiversCountHeader);
            this.ClusterGroupBox.Controls.Add(this.labelHubSendersLinkSupervision);
            this.ClusterGroupBox.Controls.Add(this.checkHubSendersLinkSupervision);
            this.ClusterGroupBox.Controls.Add(this.labelSendersCountValue);
            this.ClusterGroupBox.Controls.Add(this.numSendersCount);
            this.ClusterGroupBox.Controls.Add(this.labelSendersCountHeader);
            this.ClusterGroupBox.Controls.Add(this.labelClusterIDValue);
            this.ClusterGroupBox.Controls.Add(this.numClusterID);
            this.ClusterGroupBox.Controls.Add(this.labelClusterIDHeader);
            this.ClusterGroupBox.Location = new System.Drawing.Point(16, 61);
            this.ClusterGroupBox.Name = "ClusterGroupBox";
            this.ClusterGroupBox.Size = new System.Drawing.Size(480, 239);
            this.ClusterGroupBox.TabIndex = 1;
            this.ClusterGroupBox.TabStop = false;
            this.ClusterGroupBox.Text = "ACSINet Cluster General Configuration";
            // 
            // btnViewAddrs
            // 
            this.btnViewAddrs.BackColor = System.Drawing.SystemColors.Control;
            this.btnViewAddrs.Enabled = false;
            this.btnViewAddrs.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnViewAddrs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewAddrs.Location = new System.Drawing.Point(243, 56);
            this.btnViewAddrs.Name = "btnViewAddrs";
            this.btnViewAddrs.Size = new System.Drawing.Size(110, 22);
            this.btnViewAddrs.TabIndex = 43;
            this.btnViewAddrs.Text = "View IP Addresses";
            this.btnViewAddrs.UseVisualStyleBackColor = false;
            this.btnViewAddrs.Click += new System.EventHandler(this.btnViewAddrs_Click);
            // 
            // labelHubRcvsLinkSupervision
            // 
            this.labelHubRcvsLinkSupervision.AutoSize = true;
            this.labelHubRcvsLinkSupervision.Location = new System.Drawing.Point(265, 124);
            this.labelHubRcvsLinkSupervision.Name = "labelHubRcvsLinkSupervision";
            this.labelHubRcvsLinkSupervision.Size = new System.Drawing.Size(173, 14);
            this.labelHubRcvsLinkSupervision.TabIndex = 56;
            this.labelHubRcvsLinkSupervision.Text = "Enable Receivers Link Supervision";
            // 
            // checkHubRcvsLinkSupervision
            // 
            this.checkHubRcvsLinkSupervision.Checked = false;
            this.checkHubRcvsLinkSupervision.EditModeActive = false;
            this.checkHubRcvsLinkSupervision.Location = new System.Drawing.Point(243, 122);
            this.checkHubRcvsLinkSupervision.Margin = new System.Windows.Forms.Padding(0);
            this.checkHubRcvsLinkSupervision.MinimumSize = new System.Drawing.Size(18, 19);
            this.checkHubRcvsLinkSupervision.Name = "checkHubRcvsLinkSupervision";
            this.checkHubRcvsLinkSupervision.ReadOnly = false;
            this.checkHubRcvsLinkSupervision.Size = new System.Drawing.Size(22, 19);
            this.checkHubRcvsLinkSupervision.TabIndex = 6;
            this.checkHubRcvsLinkSupervision.TitleText = "";
            this.checkHubRcvsLinkSupervision.TitleWidth = 0;
            // 
            // labelConcurrencyHeader
            // 
            this.labelConcurrencyHeader.AutoSize = true;
            this.labelConcurrencyHeader.Location = new System.Drawing.Point(95, 155);
            this.labelConcurrencyHeader.Name = "labelConcurrencyHeader";
            this.labelConcurrencyHeader.Size = new System.Drawing.Size(73, 14);
            this.labelConcurrencyHeader.TabIndex = 31;
            this.labelConcurrencyHeader.Text = "Concurrency:";
            // 
            // labelConcurrencyValue
            // 
            this.labelConcurrencyValue.AutoSize = true;
            this.labelConcurrencyValue.Location = new System.Drawing.Point(176, 156);
            this.labelConcurrencyValue.Name = "labelConcurrencyValue";
            this.labelConcurrencyValue.Size = new System.Drawing.Size(13, 14);
            this.labelConcurrencyValue.TabIndex = 30;
            this.labelConcurrencyValue.Text = "0";
            // 
            // numConcurrency
            // 
            this.numConcurrency.Enabled = false;
            this.numConcurrency.Location = new System.Drawing.Point(175, 153);
            this.numConcurrency.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numConcurrency.Name = "numConcurrency";
            this.numConcurrency.Size = new System.Drawing.Size(57, 20);
            this.numConcurrency.TabIndex = 4;
            this.numConcurrency.Visible = false;
            // 
            // meldarelTextClusterName
            // 
            this.meldarelTextClusterName.EditModeActive = false;
            this.meldarelTextClusterName.LabelValueColor = System.Drawing.SystemColors.ControlText;
            this.meldarelTextClusterName.Location = new System.Drawing.Point(77, 26);
            this.meldarelTextClusterName.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelTextClusterName.MaxLength = 32;
            this.meldarelTextClusterName.MinimumSize = new System.Drawing.Size(33, 16);
            this.meldarelTextClusterName.Name = "meldarelTextClusterName";
            this.meldarelTextClusterName.ReadOnly = false;
            this.meldarelTextClusterName.Size = new System.Drawing.Size(379, 19);
            this.meldarelTextClusterName.TabIndex = 0;
            this.meldarelTextClusterName.TitleText = "Cluster Name:";
            this.meldarelTextClusterName.TitleWidth = 90;
            this.meldarelTextClusterName.Validation = TellaLia.meldarelTextControl.ValidationMode.None;
            this.meldarelTextClusterName.ValueText = "-";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(112, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 27;
            // 
            // labelClusterSizeHeader
            // 
            this.labelClusterSizeHeader.AutoSize = true;
            this.labelClusterSizeHeader.Location = new System.Drawing.Point(309, 211);
            this.labelClusterSizeHeader.Name = "labelClusterSizeHeader";
            this.labelClusterSizeHeader.Size = new System.Drawing.Size(105, 14);
            this.labelClusterSizeHeader.TabIndex = 25;
            this.labelClusterSizeHeader.Text = "Total Devices Count:";
            // 
            // labelClusterSizeValue
            // 
            this.labelClusterSizeValue.AutoSize = true;
            this.labelClusterSizeValue.Location = new System.Drawing.Point(416, 211);
            this.labelClusterSizeValue.Name = "labelClusterSizeValue";
            this.labelClusterSizeValue.Size = new System.Drawing.Size(13, 14);
            this.labelClusterSizeValue.TabIndex = 24;
            this.labelClusterSizeValue.Text = "1";
            // 
            // labelReceiversCountValue
            // 
            this.labelReceiversCountValue.AutoSize = true;
            this.labelReceiversCountValue.Location = new System.Drawing.Point(175, 125);
            this.labelReceiversCountValue.Name = "labelReceiversCountValue";
            this.labelReceiversCountValue.Size = new System.Drawing.Size(13, 14);
            this.labelReceiversCountValue.TabIndex = 23;
            this.labelReceiversCountValue.Text = "0";
            // 
            // numReceiversCount
            // 
            this.numReceiversCount.Enabled = false;
            this.numReceiversCount.Location = new System.Drawing.Point(175, 122);
            this.numReceiversCount.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numReceiversCount.Name = "numReceiversCount";
            this.numReceiversCount.Size = new System.Drawing.Size(57, 20);
            this.numReceiversCount.TabIndex = 3;
            this.numReceiversCount.Visible = false;
            this.numReceiversCount.ValueChanged += new System.EventHandler(this.clusterSize_ValueChanged);
            // 
            // labelReceiversCountHeader
            // 
            this.labelReceiversCountHeader.AutoSize = true;
            this.labelReceiversCountHeader.Location = new System.Drawing.Point(41, 124);
            this.labelReceiversCountHeader.Name = "labelReceiversCountHeader";
            this.labelReceiversCountHeader.Size = new System.Drawing.Size(127, 14);
            this.labelReceiversCountHeader.TabIndex = 21;
            this.labelReceiversCountHeader.Text = "Cluster Receivers Count:";
            // 
            // labelHubSendersLinkSupervision
            // 
            this.labelHubSendersLinkSupervision.AutoSize = true;
            this.labelHubSendersLinkSupervision.Location = new System.Drawing.Point(265, 91);
            this.labelHubSendersLinkSupervision.Name = "labelHubSendersLinkSupervision";
            this.labelHubSendersLinkSupervision.Size = new System.Drawing.Size(165, 14);
            this.labelHubSendersLinkSupervision.TabIndex = 55;
            this.labelHubSendersLinkSupervision.Text = "Enable Senders Link Supervision";
            // 
            // checkHubSendersLinkSupervision
            // 
            this.checkHubSendersLinkSupervision.Checked = false;
            this.checkHubSendersLinkSupervision.EditModeActive = false;
            this.checkHubSendersLinkSupervision.Location = new System.Drawing.Point(243, 89);
            this.checkHubSendersLinkSupervision.Margin = new System.Windows.Forms.Padding(0);
            this.checkHubSendersLinkSupervision.MinimumSize = new System.Drawing.Size(18, 19);
            this.checkHubSendersLinkSupervision.Name = "checkHubSendersLinkSupervision";
            this.checkHubSendersLinkSupervision.ReadOnly = false;
            this.checkHubSendersLinkSupervision.Size = new System.Drawing.Size(22, 19);
            this.checkHubSendersLinkSupervision.TabIndex = 5;
            this.checkHubSendersLinkSupervision.TitleText = "";
            this.checkHubSendersLinkSupervision.TitleWidth = 0;
            // 
            // labelSendersCountValue
            // 
            this.labelSendersCountValue.AutoSize = true;
            this.labelSendersCountValue.Location = new System.Drawing.Point(175, 92);
            this.labelSendersCountValue.Name = "labelSendersCountValue";
            this.labelSendersCountValue.Size = new System.Drawing.Size(13, 14);
            this.labelSendersCountValue.TabIndex = 14;
            this.labelSendersCountValue.Text = "0";
            // 
            // numSendersCount
            // 
            this.numSendersCount.Enabled = false;
            this.numSendersCount.Location = new System.Drawing.Point(175, 89);
            this.numSendersCount.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numSendersCount.Name = "numSendersCount";
            this.numSendersCount.Size = new System.Drawing.Size(57, 20);
            this.numSendersCount.TabIndex = 2;
            this.numSendersCount.Visible = false;
            this.numSendersCount.ValueChanged += new System.EventHandler(this.clusterSize_ValueChanged);
            // 
            // labelSendersCountHeader
            // 
            this.labelSendersCountHeader.AutoSize = true;
            this.labelSendersCountHeader.Location = new System.Drawing.Point(49, 91);
            this.labelSendersCountHeader.Name = "labelSendersCountHeader";
            this.labelSendersCountHeader.Size = new System.Drawing.Size(119, 14);
            this.labelSendersCountHeader.TabIndex = 12;
            this.labelSendersCountHeader.Text = "Cluster Senders Count:";
            // 
            // labelClusterIDValue
            // 
            this.labelClusterIDValue.AutoSize = true;
            this.labelClusterIDValue.Location = new System.Drawing.Point(175, 60);
            this.labelClusterIDValue.Name = "labelClusterIDValue";
            this.labelClusterIDValue.Size = new System.Drawing.Size(13, 14);
            this.labelClusterIDValue.TabIndex = 0;
            this.labelClusterIDValue.Text = "0";
            // 
            // numClusterID
            // 
            this.numClusterID.Enabled = false;
            this.numClusterID.Location = new System.Drawing.Point(175, 57);
            this.numClusterID.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numClusterID.Name = "numClusterID";
            this.numClusterID.Size = new System.Drawing.Size(57, 20);
            this.numClusterID.TabIndex = 1;
            this.numClusterID.Visible = false;
            this.numClusterID.ValueChanged += new System.EventHandler(this.numClusterID_ValueChanged);
            // 
            // labelClusterIDHeader
            // 
            this.labelClusterIDHeader.AutoSize = true;
            this.labelClusterIDHeader.Location = new System.Drawing.Point(112, 60);
            this.labelClusterIDHeader.Name = "labelClusterIDHeader";
            this.labelClusterIDHeader.Size = new System.Drawing.Size(56, 14);
            this.labelClusterIDHeader.TabIndex = 10;
            this.labelClusterIDHeader.Text = "Cluster ID:";
            // 
            // meldarelEditBar1
            // 
            this.meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
            this.meldarelEditBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.meldarelEditBar1.EditModeActive = false;
            this.meldarelEditBar1.EditModeEntryEnabled = true;
            this.meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
            this.meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelEditBar1.MaximumSize = new System.Drawing.Size(2699, 27);
            this.meldarelEditBar1.MinimumSize = new System.Drawing.Size(27, 27);
            this.meldarelEditBar1.Name = "meldarelEditBar1";
            this.meldarelEditBar1.Size = new System.Drawing.Size(1132, 27);
            this.meldarelEditBar1.TabIndex = 0;
            this.meldarelEditBar1.EditModeChanged += new TellaLia.SubForms.EditModeChangedEventHandler(this.meldarelEditBar1_EditModeChanged);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = reqClusterRuntimeInfo_ms;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // labelGotHubLicense
            // 
            this.labelGotHubLicense.AutoSize = true;
            this.labelGotHubLicense.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelGotHubLicense.ForeColor = System.Drawing.Color.Chocolate;
            this.labelGotHubLicense.Location = new System.Drawing.Point(121, 36);
            this.labelGotHubLicense.Name = "labelGotHubLicense";
            this.labelGotHubLicense.Size = new System.Drawing.Size(60, 14);
            this.labelGotHubLicense.TabIndex = 11;
            this.labelGotHubLicense.Text = "not found";
            this.labelGotHubLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HubGroupBox
            // 
            this.HubGroupBox.Controls.Add(this.label6);
            this.HubGroupBox.Controls.Add(this.label7);
            this.HubGroupBox.Controls.Add(this.panelHubLite);
            this.HubGroupBox.Controls.Add(this.radioButton1);
            this.HubGroupBox.Controls.Add(this.panelHubFull);
            this.HubGroupBox.Location = new System.Drawing.Point(513, 61);
            this.HubGroupBox.Name = "HubGroupBox";
            this.HubGroupBox.Size = new System.Drawing.Size(480, 239);
            this.HubGroupBox.TabIndex = 2;
            this.HubGroupBox.TabStop = false;
            this.HubGroupBox.Text = TellaLia.ToolConfig.GetBrandedText("CALLAVIA-HUB Cluster Role");
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(577, 162);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 14);
            this.label6.TabIndex = 25;
            this.label6.Text = "Total Devices Count:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(684, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 14);
            this.label7.TabIndex = 24;
            this.label7.Text = "1";
            // 
            // panelHubLite
            // 
            this.panelHubLite.Controls.Add(this.panelFreeConfig);
            this.panelHubLite.Controls.Add(this.label4);
            this.panelHubLite.Controls.Add(this.label3);
            this.panelHubLite.Controls.Add(this.labelEnableReceiverFree);
            this.panelHubLite.Controls.Add(this.checkEnableReceiverFree);
            this.panelHubLite.Location = new System.Drawing.Point(7, 19);
            this.panelHubLite.Name = "panelHubLite";
            this.panelHubLite.Size = new System.Drawing.Size(453, 187);
            this.panelHubLite.TabIndex = 43;
            this.panelHubLite.Visible = false;
            // 
            // panelFreeConfig
            // 
            this.panelFreeConfig.Controls.Add(this.labelPAAddrValueFree);
            this.panelFreeConfig.Controls.Add(this.labelVAAddrValueFree);
            this.panelFreeConfig.Controls.Add(this.numAcsiPAAddrFree);
            this.panelFreeConfig.Controls.Add(this.numAcsiVAAddrFree);
            this.panelFreeConfig.Controls.Add(this.label11);
            this.panelFreeConfig.Controls.Add(this.label12);
            this.panelFreeConfig.Controls.Add(this.label5);
            this.panelFreeConfig.Controls.Add(this.labelReceiverIDValueFree);
            this.panelFreeConfig.Controls.Add(this.numReceiverIDFree);
            this.panelFreeConfig.Location = new System.Drawing.Point(37, 71);
            this.panelFreeConfig.Name = "panelFreeConfig";
            this.panelFreeConfig.Size = new System.Drawing.Size(207, 71);
            this.panelFreeConfig.TabIndex = 55;
            // 
            // labelPAAddrValueFree
            // 
            this.labelPAAddrValueFree.Location = new System.Drawing.Point(128, 25);
            this.labelPAAddrValueFree.Name = "labelPAAddrValueFree";
            this.labelPAAddrValueFree.Size = new System.Drawing.Size(13, 14);
            this.labelPAAddrValueFree.TabIndex = 54;
            this.labelPAAddrValueFree.Text = "7";
            this.labelPAAddrValueFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelVAAddrValueFree
            // 
            this.labelVAAddrValueFree.Location = new System.Drawing.Point(128, 46);
            this.labelVAAddrValueFree.Name = "labelVAAddrValueFree";
            this.labelVAAddrValueFree.Size = new System.Drawing.Size(13, 14);
            this.labelVAAddrValueFree.TabIndex = 53;
            this.labelVAAddrValueFree.Text = "8";
            this.labelVAAddrValueFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numAcsiPAAddrFree
            // 
            this.numAcsiPAAddrFree.Enabled = false;
            this.numAcsiPAAddrFree.Location = new System.Drawing.Point(127, 23);
            this.numAcsiPAAddrFree.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiPAAddrFree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcsiPAAddrFree.Name = "numAcsiPAAddrFree";
            this.numAcsiPAAddrFree.Size = new System.Drawing.Size(57, 20);
            this.numAcsiPAAddrFree.TabIndex = 52;
            this.numAcsiPAAddrFree.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAcsiPAAddrFree.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numAcsiPAAddrFree.ValueChanged += new System.EventHandler(this.numAcsiv1GatewayAddrFree_ValueChanged);
            // 
            // numAcsiVAAddrFree
            // 
            this.numAcsiVAAddrFree.Enabled = false;
            this.numAcsiVAAddrFree.Location = new System.Drawing.Point(127, 44);
            this.numAcsiVAAddrFree.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiVAAddrFree.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcsiVAAddrFree.Name = "numAcsiVAAddrFree";
            this.numAcsiVAAddrFree.Size = new System.Drawing.Size(57, 20);
            this.numAcsiVAAddrFree.TabIndex = 51;
            this.numAcsiVAAddrFree.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAcsiVAAddrFree.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiVAAddrFree.ValueChanged += new System.EventHandler(this.numAcsiv1GatewayAddrFree_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(18, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(104, 14);
            this.label11.TabIndex = 49;
            this.label11.Text = "ACSIv1 addr for PA:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(106, 14);
            this.label12.TabIndex = 50;
            this.label12.Text = "ACSIv1 addr for VA:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(102, 14);
            this.label5.TabIndex = 41;
            this.label5.Text = "Cluster Receiver ID:";
            // 
            // labelReceiverIDValueFree
            // 
            this.labelReceiverIDValueFree.AutoSize = true;
            this.labelReceiverIDValueFree.Location = new System.Drawing.Point(128, 5);
            this.labelReceiverIDValueFree.Name = "labelReceiverIDValueFree";
            this.labelReceiverIDValueFree.Size = new System.Drawing.Size(13, 14);
            this.labelReceiverIDValueFree.TabIndex = 39;
            this.labelReceiverIDValueFree.Text = "0";
            // 
            // numReceiverIDFree
            // 
            this.numReceiverIDFree.Enabled = false;
            this.numReceiverIDFree.Location = new System.Drawing.Point(127, 2);
            this.numReceiverIDFree.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numReceiverIDFree.Name = "numReceiverIDFree";
            this.numReceiverIDFree.Size = new System.Drawing.Size(57, 20);
            this.numReceiverIDFree.TabIndex = 40;
            this.numReceiverIDFree.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numReceiverIDFree.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numReceiverIDFree.ValueChanged += new System.EventHandler(this.numReceiverIDFree_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 8F);
            this.label4.ForeColor = System.Drawing.Color.Chocolate;
            this.label4.Location = new System.Drawing.Point(10, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(228, 14);
            this.label4.TabIndex = 13;
            this.label4.Text = "(only Unlincensed Receiver Mode is available)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 8F);
            this.label3.ForeColor = System.Drawing.Color.Chocolate;
            this.label3.Location = new System.Drawing.Point(10, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(166, 14);
            this.label3.TabIndex = 12;
            this.label3.Text = TellaLia.ToolConfig.GetBrandedText("CALLAVIA-HUB LICENSE NOT FOUND");
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelEnableReceiverFree
            // 
            this.labelEnableReceiverFree.AutoSize = true;
            this.labelEnableReceiverFree.Location = new System.Drawing.Point(32, 50);
            this.labelEnableReceiverFree.Name = "labelEnableReceiverFree";
            this.labelEnableReceiverFree.Size = new System.Drawing.Size(339, 14);
            this.labelEnableReceiverFree.TabIndex = 57;
            this.labelEnableReceiverFree.Text = "Enable Cluster Receiver Gateway to ACSIv1 Site (unlincensed mode)";
            // 
            // checkEnableReceiverFree
            // 
            this.checkEnableReceiverFree.Checked = false;
            this.checkEnableReceiverFree.EditModeActive = false;
            this.checkEnableReceiverFree.Location = new System.Drawing.Point(10, 48);
            this.checkEnableReceiverFree.Margin = new System.Windows.Forms.Padding(0);
            this.checkEnableReceiverFree.MinimumSize = new System.Drawing.Size(18, 19);
            this.checkEnableReceiverFree.Name = "checkEnableReceiverFree";
            this.checkEnableReceiverFree.ReadOnly = false;
            this.checkEnableReceiverFree.Size = new System.Drawing.Size(22, 19);
            this.checkEnableReceiverFree.TabIndex = 7;
            this.checkEnableReceiverFree.TitleText = "";
            this.checkEnableReceiverFree.TitleWidth = 0;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Enabled = false;
            this.radioButton1.Location = new System.Drawing.Point(587, 53);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(92, 18);
            this.radioButton1.TabIndex = 20;
            this.radioButton1.Text = "HUB Receiver";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // panelHubFull
            // 
            this.panelHubFull.Controls.Add(this.panel3);
            this.panelHubFull.Controls.Add(this.panel2);
            this.panelHubFull.Controls.Add(this.labelReceiverIDHeader);
            this.panelHubFull.Controls.Add(this.labelSenderIDHeader);
            this.panelHubFull.Controls.Add(this.labelSenderIDValue);
            this.panelHubFull.Controls.Add(this.labelReceiverIDValue);
            this.panelHubFull.Controls.Add(this.numSenderID);
            this.panelHubFull.Controls.Add(this.numReceiverID);
            this.panelHubFull.Controls.Add(this.rButtonSenderMode);
            this.panelHubFull.Controls.Add(this.rButtonRecvMode);
            this.panelHubFull.Location = new System.Drawing.Point(4, 20);
            this.panelHubFull.Name = "panelHubFull";
            this.panelHubFull.Size = new System.Drawing.Size(471, 218);
            this.panelHubFull.TabIndex = 50;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labelPAAddrValue);
            this.panel3.Controls.Add(this.labelVAAddrValue);
            this.panel3.Controls.Add(this.numAcsiPAAddr);
            this.panel3.Controls.Add(this.numAcsiVAAddr);
            this.panel3.Controls.Add(this.labelGatewayToDomain);
            this.panel3.Controls.Add(this.labelPAAddr);
            this.panel3.Controls.Add(this.labelLineVertical);
            this.panel3.Controls.Add(this.rButtonRecvDomainMode);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.rButtonRecvGatewayMode);
            this.panel3.Controls.Add(this.labelAcsiv1GatewayFwWarning);
            this.panel3.Controls.Add(this.labelVAAddr);
            this.panel3.Location = new System.Drawing.Point(24, 133);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(444, 98);
            this.panel3.TabIndex = 49;
            // 
            // labelPAAddrValue
            // 
            this.labelPAAddrValue.Location = new System.Drawing.Point(324, 40);
            this.labelPAAddrValue.Name = "labelPAAddrValue";
            this.labelPAAddrValue.Size = new System.Drawing.Size(13, 14);
            this.labelPAAddrValue.TabIndex = 48;
            this.labelPAAddrValue.Text = "7";
            this.labelPAAddrValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPAAddrValue.Visible = false;
            // 
            // labelVAAddrValue
            // 
            this.labelVAAddrValue.Location = new System.Drawing.Point(324, 61);
            this.labelVAAddrValue.Name = "labelVAAddrValue";
            this.labelVAAddrValue.Size = new System.Drawing.Size(13, 14);
            this.labelVAAddrValue.TabIndex = 47;
            this.labelVAAddrValue.Text = "8";
            this.labelVAAddrValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelVAAddrValue.Visible = false;
            // 
            // numAcsiPAAddr
            // 
            this.numAcsiPAAddr.Enabled = false;
            this.numAcsiPAAddr.Location = new System.Drawing.Point(323, 38);
            this.numAcsiPAAddr.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiPAAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcsiPAAddr.Name = "numAcsiPAAddr";
            this.numAcsiPAAddr.Size = new System.Drawing.Size(45, 20);
            this.numAcsiPAAddr.TabIndex = 45;
            this.numAcsiPAAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAcsiPAAddr.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numAcsiPAAddr.Visible = false;
            this.numAcsiPAAddr.ValueChanged += new System.EventHandler(this.numAcsiv1GatewayAddr_ValueChanged);
            // 
            // numAcsiVAAddr
            // 
            this.numAcsiVAAddr.Enabled = false;
            this.numAcsiVAAddr.Location = new System.Drawing.Point(323, 59);
            this.numAcsiVAAddr.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiVAAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numAcsiVAAddr.Name = "numAcsiVAAddr";
            this.numAcsiVAAddr.Size = new System.Drawing.Size(45, 20);
            this.numAcsiVAAddr.TabIndex = 44;
            this.numAcsiVAAddr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numAcsiVAAddr.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numAcsiVAAddr.Visible = false;
            this.numAcsiVAAddr.ValueChanged += new System.EventHandler(this.numAcsiv1GatewayAddr_ValueChanged);
            // 
            // labelGatewayToDomain
            // 
            this.labelGatewayToDomain.AutoSize = true;
            this.labelGatewayToDomain.Location = new System.Drawing.Point(199, 27);
            this.labelGatewayToDomain.Name = "labelGatewayToDomain";
            this.labelGatewayToDomain.Size = new System.Drawing.Size(185, 14);
            this.labelGatewayToDomain.TabIndex = 51;
            this.labelGatewayToDomain.Text = "─▶ (see ACSINet Domain Config tab)";
            this.labelGatewayToDomain.Visible = false;
            // 
            // labelPAAddr
            // 
            this.labelPAAddr.AutoSize = true;
            this.labelPAAddr.Location = new System.Drawing.Point(191, 40);
            this.labelPAAddr.Name = "labelPAAddr";
            this.labelPAAddr.Size = new System.Drawing.Size(132, 14);
            this.labelPAAddr.TabIndex = 42;
            this.labelPAAddr.Text = "┌─▶ ACSIv1 addr for PA:";
            this.labelPAAddr.Visible = false;
            // 
            // labelLineVertical
            // 
            this.labelLineVertical.AutoSize = true;
            this.labelLineVertical.Location = new System.Drawing.Point(175, 50);
            this.labelLineVertical.Name = "labelLineVertical";
            this.labelLineVertical.Size = new System.Drawing.Size(31, 14);
            this.labelLineVertical.TabIndex = 46;
            this.labelLineVertical.Text = "──┤";
            this.labelLineVertical.Visible = false;
            // 
            // rButtonRecvDomainMode
            // 
            this.rButtonRecvDomainMode.AutoSize = true;
            this.rButtonRecvDomainMode.Checked = true;
            this.rButtonRecvDomainMode.Enabled = false;
            this.rButtonRecvDomainMode.Location = new System.Drawing.Point(37, 25);
            this.rButtonRecvDomainMode.Name = "rButtonRecvDomainMode";
            this.rButtonRecvDomainMode.Size = new System.Drawing.Size(162, 18);
            this.rButtonRecvDomainMode.TabIndex = 49;
            this.rButtonRecvDomainMode.TabStop = true;
            this.rButtonRecvDomainMode.Text = "Gateway to ACSINet Domain";
            this.rButtonRecvDomainMode.UseVisualStyleBackColor = true;
            this.rButtonRecvDomainMode.CheckedChanged += new System.EventHandler(this.rButtonRecvSubMode_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 14);
            this.label2.TabIndex = 50;
            this.label2.Text = "Receiver Mode:";
            // 
            // rButtonRecvGatewayMode
            // 
            this.rButtonRecvGatewayMode.AutoSize = true;
            this.rButtonRecvGatewayMode.Enabled = false;
            this.rButtonRecvGatewayMode.Location = new System.Drawing.Point(37, 47);
            this.rButtonRecvGatewayMode.Name = "rButtonRecvGatewayMode";
            this.rButtonRecvGatewayMode.Size = new System.Drawing.Size(141, 18);
            this.rButtonRecvGatewayMode.TabIndex = 35;
            this.rButtonRecvGatewayMode.Text = "Gateway to ACSIv1 Site";
            this.rButtonRecvGatewayMode.UseVisualStyleBackColor = true;
            this.rButtonRecvGatewayMode.CheckedChanged += new System.EventHandler(this.rButtonRecvSubMode_CheckedChanged);
            // 
            // labelAcsiv1GatewayFwWarning
            // 
            this.labelAcsiv1GatewayFwWarning.AutoSize = true;
            this.labelAcsiv1GatewayFwWarning.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAcsiv1GatewayFwWarning.ForeColor = System.Drawing.Color.Chocolate;
            this.labelAcsiv1GatewayFwWarning.Location = new System.Drawing.Point(55, 66);
            this.labelAcsiv1GatewayFwWarning.Name = "labelAcsiv1GatewayFwWarning";
            this.labelAcsiv1GatewayFwWarning.Size = new System.Drawing.Size(189, 14);
            this.labelAcsiv1GatewayFwWarning.TabIndex = 52;
            this.labelAcsiv1GatewayFwWarning.Text = "Not available on this firmware version";
            this.labelAcsiv1GatewayFwWarning.Visible = false;
            // 
            // labelVAAddr
            // 
            this.labelVAAddr.AutoSize = true;
            this.labelVAAddr.Location = new System.Drawing.Point(191, 62);
            this.labelVAAddr.Name = "labelVAAddr";
            this.labelVAAddr.Size = new System.Drawing.Size(134, 14);
            this.labelVAAddr.TabIndex = 43;
            this.labelVAAddr.Text = "└─▶ ACSIv1 addr for VA:";
            this.labelVAAddr.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.selectionModeLabel);
            this.panel2.Controls.Add(this.rButtonSiteMode);
            this.panel2.Controls.Add(this.rButtonKeepMode);
            this.panel2.Controls.Add(this.mapModeInfoLabel);
            this.panel2.Location = new System.Drawing.Point(24, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(444, 64);
            this.panel2.TabIndex = 38;
            // 
            // selectionModeLabel
            // 
            this.selectionModeLabel.AutoSize = true;
            this.selectionModeLabel.Location = new System.Drawing.Point(7, 4);
            this.selectionModeLabel.Name = "selectionModeLabel";
            this.selectionModeLabel.Size = new System.Drawing.Size(156, 14);
            this.selectionModeLabel.TabIndex = 39;
            this.selectionModeLabel.Text = "ACSI Button Assignation Mode:";
            // 
            // rButtonSiteMode
            // 
            this.rButtonSiteMode.AutoSize = true;
            this.rButtonSiteMode.Checked = true;
            this.rButtonSiteMode.Enabled = false;
            this.rButtonSiteMode.Location = new System.Drawing.Point(37, 21);
            this.rButtonSiteMode.Name = "rButtonSiteMode";
            this.rButtonSiteMode.Size = new System.Drawing.Size(156, 18);
            this.rButtonSiteMode.TabIndex = 36;
            this.rButtonSiteMode.TabStop = true;
            this.rButtonSiteMode.Text = "Map Button to Domain / Site";
            this.rButtonSiteMode.UseVisualStyleBackColor = true;
            this.rButtonSiteMode.CheckedChanged += new System.EventHandler(this.rButtonSelectionMode_CheckedChanged);
            // 
            // rButtonKeepMode
            // 
            this.rButtonKeepMode.AutoSize = true;
            this.rButtonKeepMode.Enabled = false;
            this.rButtonKeepMode.Location = new System.Drawing.Point(37, 43);
            this.rButtonKeepMode.Name = "rButtonKeepMode";
            this.rButtonKeepMode.Size = new System.Drawing.Size(184, 18);
            this.rButtonKeepMode.TabIndex = 37;
            this.rButtonKeepMode.Text = "Map Button to ACSI Profile Config";
            this.rButtonKeepMode.UseVisualStyleBackColor = true;
            this.rButtonKeepMode.CheckedChanged += new System.EventHandler(this.rButtonSelectionMode_CheckedChanged);
            // 
            // mapModeInfoLabel
            // 
            this.mapModeInfoLabel.AutoSize = true;
            this.mapModeInfoLabel.ForeColor = System.Drawing.Color.Chocolate;
            this.mapModeInfoLabel.Location = new System.Drawing.Point(162, 4);
            this.mapModeInfoLabel.Name = "mapModeInfoLabel";
            this.mapModeInfoLabel.Size = new System.Drawing.Size(247, 14);
            this.mapModeInfoLabel.TabIndex = 39;
            this.mapModeInfoLabel.Text = "*This configuration is not available for this version";
            // 
            // labelReceiverIDHeader
            // 
            this.labelReceiverIDHeader.AutoSize = true;
            this.labelReceiverIDHeader.Location = new System.Drawing.Point(112, 112);
            this.labelReceiverIDHeader.Name = "labelReceiverIDHeader";
            this.labelReceiverIDHeader.Size = new System.Drawing.Size(93, 14);
            this.labelReceiverIDHeader.TabIndex = 38;
            this.labelReceiverIDHeader.Text = "──▶ Receiver ID:";
            // 
            // labelSenderIDHeader
            // 
            this.labelSenderIDHeader.AutoSize = true;
            this.labelSenderIDHeader.Location = new System.Drawing.Point(110, 12);
            this.labelSenderIDHeader.Name = "labelSenderIDHeader";
            this.labelSenderIDHeader.Size = new System.Drawing.Size(85, 14);
            this.labelSenderIDHeader.TabIndex = 41;
            this.labelSenderIDHeader.Text = "──▶ Sender ID:";
            // 
            // labelSenderIDValue
            // 
            this.labelSenderIDValue.AutoSize = true;
            this.labelSenderIDValue.Location = new System.Drawing.Point(198, 12);
            this.labelSenderIDValue.Name = "labelSenderIDValue";
            this.labelSenderIDValue.Size = new System.Drawing.Size(13, 14);
            this.labelSenderIDValue.TabIndex = 39;
            this.labelSenderIDValue.Text = "0";
            // 
            // labelReceiverIDValue
            // 
            this.labelReceiverIDValue.AutoSize = true;
            this.labelReceiverIDValue.Location = new System.Drawing.Point(206, 112);
            this.labelReceiverIDValue.Name = "labelReceiverIDValue";
            this.labelReceiverIDValue.Size = new System.Drawing.Size(13, 14);
            this.labelReceiverIDValue.TabIndex = 36;
            this.labelReceiverIDValue.Text = "0";
            // 
            // numSenderID
            // 
            this.numSenderID.Enabled = false;
            this.numSenderID.Location = new System.Drawing.Point(197, 9);
            this.numSenderID.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numSenderID.Name = "numSenderID";
            this.numSenderID.Size = new System.Drawing.Size(57, 20);
            this.numSenderID.TabIndex = 40;
            this.numSenderID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSenderID.Visible = false;
            // 
            // numReceiverID
            // 
            this.numReceiverID.Enabled = false;
            this.numReceiverID.Location = new System.Drawing.Point(205, 109);
            this.numReceiverID.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.numReceiverID.Name = "numReceiverID";
            this.numReceiverID.Size = new System.Drawing.Size(57, 20);
            this.numReceiverID.TabIndex = 37;
            this.numReceiverID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numReceiverID.Visible = false;
            // 
            // rButtonSenderMode
            // 
            this.rButtonSenderMode.AutoSize = true;
            this.rButtonSenderMode.Enabled = false;
            this.rButtonSenderMode.Location = new System.Drawing.Point(12, 10);
            this.rButtonSenderMode.Name = "rButtonSenderMode";
            this.rButtonSenderMode.Size = new System.Drawing.Size(97, 18);
            this.rButtonSenderMode.TabIndex = 33;
            this.rButtonSenderMode.Text = "Cluster Sender";
            this.rButtonSenderMode.UseVisualStyleBackColor = true;
            this.rButtonSenderMode.CheckedChanged += new System.EventHandler(this.rButtonHUBMode_CheckedChanged);
            // 
            // rButtonRecvMode
            // 
            this.rButtonRecvMode.AutoSize = true;
            this.rButtonRecvMode.Checked = true;
            this.rButtonRecvMode.Enabled = false;
            this.rButtonRecvMode.Location = new System.Drawing.Point(12, 110);
            this.rButtonRecvMode.Name = "rButtonRecvMode";
            this.rButtonRecvMode.Size = new System.Drawing.Size(105, 18);
            this.rButtonRecvMode.TabIndex = 34;
            this.rButtonRecvMode.TabStop = true;
            this.rButtonRecvMode.Text = "Cluster Receiver";
            this.rButtonRecvMode.UseVisualStyleBackColor = true;
            this.rButtonRecvMode.CheckedChanged += new System.EventHandler(this.rButtonHUBMode_CheckedChanged);
            // 
            // clusterSenderMonitorGroupBox
            // 
            this.clusterSenderMonitorGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.clusterSenderMonitorGroupBox.Controls.Add(this.clusterSendersMonitorDataGrid);
            this.clusterSenderMonitorGroupBox.Controls.Add(this.senderLiveMonitorLabel);
            this.clusterSenderMonitorGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clusterSenderMonitorGroupBox.Font = new System.Drawing.Font("Arial", 8F);
            this.clusterSenderMonitorGroupBox.Location = new System.Drawing.Point(16, 306);
            this.clusterSenderMonitorGroupBox.Name = "clusterSenderMonitorGroupBox";
            this.clusterSenderMonitorGroupBox.Size = new System.Drawing.Size(977, 175);
            this.clusterSenderMonitorGroupBox.TabIndex = 3;
            this.clusterSenderMonitorGroupBox.TabStop = false;
            this.clusterSenderMonitorGroupBox.Text = "ACSINet Cluster Senders Live Monitor";
            // 
            // clusterSendersMonitorDataGrid
            // 
            this.clusterSendersMonitorDataGrid.AllowUserToAddRows = false;
            this.clusterSendersMonitorDataGrid.AllowUserToDeleteRows = false;
            this.clusterSendersMonitorDataGrid.AllowUserToResizeColumns = false;
            this.clusterSendersMonitorDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clusterSendersMonitorDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.clusterSendersMonitorDataGrid.BackgroundColor = System.Drawing.Color.Silver;
            this.clusterSendersMonitorDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clusterSendersMonitorDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clusterSendersMonitorDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.clusterSendersMonitorDataGrid.ColumnHeadersHeight = 34;
            this.clusterSendersMonitorDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.clusterSendersMonitorDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSendersModel,
            this.colSenderID,
            this.colSenderIpAddr,
            this.colSenderMicsCount,
            this.colSenderLinkStatus,
            this.colSenderTalking});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.clusterSendersMonitorDataGrid.DefaultCellStyle = dataGridViewCellStyle3;
            this.clusterSendersMonitorDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clusterSendersMonitorDataGrid.GridColor = System.Drawing.Color.Silver;
            this.clusterSendersMonitorDataGrid.Location = new System.Drawing.Point(3, 16);
            this.clusterSendersMonitorDataGrid.MultiSelect = false;
            this.clusterSendersMonitorDataGrid.Name = "clusterSendersMonitorDataGrid";
            this.clusterSendersMonitorDataGrid.ReadOnly = true;
            this.clusterSendersMonitorDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clusterSendersMonitorDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.clusterSendersMonitorDataGrid.RowHeadersVisible = false;
            this.clusterSendersMonitorDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clusterSendersMonitorDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.clusterSendersMonitorDataGrid.RowTemplate.ContextMenuStrip = this.CmsSenders;
            this.clusterSendersMonitorDataGrid.ContextMenuStrip = this.CmsSenders;
            this.clusterSendersMonitorDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.clusterSendersMonitorDataGrid.Size = new System.Drawing.Size(971, 156);
            this.clusterSendersMonitorDataGrid.TabIndex = 0;
            this.clusterSendersMonitorDataGrid.TabStop = false;
            this.clusterSendersMonitorDataGrid.SelectionChanged += new System.EventHandler(this.SenderLiveMonitorDataGrid_SelectionChanged);
            // 
            // colSendersModel
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colSendersModel.DefaultCellStyle = dataGridViewCellStyle6;
            this.colSendersModel.Frozen = true;
            this.colSendersModel.HeaderText = "Device Model";
            this.colSendersModel.Name = "colSendersModel";
            this.colSendersModel.ReadOnly = true;
            this.colSendersModel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSendersModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendersModel.Width = 80;
            // 
            // colSenderID
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colSenderID.DefaultCellStyle = dataGridViewCellStyle7;
            this.colSenderID.Frozen = true;
            this.colSenderID.HeaderText = "Cluster Sender ID";
            this.colSenderID.Name = "colSenderID";
            this.colSenderID.ReadOnly = true;
            this.colSenderID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSenderID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSenderID.Width = 80;
            // 
            // colSenderIpAddr
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colSenderIpAddr.DefaultCellStyle = dataGridViewCellStyle8;
            this.colSenderIpAddr.Frozen = true;
            this.colSenderIpAddr.HeaderText = "IP Address";
            this.colSenderIpAddr.Name = "colSenderIpAddr";
            this.colSenderIpAddr.ReadOnly = true;
            this.colSenderIpAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSenderIpAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSenderMicsCount
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colSenderMicsCount.DefaultCellStyle = dataGridViewCellStyle9;
            this.colSenderMicsCount.Frozen = true;
            this.colSenderMicsCount.HeaderText = "Mics Count";
            this.colSenderMicsCount.Name = "colSenderMicsCount";
            this.colSenderMicsCount.ReadOnly = true;
            this.colSenderMicsCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSenderMicsCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSenderLinkStatus
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colSenderLinkStatus.DefaultCellStyle = dataGridViewCellStyle10;
            this.colSenderLinkStatus.Frozen = true;
            this.colSenderLinkStatus.HeaderText = "Link Status";
            this.colSenderLinkStatus.Name = "colSenderLinkStatus";
            this.colSenderLinkStatus.ReadOnly = true;
            this.colSenderLinkStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSenderLinkStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSenderTalking
            // 
            this.colSenderTalking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colSenderTalking.DefaultCellStyle = dataGridViewCellStyle11;
            this.colSenderTalking.HeaderText = "Talking";
            this.colSenderTalking.Name = "colSenderTalking";
            this.colSenderTalking.ReadOnly = true;
            this.colSenderTalking.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSenderTalking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CmsSenders
            // 
            this.CmsSenders.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.CmsSenders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIdentifySenders});
            this.CmsSenders.Name = "CmsSenders";
            this.CmsSenders.Size = new System.Drawing.Size(115, 26);
            this.CmsSenders.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CmsSenders_ItemClicked);
            // 
            // toolStripMenuItemIdentifySenders
            // 
            this.toolStripMenuItemIdentifySenders.Name = "toolStripMenuItemIdentifySenders";
            this.toolStripMenuItemIdentifySenders.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItemIdentifySenders.Text = "Identify";
            // 
            // senderLiveMonitorLabel
            // 
            this.senderLiveMonitorLabel.AutoSize = true;
            this.senderLiveMonitorLabel.ForeColor = System.Drawing.Color.Chocolate;
            this.senderLiveMonitorLabel.Location = new System.Drawing.Point(215, -1);
            this.senderLiveMonitorLabel.Name = "senderLiveMonitorLabel";
            this.senderLiveMonitorLabel.Size = new System.Drawing.Size(427, 14);
            this.senderLiveMonitorLabel.TabIndex = 40;
            this.senderLiveMonitorLabel.Text = "Sender Live Monitor Info is not available. Connect to a Receiver for monitoring S" +
    "enders.";
            // 
            // clusterAudioLiveMonitorGroupBox
            // 
            this.clusterAudioLiveMonitorGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.clusterAudioLiveMonitorGroupBox.Controls.Add(this.audioLiveMonitorDataGrid);
            this.clusterAudioLiveMonitorGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clusterAudioLiveMonitorGroupBox.Font = new System.Drawing.Font("Arial", 8F);
            this.clusterAudioLiveMonitorGroupBox.Location = new System.Drawing.Point(16, 703);
            this.clusterAudioLiveMonitorGroupBox.Name = "clusterAudioLiveMonitorGroupBox";
            this.clusterAudioLiveMonitorGroupBox.Size = new System.Drawing.Size(977, 244);
            this.clusterAudioLiveMonitorGroupBox.TabIndex = 4;
            this.clusterAudioLiveMonitorGroupBox.TabStop = false;
            this.clusterAudioLiveMonitorGroupBox.Text = "ACSINet Cluster Audio Live Monitor";
            // 
            // audioLiveMonitorDataGrid
            // 
            this.audioLiveMonitorDataGrid.AllowUserToAddRows = false;
            this.audioLiveMonitorDataGrid.AllowUserToDeleteRows = false;
            this.audioLiveMonitorDataGrid.AllowUserToResizeColumns = false;
            this.audioLiveMonitorDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.audioLiveMonitorDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle12;
            this.audioLiveMonitorDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.audioLiveMonitorDataGrid.BackgroundColor = System.Drawing.Color.Silver;
            this.audioLiveMonitorDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.audioLiveMonitorDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.audioLiveMonitorDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.audioLiveMonitorDataGrid.ColumnHeadersHeight = 34;
            this.audioLiveMonitorDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.audioLiveMonitorDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.audioStream,
            this.ipAddr,
            this.active,
            this.deviceTalking,
            this.micModel,
            this.micAddr});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.audioLiveMonitorDataGrid.DefaultCellStyle = dataGridViewCellStyle14;
            this.audioLiveMonitorDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.audioLiveMonitorDataGrid.GridColor = System.Drawing.Color.Silver;
            this.audioLiveMonitorDataGrid.Location = new System.Drawing.Point(3, 16);
            this.audioLiveMonitorDataGrid.Name = "audioLiveMonitorDataGrid";
            this.audioLiveMonitorDataGrid.ReadOnly = true;
            this.audioLiveMonitorDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.audioLiveMonitorDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.audioLiveMonitorDataGrid.RowHeadersVisible = false;
            this.audioLiveMonitorDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.audioLiveMonitorDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle16;
            this.audioLiveMonitorDataGrid.Size = new System.Drawing.Size(971, 225);
            this.audioLiveMonitorDataGrid.TabIndex = 0;
            this.audioLiveMonitorDataGrid.SelectionChanged += new System.EventHandler(this.audioLiveMonitorDataGrid_SelectionChanged);
            // 
            // audioStream
            // 
            this.audioStream.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.audioStream.DefaultCellStyle = dataGridViewCellStyle17;
            this.audioStream.FillWeight = 70F;
            this.audioStream.HeaderText = "Audio Stream";
            this.audioStream.Name = "audioStream";
            this.audioStream.ReadOnly = true;
            this.audioStream.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.audioStream.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ipAddr
            // 
            this.ipAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ipAddr.DefaultCellStyle = dataGridViewCellStyle18;
            this.ipAddr.HeaderText = "IP Address";
            this.ipAddr.Name = "ipAddr";
            this.ipAddr.ReadOnly = true;
            this.ipAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ipAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // active
            // 
            this.active.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.active.DefaultCellStyle = dataGridViewCellStyle19;
            this.active.HeaderText = "Active";
            this.active.Name = "active";
            this.active.ReadOnly = true;
            this.active.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.active.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // deviceTalking
            // 
            this.deviceTalking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.deviceTalking.DefaultCellStyle = dataGridViewCellStyle20;
            this.deviceTalking.HeaderText = "Device Talking";
            this.deviceTalking.Name = "deviceTalking";
            this.deviceTalking.ReadOnly = true;
            this.deviceTalking.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.deviceTalking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // micModel
            // 
            this.micModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.micModel.DefaultCellStyle = dataGridViewCellStyle21;
            this.micModel.HeaderText = "Mic Model";
            this.micModel.Name = "micModel";
            this.micModel.ReadOnly = true;
            this.micModel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.micModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // micAddr
            // 
            this.micAddr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.micAddr.DefaultCellStyle = dataGridViewCellStyle22;
            this.micAddr.HeaderText = "Mic Address";
            this.micAddr.Name = "micAddr";
            this.micAddr.ReadOnly = true;
            this.micAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.micAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // hubLicenseTitleLabel
            // 
            this.hubLicenseTitleLabel.AutoSize = true;
            this.hubLicenseTitleLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.hubLicenseTitleLabel.ForeColor = System.Drawing.Color.Black;
            this.hubLicenseTitleLabel.Location = new System.Drawing.Point(14, 36);
            this.hubLicenseTitleLabel.Name = "hubLicenseTitleLabel";
            this.hubLicenseTitleLabel.Size = new System.Drawing.Size(110, 14);
            this.hubLicenseTitleLabel.TabIndex = 12;
            this.hubLicenseTitleLabel.Text = TellaLia.ToolConfig.GetBrandedText(" CALLAVIA-HUB LICENSE:");
            this.hubLicenseTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clusterReceiverMonitorGroupBox
            // 
            this.clusterReceiverMonitorGroupBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.clusterReceiverMonitorGroupBox.Controls.Add(this.receiverLiveMonitorLabel);
            this.clusterReceiverMonitorGroupBox.Controls.Add(this.clusterReceiversMonitorDataGrid);
            this.clusterReceiverMonitorGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clusterReceiverMonitorGroupBox.Font = new System.Drawing.Font("Arial", 8F);
            this.clusterReceiverMonitorGroupBox.Location = new System.Drawing.Point(16, 503);
            this.clusterReceiverMonitorGroupBox.Name = "clusterReceiverMonitorGroupBox";
            this.clusterReceiverMonitorGroupBox.Size = new System.Drawing.Size(977, 175);
            this.clusterReceiverMonitorGroupBox.TabIndex = 4;
            this.clusterReceiverMonitorGroupBox.TabStop = false;
            this.clusterReceiverMonitorGroupBox.Text = "ACSINet Cluster Receivers Live Monitor";
            // 
            // receiverLiveMonitorLabel
            // 
            this.receiverLiveMonitorLabel.AutoSize = true;
            this.receiverLiveMonitorLabel.ForeColor = System.Drawing.Color.Chocolate;
            this.receiverLiveMonitorLabel.Location = new System.Drawing.Point(215, -1);
            this.receiverLiveMonitorLabel.Name = "receiverLiveMonitorLabel";
            this.receiverLiveMonitorLabel.Size = new System.Drawing.Size(435, 14);
            this.receiverLiveMonitorLabel.TabIndex = 41;
            this.receiverLiveMonitorLabel.Text = "Receiver Live Monitor Info is not available. Connect to a Sender for monitoring R" +
    "eceivers.";
            // 
            // clusterReceiversMonitorDataGrid
            // 
            this.clusterReceiversMonitorDataGrid.AllowUserToAddRows = false;
            this.clusterReceiversMonitorDataGrid.AllowUserToDeleteRows = false;
            this.clusterReceiversMonitorDataGrid.AllowUserToResizeColumns = false;
            this.clusterReceiversMonitorDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clusterReceiversMonitorDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle23;
            this.clusterReceiversMonitorDataGrid.BackgroundColor = System.Drawing.Color.Silver;
            this.clusterReceiversMonitorDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.clusterReceiversMonitorDataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.clusterReceiversMonitorDataGrid.ColumnHeadersHeight = 34;
            this.clusterReceiversMonitorDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.clusterReceiversMonitorDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReceiverModel,
            this.colReceiverID,
            this.colReceiverIpAddr,
            this.colDomainID,
            this.colDomainSize,
            this.colDomainConcurrency,
            this.colDomainZonesCount,
            this.colDomainGroupsCount,
            this.colReceiverLinkStatus,
            this.colReceiverTalking});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.clusterReceiversMonitorDataGrid.DefaultCellStyle = dataGridViewCellStyle24;
            this.clusterReceiversMonitorDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clusterReceiversMonitorDataGrid.GridColor = System.Drawing.Color.Silver;
            this.clusterReceiversMonitorDataGrid.Location = new System.Drawing.Point(3, 16);
            this.clusterReceiversMonitorDataGrid.MultiSelect = false;
            this.clusterReceiversMonitorDataGrid.Name = "clusterReceiversMonitorDataGrid";
            this.clusterReceiversMonitorDataGrid.ReadOnly = true;
            this.clusterReceiversMonitorDataGrid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Arial", 8F);
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clusterReceiversMonitorDataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.clusterReceiversMonitorDataGrid.RowHeadersVisible = false;
            this.clusterReceiversMonitorDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clusterReceiversMonitorDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle26;
            this.clusterReceiversMonitorDataGrid.RowTemplate.ContextMenuStrip = this.CmsReceivers;
            this.clusterReceiversMonitorDataGrid.ContextMenuStrip = this.CmsReceivers;
            this.clusterReceiversMonitorDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.clusterReceiversMonitorDataGrid.Size = new System.Drawing.Size(971, 156);
            this.clusterReceiversMonitorDataGrid.TabIndex = 0;
            this.clusterReceiversMonitorDataGrid.TabStop = false;
            this.clusterReceiversMonitorDataGrid.SelectionChanged += new System.EventHandler(this.ReceiverLiveMonitorDataGrid_SelectionChanged);
            // 
            // colReceiverModel
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiverModel.DefaultCellStyle = dataGridViewCellStyle27;
            this.colReceiverModel.Frozen = true;
            this.colReceiverModel.HeaderText = "Device Model";
            this.colReceiverModel.Name = "colReceiverModel";
            this.colReceiverModel.ReadOnly = true;
            this.colReceiverModel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colReceiverModel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiverModel.Width = 80;
            // 
            // colReceiverID
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiverID.DefaultCellStyle = dataGridViewCellStyle28;
            this.colReceiverID.Frozen = true;
            this.colReceiverID.HeaderText = "Cluster Receiver ID";
            this.colReceiverID.Name = "colReceiverID";
            this.colReceiverID.ReadOnly = true;
            this.colReceiverID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colReceiverID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiverID.Width = 80;
            // 
            // colReceiverIpAddr
            // 
            this.colReceiverIpAddr.Frozen = true;
            this.colReceiverIpAddr.HeaderText = "IP Address";
            this.colReceiverIpAddr.Name = "colReceiverIpAddr";
            this.colReceiverIpAddr.ReadOnly = true;
            this.colReceiverIpAddr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colReceiverIpAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDomainID
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDomainID.DefaultCellStyle = dataGridViewCellStyle29;
            this.colDomainID.Frozen = true;
            this.colDomainID.HeaderText = "Domain ID";
            this.colDomainID.Name = "colDomainID";
            this.colDomainID.ReadOnly = true;
            this.colDomainID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDomainID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomainID.Width = 92;
            // 
            // colDomainSize
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDomainSize.DefaultCellStyle = dataGridViewCellStyle30;
            this.colDomainSize.Frozen = true;
            this.colDomainSize.HeaderText = "Domain Senders Number";
            this.colDomainSize.Name = "colDomainSize";
            this.colDomainSize.ReadOnly = true;
            this.colDomainSize.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDomainSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomainSize.Width = 92;
            // 
            // colDomainConcurrency
            // 
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDomainConcurrency.DefaultCellStyle = dataGridViewCellStyle31;
            this.colDomainConcurrency.Frozen = true;
            this.colDomainConcurrency.HeaderText = "Domain Concurrency";
            this.colDomainConcurrency.Name = "colDomainConcurrency";
            this.colDomainConcurrency.ReadOnly = true;
            this.colDomainConcurrency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDomainConcurrency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomainConcurrency.Width = 92;
            // 
            // colDomainZonesCount
            // 
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDomainZonesCount.DefaultCellStyle = dataGridViewCellStyle32;
            this.colDomainZonesCount.Frozen = true;
            this.colDomainZonesCount.HeaderText = "Domain Zones Count";
            this.colDomainZonesCount.Name = "colDomainZonesCount";
            this.colDomainZonesCount.ReadOnly = true;
            this.colDomainZonesCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDomainZonesCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomainZonesCount.Width = 92;
            // 
            // colDomainGroupsCount
            // 
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colDomainGroupsCount.DefaultCellStyle = dataGridViewCellStyle33;
            this.colDomainGroupsCount.Frozen = true;
            this.colDomainGroupsCount.HeaderText = "Domain Groups Count";
            this.colDomainGroupsCount.Name = "colDomainGroupsCount";
            this.colDomainGroupsCount.ReadOnly = true;
            this.colDomainGroupsCount.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colDomainGroupsCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDomainGroupsCount.Width = 92;
            // 
            // colReceiverLinkStatus
            // 
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiverLinkStatus.DefaultCellStyle = dataGridViewCellStyle34;
            this.colReceiverLinkStatus.Frozen = true;
            this.colReceiverLinkStatus.HeaderText = "Link Status";
            this.colReceiverLinkStatus.Name = "colReceiverLinkStatus";
            this.colReceiverLinkStatus.ReadOnly = true;
            this.colReceiverLinkStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colReceiverLinkStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiverLinkStatus.Width = 92;
            // 
            // colReceiverTalking
            // 
            this.colReceiverTalking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiverTalking.DefaultCellStyle = dataGridViewCellStyle35;
            this.colReceiverTalking.HeaderText = "Talking";
            this.colReceiverTalking.Name = "colReceiverTalking";
            this.colReceiverTalking.ReadOnly = true;
            this.colReceiverTalking.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiverTalking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CmsReceivers
            // 
            this.CmsReceivers.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.CmsReceivers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemIdentifyReceivers});
            this.CmsReceivers.Name = "CmsReceivers";
            this.CmsReceivers.Size = new System.Drawing.Size(115, 26);
            this.CmsReceivers.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.CmsReceivers_ItemClicked);
            // 
            // toolStripMenuItemIdentifyReceivers
            // 
            this.toolStripMenuItemIdentifyReceivers.Name = "toolStripMenuItemIdentifyReceivers";
            this.toolStripMenuItemIdentifyReceivers.Size = new System.Drawing.Size(114, 22);
            this.toolStripMenuItemIdentifyReceivers.Text = "Identify";
            // 
            // callaviaHubClearCfgBtn
            // 
            this.callaviaHubClearCfgBtn.BackColor = System.Drawing.SystemColors.Control;
            this.callaviaHubClearCfgBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.callaviaHubClearCfgBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.callaviaHubClearCfgBtn.Location = new System.Drawing.Point(356, 4);
            this.callaviaHubClearCfgBtn.Name = "callaviaHubClearCfgBtn";
            this.callaviaHubClearCfgBtn.Size = new System.Drawing.Size(158, 23);
            this.callaviaHubClearCfgBtn.TabIndex = 42;
            this.callaviaHubClearCfgBtn.Text = "Clear Cluster Configurations";
            this.callaviaHubClearCfgBtn.UseVisualStyleBackColor = false;
            this.callaviaHubClearCfgBtn.Click += new System.EventHandler(this.callaviaHubClearCfgBtn_Click);
            // 
            // formCallaviaHub
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(1132, 987);
            this.Controls.Add(this.callaviaHubClearCfgBtn);
            this.Controls.Add(this.clusterReceiverMonitorGroupBox);
            this.Controls.Add(this.hubLicenseTitleLabel);
            this.Controls.Add(this.clusterAudioLiveMonitorGroupBox);
            this.Controls.Add(this.clusterSenderMonitorGroupBox);
            this.Controls.Add(this.HubGroupBox);
            this.Controls.Add(this.labelGotHubLicense);
            this.Controls.Add(this.ClusterGroupBox);
            this.Controls.Add(this.meldarelEditBar1);
            this.Name = "formCallaviaHub";
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formCallaviaHub_FormClosing);
            this.Shown += new System.EventHandler(this.formCallaviaHub_Shown);
            this.ClusterGroupBox.ResumeLayout(false);
            this.ClusterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numConcurrency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiversCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSendersCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numClusterID)).EndInit();
            this.HubGroupBox.ResumeLayout(false);
            this.HubGroupBox.PerformLayout();
            this.panelHubLite.ResumeLayout(false);
            this.panelHubLite.PerformLayout();
            this.panelFreeConfig.ResumeLayout(false);
            this.panelFreeConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiPAAddrFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiVAAddrFree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiverIDFree)).EndInit();
            this.panelHubFull.ResumeLayout(false);
            this.panelHubFull.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiPAAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAcsiVAAddr)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSenderID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numReceiverID)).EndInit();
            this.clusterSenderMonitorGroupBox.ResumeLayout(false);
            this.clusterSenderMonitorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clusterSendersMonitorDataGrid)).EndInit();
            this.CmsSenders.ResumeLayout(false);
            this.clusterAudioLiveMonitorGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.audioLiveMonitorDataGrid)).EndInit();
            this.clusterReceiverMonitorGroupBox.ResumeLayout(false);
            this.clusterReceiverMonitorGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clusterReceiversMonitorDataGrid)).EndInit();
            this.CmsReceivers.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox ClusterGroupBox;
        private System.Windows.Forms.Button btnViewAddrs;
        private System.Windows.Forms.Label labelHubRcvsLinkSupervision;
        private TellaLia.meldarelCheckControl checkHubRcvsLinkSupervision;
        private System.Windows.Forms.Label labelConcurrencyHeader;
        private System.Windows.Forms.Label labelConcurrencyValue;
        private System.Windows.Forms.NumericUpDown numConcurrency;
        private TellaLia.meldarelTextControl meldarelTextClusterName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelClusterSizeHeader;
        private System.Windows.Forms.Label labelClusterSizeValue;
        private System.Windows.Forms.Label labelReceiversCountValue;
        private System.Windows.Forms.NumericUpDown numReceiversCount;
        private System.Windows.Forms.Label labelReceiversCountHeader;
        private System.Windows.Forms.Label labelHubSendersLinkSupervision;
        private TellaLia.meldarelCheckControl checkHubSendersLinkSupervision;
        private System.Windows.Forms.Label labelSendersCountValue;
        private System.Windows.Forms.NumericUpDown numSendersCount;
        private System.Windows.Forms.Label labelSendersCountHeader;
        private System.Windows.Forms.Label labelClusterIDValue;
        private System.Windows.Forms.NumericUpDown numClusterID;
        private System.Windows.Forms.Label labelClusterIDHeader;
        private TellaLia.SubForms.meldarelEditBar meldarelEditBar1;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Label labelGotHubLicense;
        private System.Windows.Forms.GroupBox HubGroupBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelHubLite;
        private System.Windows.Forms.Panel panelFreeConfig;
        private System.Windows.Forms.Label labelPAAddrValueFree;
        private System.Windows.Forms.Label labelVAAddrValueFree;
        private System.Windows.Forms.NumericUpDown numAcsiPAAddrFree;
        private System.Windows.Forms.NumericUpDown numAcsiVAAddrFree;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelReceiverIDValueFree;
        private System.Windows.Forms.NumericUpDown numReceiverIDFree;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelEnableReceiverFree;
        private TellaLia.meldarelCheckControl checkEnableReceiverFree;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panelHubFull;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelPAAddrValue;
        private System.Windows.Forms.Label labelVAAddrValue;
        private System.Windows.Forms.NumericUpDown numAcsiPAAddr;
        private System.Windows.Forms.NumericUpDown numAcsiVAAddr;
        private System.Windows.Forms.Label labelGatewayToDomain;
        private System.Windows.Forms.Label labelPAAddr;
        private System.Windows.Forms.Label labelLineVertical;
        private System.Windows.Forms.RadioButton rButtonRecvDomainMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton rButtonRecvGatewayMode;
        private System.Windows.Forms.Label labelAcsiv1GatewayFwWarning;
        private System.Windows.Forms.Label labelVAAddr;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label selectionModeLabel;
        private System.Windows.Forms.RadioButton rButtonSiteMode;
        private System.Windows.Forms.RadioButton rButtonKeepMode;
        private System.Windows.Forms.Label mapModeInfoLabel;
        private System.Windows.Forms.Label labelReceiverIDHeader;
        private System.Windows.Forms.Label labelSenderIDHeader;
        private System.Windows.Forms.Label labelSenderIDValue;
        private System.Windows.Forms.Label labelReceiverIDValue;
        private System.Windows.Forms.NumericUpDown numSenderID;
        private System.Windows.Forms.NumericUpDown numReceiverID;
        private System.Windows.Forms.RadioButton rButtonSenderMode;
        private System.Windows.Forms.RadioButton rButtonRecvMode;
        private System.Windows.Forms.GroupBox clusterSenderMonitorGroupBox;
        private System.Windows.Forms.DataGridView clusterSendersMonitorDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSendersModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderIpAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderMicsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderLinkStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSenderTalking;
        private System.Windows.Forms.ContextMenuStrip CmsSenders;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIdentifySenders;
        private System.Windows.Forms.Label senderLiveMonitorLabel;
        private System.Windows.Forms.GroupBox clusterAudioLiveMonitorGroupBox;
        private System.Windows.Forms.DataGridView audioLiveMonitorDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn audioStream;
        private System.Windows.Forms.DataGridViewTextBoxColumn ipAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn active;
        private System.Windows.Forms.DataGridViewTextBoxColumn deviceTalking;
        private System.Windows.Forms.DataGridViewTextBoxColumn micModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn micAddr;
        private System.Windows.Forms.Label hubLicenseTitleLabel;
        private System.Windows.Forms.GroupBox clusterReceiverMonitorGroupBox;
        private System.Windows.Forms.Label receiverLiveMonitorLabel;
        private System.Windows.Forms.DataGridView clusterReceiversMonitorDataGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverIpAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomainID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomainSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomainConcurrency;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomainZonesCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDomainGroupsCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverLinkStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiverTalking;
        private System.Windows.Forms.ContextMenuStrip CmsReceivers;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemIdentifyReceivers;
        private System.Windows.Forms.Button callaviaHubClearCfgBtn;
    }
}
