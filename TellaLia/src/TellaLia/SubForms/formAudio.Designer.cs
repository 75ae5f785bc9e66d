using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelraRo;
using TelteTor;

namespace TellaLia.SubForms
{
    public class formAudio : BaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.meldarelEditBar1 = new TellaLia.SubForms.meldarelEditBar();
            this.timerRefresco = new System.Windows.Forms.Timer(this.components);
            this.ch1_AesTx = new TellaLia.CustomControls.meldarelTxStreamControl();
            this.ch1_vol = new TellaLia.meldarelNumControl();
            this.ch1_mute = new TellaLia.meldarelCheckControl();
            this.ch1_phantom = new TellaLia.meldarelCheckControl();
            this.ch2_AesTx = new TellaLia.CustomControls.meldarelTxStreamControl();
            this.ch2_vol = new TellaLia.meldarelNumControl();
            this.ch2_mute = new TellaLia.meldarelCheckControl();
            this.ch2_aesRx = new TellaLia.CustomControls.meldarelRxStreamControl();
            this.ch2_vol_output = new TellaLia.meldarelNumControl();
            this.ch2_mute_output = new TellaLia.meldarelCheckControl();
            this.ch1_aesRx = new TellaLia.CustomControls.meldarelRxStreamControl();
            this.ch1_vol_output = new TellaLia.meldarelNumControl();
            this.ch1_mute_output = new TellaLia.meldarelCheckControl();
            this.groupInput1 = new System.Windows.Forms.GroupBox();
            this.labelACSINetInput1 = new System.Windows.Forms.Label();
            this.ch1_vum = new System.Windows.Forms.Label();
            this.ch1_EQ = new TellaLia.meldarelCheckControl();
            this.labelVum1 = new System.Windows.Forms.Label();
            this.groupInput2 = new System.Windows.Forms.GroupBox();
            this.labelAcsiInput = new System.Windows.Forms.Label();
            this.labelVum2 = new System.Windows.Forms.Label();
            this.ch2_vum = new System.Windows.Forms.Label();
            this.ch2_EQ = new TellaLia.meldarelCheckControl();
            this.labelACSINetInput2 = new System.Windows.Forms.Label();
            this.groupInput3 = new System.Windows.Forms.GroupBox();
            this.labelLinkedRx1 = new System.Windows.Forms.Label();
            this.labelVum3 = new System.Windows.Forms.Label();
            this.ch1_aesRx_vum = new System.Windows.Forms.Label();
            this.labelACSINetInput3 = new System.Windows.Forms.Label();
            this.groupOutput4 = new System.Windows.Forms.GroupBox();
            this.labelVum8 = new System.Windows.Forms.Label();
            this.ch2_aesRx_output_vum = new System.Windows.Forms.Label();
            this.ch4_PilotTone_output = new TellaLia.meldarelCheckControl();
            this.comboBoxSourceOutput4 = new System.Windows.Forms.ComboBox();
            this.labelSource4 = new System.Windows.Forms.Label();
            this.labelACSINetOutput4 = new System.Windows.Forms.Label();
            this.labelSource1 = new System.Windows.Forms.Label();
            this.labelSource2 = new System.Windows.Forms.Label();
            this.labelSource3 = new System.Windows.Forms.Label();
            this.comboBoxSourceOutput1 = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceOutput2 = new System.Windows.Forms.ComboBox();
            this.comboBoxSourceOutput3 = new System.Windows.Forms.ComboBox();
            this.groupInput4 = new System.Windows.Forms.GroupBox();
            this.labelLinkedRx2 = new System.Windows.Forms.Label();
            this.labelVum4 = new System.Windows.Forms.Label();
            this.ch2_aesRx_vum = new System.Windows.Forms.Label();
            this.groupOutput1 = new System.Windows.Forms.GroupBox();
            this.labelVum5 = new System.Windows.Forms.Label();
            this.ch1_output_vum = new System.Windows.Forms.Label();
            this.ch1_PilotTone_output = new TellaLia.meldarelCheckControl();
            this.ch1_EQ_output = new TellaLia.meldarelCheckControl();
            this.labelACSINetOutput1 = new System.Windows.Forms.Label();
            this.groupOutput2 = new System.Windows.Forms.GroupBox();
            this.labelACSINetOutput2 = new System.Windows.Forms.Label();
            this.labelAcsiOutput = new System.Windows.Forms.Label();
            this.labelVum6 = new System.Windows.Forms.Label();
            this.ch2_output_vum = new System.Windows.Forms.Label();
            this.ch2_PilotTone_output = new TellaLia.meldarelCheckControl();
            this.ch2_EQ_output = new TellaLia.meldarelCheckControl();
            this.groupOutput3 = new System.Windows.Forms.GroupBox();
            this.labelVum7 = new System.Windows.Forms.Label();
            this.ch1_aesRx_output_vum = new System.Windows.Forms.Label();
            this.ch3_PilotTone_output = new TellaLia.meldarelCheckControl();
            this.labelAudioRuntime = new System.Windows.Forms.Label();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnDiscard = new System.Windows.Forms.Button();
            this.groupInput1.SuspendLayout();
            this.groupInput2.SuspendLayout();
            this.groupInput3.SuspendLayout();
            this.groupOutput4.SuspendLayout();
            this.groupInput4.SuspendLayout();
            this.groupOutput1.SuspendLayout();
            this.groupOutput2.SuspendLayout();
            this.groupOutput3.SuspendLayout();
            this.SuspendLayout();
            // 
            // meldarelEditBar1
            // 
            this.meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
            this.meldarelEditBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.meldarelEditBar1.EditModeActive = false;
            this.meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
            this.meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
            this.meldarelEditBar1.MaximumSize = new System.Drawing.Size(3674, 29);
            this.meldarelEditBar1.MinimumSize = new System.Drawing.Size(37, 29);
            this.meldarelEditBar1.Name = "meldarelEditBar1";
            this.meldarelEditBar1.Size = new System.Drawing.Size(929, 29);
            this.meldarelEditBar1.TabIndex = 0;
            this.meldarelEditBar1.EditModeChanged += new TellaLia.SubForms.EditModeChangedEventHandler(this.meldarelEditBar1_EditModeChanged);
            this.meldarelEditBar1.ControlModeChanged += new TellaLia.SubForms.ControlModeEventHandler(this.rbNormalMode_CheckedChanged);
            // 
            // timerRefresco
            // 
            this.timerRefresco.Enabled = true;
            this.timerRefresco.Interval = 200;
            this.timerRefresco.Tick += new System.EventHandler(this.timerRefresco_Tick);
            // 
            // ch1_AesTx
            // 
            this.ch1_AesTx.AdvancedMode = false;
            this.ch1_AesTx.BackColor = System.Drawing.Color.Silver;
            this.ch1_AesTx.ChannelNum = 1;
            this.ch1_AesTx.EditModeActive = false;
            this.ch1_AesTx.EncryptEnabled = false;
            this.ch1_AesTx.IPAddress = "239.1.1.200";
            this.ch1_AesTx.Location = new System.Drawing.Point(31, 61);
            this.ch1_AesTx.MinimumSize = new System.Drawing.Size(106, 138);
            this.ch1_AesTx.Name = "ch1_AesTx";
            this.ch1_AesTx.Port = 5004;
            this.ch1_AesTx.ReadOnly = false;
            this.ch1_AesTx.SAP_tx_enabled = false;
            this.ch1_AesTx.Size = new System.Drawing.Size(252, 190);
            this.ch1_AesTx.StreamId = 1;
            this.ch1_AesTx.StreamName = ToolConfig.GetBrandedText("Callavia audio");
            this.ch1_AesTx.TabIndex = 2;
            this.ch1_AesTx.TxEnabled = false;
            // 
            // ch1_vol
            // 
            this.ch1_vol.EditModeActive = false;
            this.ch1_vol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ch1_vol.LabelValueColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol.Location = new System.Drawing.Point(45, 23);
            this.ch1_vol.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_vol.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ch1_vol.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ch1_vol.MinimumSize = new System.Drawing.Size(15, 12);
            this.ch1_vol.Name = "ch1_vol";
            this.ch1_vol.ReadOnly = false;
            this.ch1_vol.Size = new System.Drawing.Size(168, 21);
            this.ch1_vol.TabIndex = 0;
            this.ch1_vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ch1_vol.TextValueColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol.TitleText = "Volume (dB):";
            this.ch1_vol.TitleWidth = 100;
            this.ch1_vol.Value = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            // 
            // ch1_mute
            // 
            this.ch1_mute.Checked = true;
            this.ch1_mute.EditModeActive = false;
            this.ch1_mute.Location = new System.Drawing.Point(45, 41);
            this.ch1_mute.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_mute.MinimumSize = new System.Drawing.Size(15, 12);
            this.ch1_mute.Name = "ch1_mute";
            this.ch1_mute.ReadOnly = false;
            this.ch1_mute.Size = new System.Drawing.Size(130, 19);
            this.ch1_mute.TabIndex = 1;
            this.ch1_mute.TitleText = "Mute:";
            this.ch1_mute.TitleWidth = 100;
            // 
            // ch1_phantom
            // 
            this.ch1_phantom.Checked = true;
            this.ch1_phantom.EditModeActive = false;
            this.ch1_phantom.Location = new System.Drawing.Point(45, 77);
            this.ch1_phantom.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_phantom.MinimumSize = new System.Drawing.Size(15, 12);
            this.ch1_phantom.Name = "ch1_phantom";
            this.ch1_phantom.ReadOnly = false;
            this.ch1_phantom.Size = new System.Drawing.Size(128, 19);
            this.ch1_phantom.TabIndex = 3;
            this.ch1_phantom.TitleText = "Phantom power:";
            this.ch1_phantom.TitleWidth = 100;
            // 
            // ch2_AesTx
            // 
            this.ch2_AesTx.AdvancedMode = false;
            this.ch2_AesTx.BackColor = System.Drawing.Color.Silver;
            this.ch2_AesTx.ChannelNum = 1;
            this.ch2_AesTx.EditModeActive = false;
            this.ch2_AesTx.EncryptEnabled = false;
            this.ch2_AesTx.IPAddress = "239.1.1.200";
            this.ch2_AesTx.Location = new System.Drawing.Point(31, 66);
            this.ch2_AesTx.MinimumSize = new System.Drawing.Size(169, 170);
            this.ch2_AesTx.Name = "ch2_AesTx";
            this.ch2_AesTx.Port = 5004;
            this.ch2_AesTx.ReadOnly = false;
            this.ch2_AesTx.SAP_tx_enabled = false;
            this.ch2_AesTx.Size = new System.Drawing.Size(231, 188);
            this.ch2_AesTx.StreamId = 1;
            this.ch2_AesTx.StreamName = ToolConfig.GetBrandedText("Callavia audio");
            this.ch2_AesTx.TabIndex = 2;
            this.ch2_AesTx.TxEnabled = false;
            // 
            // ch2_vol
            // 
            this.ch2_vol.EditModeActive = false;
            this.ch2_vol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ch2_vol.LabelValueColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol.Location = new System.Drawing.Point(45, 23);
            this.ch2_vol.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_vol.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ch2_vol.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ch2_vol.MinimumSize = new System.Drawing.Size(24, 15);
            this.ch2_vol.Name = "ch2_vol";
            this.ch2_vol.ReadOnly = false;
            this.ch2_vol.Size = new System.Drawing.Size(168, 21);
            this.ch2_vol.TabIndex = 0;
            this.ch2_vol.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ch2_vol.TextValueColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol.TitleText = "Volume (dB):";
            this.ch2_vol.TitleWidth = 100;
            this.ch2_vol.Value = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            // 
            // ch2_mute
            // 
            this.ch2_mute.Checked = true;
            this.ch2_mute.EditModeActive = false;
            this.ch2_mute.Location = new System.Drawing.Point(45, 41);
            this.ch2_mute.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_mute.MinimumSize = new System.Drawing.Size(24, 15);
            this.ch2_mute.Name = "ch2_mute";
            this.ch2_mute.ReadOnly = false;
            this.ch2_mute.Size = new System.Drawing.Size(125, 21);
            this.ch2_mute.TabIndex = 1;
            this.ch2_mute.TitleText = "Mute:";
            this.ch2_mute.TitleWidth = 100;
            // 
            // ch2_aesRx
            // 
            this.ch2_aesRx.AdvancedMode = false;
            this.ch2_aesRx.BackColor = System.Drawing.Color.Silver;
            this.ch2_aesRx.ChannelNum = 1;
            this.ch2_aesRx.EditModeActive = false;
            this.ch2_aesRx.IPAddress = "239.1.1.200";
            this.ch2_aesRx.Location = new System.Drawing.Point(19, 19);
            this.ch2_aesRx.MinimumSize = new System.Drawing.Size(122, 114);
            this.ch2_aesRx.Name = "ch2_aesRx";
            this.ch2_aesRx.Port = 5004;
            this.ch2_aesRx.ReadOnly = false;
            this.ch2_aesRx.RxEnabled = false;
            this.ch2_aesRx.Size = new System.Drawing.Size(221, 115);
            this.ch2_aesRx.StreamId = 1;
            this.ch2_aesRx.TabIndex = 0;
            // 
            // ch2_vol_output
            // 
            this.ch2_vol_output.EditModeActive = false;
            this.ch2_vol_output.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol_output.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ch2_vol_output.LabelValueColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol_output.Location = new System.Drawing.Point(52, 61);
            this.ch2_vol_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_vol_output.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ch2_vol_output.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ch2_vol_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch2_vol_output.Name = "ch2_vol_output";
            this.ch2_vol_output.ReadOnly = false;
            this.ch2_vol_output.Size = new System.Drawing.Size(168, 20);
            this.ch2_vol_output.TabIndex = 2;
            this.ch2_vol_output.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ch2_vol_output.TextValueColor = System.Drawing.SystemColors.WindowText;
            this.ch2_vol_output.TitleText = "Volume (dB):";
            this.ch2_vol_output.TitleWidth = 100;
            this.ch2_vol_output.Value = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            // 
            // ch2_mute_output
            // 
            this.ch2_mute_output.Checked = true;
            this.ch2_mute_output.EditModeActive = false;
            this.ch2_mute_output.Location = new System.Drawing.Point(52, 80);
            this.ch2_mute_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_mute_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch2_mute_output.Name = "ch2_mute_output";
            this.ch2_mute_output.ReadOnly = false;
            this.ch2_mute_output.Size = new System.Drawing.Size(117, 19);
            this.ch2_mute_output.TabIndex = 3;
            this.ch2_mute_output.TitleText = "Mute:";
            this.ch2_mute_output.TitleWidth = 100;
            // 
            // ch1_aesRx
            // 
            this.ch1_aesRx.AdvancedMode = false;
            this.ch1_aesRx.BackColor = System.Drawing.Color.Silver;
            this.ch1_aesRx.ChannelNum = 1;
            this.ch1_aesRx.EditModeActive = false;
            this.ch1_aesRx.IPAddress = "239.1.1.200";
            this.ch1_aesRx.Location = new System.Drawing.Point(19, 19);
            this.ch1_aesRx.MinimumSize = new System.Drawing.Size(105, 106);
            this.ch1_aesRx.Name = "ch1_aesRx";
            this.ch1_aesRx.Port = 5004;
            this.ch1_aesRx.ReadOnly = false;
            this.ch1_aesRx.RxEnabled = false;
            this.ch1_aesRx.Size = new System.Drawing.Size(221, 124);
            this.ch1_aesRx.StreamId = 1;
            this.ch1_aesRx.TabIndex = 0;
            // 
            // ch1_vol_output
            // 
            this.ch1_vol_output.EditModeActive = false;
            this.ch1_vol_output.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol_output.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ch1_vol_output.LabelValueColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol_output.Location = new System.Drawing.Point(53, 59);
            this.ch1_vol_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_vol_output.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.ch1_vol_output.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ch1_vol_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch1_vol_output.Name = "ch1_vol_output";
            this.ch1_vol_output.ReadOnly = false;
            this.ch1_vol_output.Size = new System.Drawing.Size(168, 20);
            this.ch1_vol_output.TabIndex = 2;
            this.ch1_vol_output.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.ch1_vol_output.TextValueColor = System.Drawing.SystemColors.WindowText;
            this.ch1_vol_output.TitleText = "Volume (dB):";
            this.ch1_vol_output.TitleWidth = 100;
            this.ch1_vol_output.Value = new decimal(new int[] {
            0,
            0,
            0,
            -2147483648});
            // 
            // ch1_mute_output
            // 
            this.ch1_mute_output.Checked = true;
            this.ch1_mute_output.EditModeActive = false;
            this.ch1_mute_output.Location = new System.Drawing.Point(53, 78);
            this.ch1_mute_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_mute_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch1_mute_output.Name = "ch1_mute_output";
            this.ch1_mute_output.ReadOnly = false;
            this.ch1_mute_output.Size = new System.Drawing.Size(118, 19);
            this.ch1_mute_output.TabIndex = 3;
            this.ch1_mute_output.TitleText = "Mute:";
            this.ch1_mute_output.TitleWidth = 100;
            // 
            // groupInput1
            // 
            this.groupInput1.Controls.Add(this.ch1_vum);
            this.groupInput1.Controls.Add(this.ch1_EQ);
            this.groupInput1.Controls.Add(this.ch1_vol);
            this.groupInput1.Controls.Add(this.ch1_phantom);
            this.groupInput1.Controls.Add(this.ch1_mute);
            this.groupInput1.Controls.Add(this.labelACSINetInput1);
            this.groupInput1.Controls.Add(this.labelVum1);
            this.groupInput1.Location = new System.Drawing.Point(12, 35);
            this.groupInput1.Name = "groupInput1";
            this.groupInput1.Size = new System.Drawing.Size(310, 122);
            this.groupInput1.TabIndex = 3;
            this.groupInput1.TabStop = false;
            this.groupInput1.Text = "Input 1: CH1 analog audio in";
            // 
            // labelACSINetInput1
            // 
            this.labelACSINetInput1.AutoSize = true;
            this.labelACSINetInput1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetInput1.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetInput1.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetInput1.Name = "labelACSINetInput1";
            this.labelACSINetInput1.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetInput1.TabIndex = 24;
            this.labelACSINetInput1.Text = "(Controlled by ACSINet)";
            this.labelACSINetInput1.Visible = false;
            // 
            // ch1_vum
            // 
            this.ch1_vum.AutoSize = true;
            this.ch1_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch1_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch1_vum.Location = new System.Drawing.Point(260, 99);
            this.ch1_vum.Name = "ch1_vum";
            this.ch1_vum.Size = new System.Drawing.Size(11, 14);
            this.ch1_vum.TabIndex = 22;
            this.ch1_vum.Text = "-";
            // 
            // ch1_EQ
            // 
            this.ch1_EQ.Checked = false;
            this.ch1_EQ.EditModeActive = false;
            this.ch1_EQ.Location = new System.Drawing.Point(45, 59);
            this.ch1_EQ.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_EQ.MinimumSize = new System.Drawing.Size(15, 12);
            this.ch1_EQ.Name = "ch1_EQ";
            this.ch1_EQ.ReadOnly = false;
            this.ch1_EQ.Size = new System.Drawing.Size(130, 19);
            this.ch1_EQ.TabIndex = 2;
            this.ch1_EQ.TitleText = "EQ Enabled:";
            this.ch1_EQ.TitleWidth = 100;
            // 
            // labelVum1
            // 
            this.labelVum1.AutoSize = true;
            this.labelVum1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum1.Location = new System.Drawing.Point(230, 99);
            this.labelVum1.Name = "labelVum1";
            this.labelVum1.Size = new System.Drawing.Size(32, 14);
            this.labelVum1.TabIndex = 23;
            this.labelVum1.Text = "Vum:";
            // 
            // groupInput2
            // 
            this.groupInput2.Controls.Add(this.labelAcsiInput);
            this.groupInput2.Controls.Add(this.labelVum2);
            this.groupInput2.Controls.Add(this.ch2_vum);
            this.groupInput2.Controls.Add(this.ch2_EQ);
            this.groupInput2.Controls.Add(this.ch2_vol);
            this.groupInput2.Controls.Add(this.ch2_mute);
            this.groupInput2.Controls.Add(this.labelACSINetInput2);
            this.groupInput2.Location = new System.Drawing.Point(12, 163);
            this.groupInput2.Name = "groupInput2";
            this.groupInput2.Size = new System.Drawing.Size(310, 122);
            this.groupInput2.TabIndex = 4;
            this.groupInput2.TabStop = false;
            this.groupInput2.Text = "Input 2: ACSI bus analog audio in";
            // 
            // labelAcsiInput
            // 
            this.labelAcsiInput.AutoSize = true;
            this.labelAcsiInput.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAcsiInput.ForeColor = System.Drawing.Color.DimGray;
            this.labelAcsiInput.Location = new System.Drawing.Point(5, 15);
            this.labelAcsiInput.Name = "labelAcsiInput";
            this.labelAcsiInput.Size = new System.Drawing.Size(72, 14);
            this.labelAcsiInput.TabIndex = 27;
            this.labelAcsiInput.Text = "(Port ACSI 1)";
            // 
            // labelVum2
            // 
            this.labelVum2.AutoSize = true;
            this.labelVum2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum2.Location = new System.Drawing.Point(230, 99);
            this.labelVum2.Name = "labelVum2";
            this.labelVum2.Size = new System.Drawing.Size(32, 14);
            this.labelVum2.TabIndex = 24;
            this.labelVum2.Text = "Vum:";
            // 
            // ch2_vum
            // 
            this.ch2_vum.AutoSize = true;
            this.ch2_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch2_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch2_vum.Location = new System.Drawing.Point(260, 99);
            this.ch2_vum.Name = "ch2_vum";
            this.ch2_vum.Size = new System.Drawing.Size(11, 14);
            this.ch2_vum.TabIndex = 23;
            this.ch2_vum.Text = "-";
            // 
            // ch2_EQ
            // 
            this.ch2_EQ.Checked = false;
            this.ch2_EQ.EditModeActive = false;
            this.ch2_EQ.Location = new System.Drawing.Point(45, 59);
            this.ch2_EQ.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_EQ.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch2_EQ.Name = "ch2_EQ";
            this.ch2_EQ.ReadOnly = false;
            this.ch2_EQ.Size = new System.Drawing.Size(123, 20);
            this.ch2_EQ.TabIndex = 2;
            this.ch2_EQ.TitleText = "EQ Enabled:";
            this.ch2_EQ.TitleWidth = 100;
            // 
            // labelACSINetInput2
            // 
            this.labelACSINetInput2.AutoSize = true;
            this.labelACSINetInput2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetInput2.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetInput2.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetInput2.Name = "labelACSINetInput2";
            this.labelACSINetInput2.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetInput2.TabIndex = 20;
            this.labelACSINetInput2.Text = "(Controlled by ACSINet)";
            this.labelACSINetInput2.Visible = false;
            // 
            // groupInput3
            // 
            this.groupInput3.Controls.Add(this.labelLinkedRx1);
            this.groupInput3.Controls.Add(this.labelVum3);
            this.groupInput3.Controls.Add(this.ch1_aesRx_vum);
            this.groupInput3.Controls.Add(this.labelACSINetInput3);
            this.groupInput3.Controls.Add(this.ch1_aesRx);
            this.groupInput3.Location = new System.Drawing.Point(12, 291);
            this.groupInput3.Name = "groupInput3";
            this.groupInput3.Size = new System.Drawing.Size(310, 259);
            this.groupInput3.TabIndex = 5;
            this.groupInput3.TabStop = false;
            this.groupInput3.Text = "Input 3: AES67 Rx Slot 1";
            // 
            // labelLinkedRx1
            // 
            this.labelLinkedRx1.AutoSize = true;
            this.labelLinkedRx1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelLinkedRx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelLinkedRx1.Location = new System.Drawing.Point(180, 236);
            this.labelLinkedRx1.Name = "labelLinkedRx1";
            this.labelLinkedRx1.Size = new System.Drawing.Size(46, 14);
            this.labelLinkedRx1.TabIndex = 26;
            this.labelLinkedRx1.Text = "(Linked)";
            // 
            // labelVum3
            // 
            this.labelVum3.AutoSize = true;
            this.labelVum3.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum3.Location = new System.Drawing.Point(230, 236);
            this.labelVum3.Name = "labelVum3";
            this.labelVum3.Size = new System.Drawing.Size(32, 14);
            this.labelVum3.TabIndex = 25;
            this.labelVum3.Text = "Vum:";
            // 
            // ch1_aesRx_vum
            // 
            this.ch1_aesRx_vum.AutoSize = true;
            this.ch1_aesRx_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch1_aesRx_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch1_aesRx_vum.Location = new System.Drawing.Point(260, 236);
            this.ch1_aesRx_vum.Name = "ch1_aesRx_vum";
            this.ch1_aesRx_vum.Size = new System.Drawing.Size(11, 14);
            this.ch1_aesRx_vum.TabIndex = 23;
            this.ch1_aesRx_vum.Text = "-";
            // 
            // labelACSINetInput3
            // 
            this.labelACSINetInput3.AutoSize = true;
            this.labelACSINetInput3.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetInput3.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetInput3.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetInput3.Name = "labelACSINetInput3";
            this.labelACSINetInput3.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetInput3.TabIndex = 21;
            this.labelACSINetInput3.Text = "(Controlled by ACSINet)";
            this.labelACSINetInput3.Visible = false;
            // 
            // groupOutput4
            // 
            this.groupOutput4.Controls.Add(this.labelVum8);
            this.groupOutput4.Controls.Add(this.ch2_aesRx_output_vum);
            this.groupOutput4.Controls.Add(this.ch4_PilotTone_output);
            this.groupOutput4.Controls.Add(this.comboBoxSourceOutput4);
            this.groupOutput4.Controls.Add(this.labelSource4);
            this.groupOutput4.Controls.Add(this.ch2_AesTx);
            this.groupOutput4.Controls.Add(this.labelACSINetOutput4);
            this.groupOutput4.Location = new System.Drawing.Point(339, 556);
            this.groupOutput4.Name = "groupOutput4";
            this.groupOutput4.Size = new System.Drawing.Size(310, 259);
            this.groupOutput4.TabIndex = 10;
            this.groupOutput4.TabStop = false;
            this.groupOutput4.Text = "Output 4: AES67 Tx Slot 2";
            // 
            // labelVum8
            // 
            this.labelVum8.AutoSize = true;
            this.labelVum8.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum8.Location = new System.Drawing.Point(230, 236);
            this.labelVum8.Name = "labelVum8";
            this.labelVum8.Size = new System.Drawing.Size(32, 14);
            this.labelVum8.TabIndex = 29;
            this.labelVum8.Text = "Vum:";
            // 
            // ch2_aesRx_output_vum
            // 
            this.ch2_aesRx_output_vum.AutoSize = true;
            this.ch2_aesRx_output_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch2_aesRx_output_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch2_aesRx_output_vum.Location = new System.Drawing.Point(260, 236);
            this.ch2_aesRx_output_vum.Name = "ch2_aesRx_output_vum";
            this.ch2_aesRx_output_vum.Size = new System.Drawing.Size(11, 14);
            this.ch2_aesRx_output_vum.TabIndex = 28;
            this.ch2_aesRx_output_vum.Text = "-";
            // 
            // ch4_PilotTone_output
            // 
            this.ch4_PilotTone_output.Checked = false;
            this.ch4_PilotTone_output.EditModeActive = false;
            this.ch4_PilotTone_output.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch4_PilotTone_output.Location = new System.Drawing.Point(184, 15);
            this.ch4_PilotTone_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch4_PilotTone_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch4_PilotTone_output.Name = "ch4_PilotTone_output";
            this.ch4_PilotTone_output.ReadOnly = false;
            this.ch4_PilotTone_output.Size = new System.Drawing.Size(123, 20);
            this.ch4_PilotTone_output.TabIndex = 0;
            this.ch4_PilotTone_output.TitleText = "Test Tone Enabled:";
            this.ch4_PilotTone_output.TitleWidth = 100;
            // 
            // comboBoxSourceOutput4
            // 
            this.comboBoxSourceOutput4.Enabled = false;
            this.comboBoxSourceOutput4.FormattingEnabled = true;
            this.comboBoxSourceOutput4.Items.AddRange(new object[] {
            "None",
            "CH1 analog audio in",
            "ACSI bus analog audio in",
            "AES67 Rx Slot 1",
            "AES67 Rx Slot 2"});
            this.comboBoxSourceOutput4.Location = new System.Drawing.Point(154, 48);
            this.comboBoxSourceOutput4.Name = "comboBoxSourceOutput4";
            this.comboBoxSourceOutput4.Size = new System.Drawing.Size(148, 22);
            this.comboBoxSourceOutput4.TabIndex = 1;
            this.comboBoxSourceOutput4.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceOutput4_SelectedIndexChanged);
            // 
            // labelSource4
            // 
            this.labelSource4.Location = new System.Drawing.Point(86, 52);
            this.labelSource4.Name = "labelSource4";
            this.labelSource4.Size = new System.Drawing.Size(81, 18);
            this.labelSource4.TabIndex = 20;
            this.labelSource4.Text = "Select input:";
            // 
            // labelACSINetOutput4
            // 
            this.labelACSINetOutput4.AutoSize = true;
            this.labelACSINetOutput4.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetOutput4.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetOutput4.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetOutput4.Name = "labelACSINetOutput4";
            this.labelACSINetOutput4.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetOutput4.TabIndex = 20;
            this.labelACSINetOutput4.Text = "(Controlled by ACSINet)";
            this.labelACSINetOutput4.Visible = false;
            // 
            // labelSource1
            // 
            this.labelSource1.Location = new System.Drawing.Point(87, 41);
            this.labelSource1.Name = "labelSource1";
            this.labelSource1.Size = new System.Drawing.Size(79, 18);
            this.labelSource1.TabIndex = 20;
            this.labelSource1.Text = "Select input:";
            // 
            // labelSource2
            // 
            this.labelSource2.Location = new System.Drawing.Point(86, 43);
            this.labelSource2.Name = "labelSource2";
            this.labelSource2.Size = new System.Drawing.Size(81, 18);
            this.labelSource2.TabIndex = 20;
            this.labelSource2.Text = "Select input:";
            // 
            // labelSource3
            // 
            this.labelSource3.Location = new System.Drawing.Point(87, 48);
            this.labelSource3.Name = "labelSource3";
            this.labelSource3.Size = new System.Drawing.Size(81, 18);
            this.labelSource3.TabIndex = 20;
            this.labelSource3.Text = "Select input:";
            // 
            // comboBoxSourceOutput1
            // 
            this.comboBoxSourceOutput1.Enabled = false;
            this.comboBoxSourceOutput1.FormattingEnabled = true;
            this.comboBoxSourceOutput1.Items.AddRange(new object[] {
            "None",
            "CH1 analog audio in",
            "ACSI bus analog audio in",
            "AES67 Rx Slot 1",
            "AES67 Rx Slot 2"});
            this.comboBoxSourceOutput1.Location = new System.Drawing.Point(155, 37);
            this.comboBoxSourceOutput1.Name = "comboBoxSourceOutput1";
            this.comboBoxSourceOutput1.Size = new System.Drawing.Size(148, 22);
            this.comboBoxSourceOutput1.TabIndex = 1;
            // 
            // comboBoxSourceOutput2
            // 
            this.comboBoxSourceOutput2.Enabled = false;
            this.comboBoxSourceOutput2.FormattingEnabled = true;
            this.comboBoxSourceOutput2.Items.AddRange(new object[] {
            "None",
            "CH1 analog audio in",
            "ACSI bus analog audio in",
            "AES67 Rx Slot 1",
            "AES67 Rx Slot 2"});
            this.comboBoxSourceOutput2.Location = new System.Drawing.Point(154, 39);
            this.comboBoxSourceOutput2.Name = "comboBoxSourceOutput2";
            this.comboBoxSourceOutput2.Size = new System.Drawing.Size(148, 22);
            this.comboBoxSourceOutput2.TabIndex = 1;
            // 
            // comboBoxSourceOutput3
            // 
            this.comboBoxSourceOutput3.Enabled = false;
            this.comboBoxSourceOutput3.FormattingEnabled = true;
            this.comboBoxSourceOutput3.Items.AddRange(new object[] {
            "None",
            "CH1 analog audio in",
            "ACSI bus analog audio in",
            "AES67 Rx Slot 1",
            "AES67 Rx Slot 2"});
            this.comboBoxSourceOutput3.Location = new System.Drawing.Point(155, 44);
            this.comboBoxSourceOutput3.Name = "comboBoxSourceOutput3";
            this.comboBoxSourceOutput3.Size = new System.Drawing.Size(148, 22);
            this.comboBoxSourceOutput3.TabIndex = 1;
            this.comboBoxSourceOutput3.SelectedIndexChanged += new System.EventHandler(this.comboBoxSourceOutput3_SelectedIndexChanged);
            // 
            // groupInput4
            // 
            this.groupInput4.Controls.Add(this.labelLinkedRx2);
            this.groupInput4.Controls.Add(this.labelVum4);
            this.groupInput4.Controls.Add(this.ch2_aesRx_vum);
            this.groupInput4.Controls.Add(this.ch2_aesRx);
            this.groupInput4.Location = new System.Drawing.Point(12, 556);
            this.groupInput4.Name = "groupInput4";
            this.groupInput4.Size = new System.Drawing.Size(310, 259);
            this.groupInput4.TabIndex = 6;
            this.groupInput4.TabStop = false;
            this.groupInput4.Text = "Input 4: AES67 Rx Slot 2";
            // 
            // labelLinkedRx2
            // 
            this.labelLinkedRx2.AutoSize = true;
            this.labelLinkedRx2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelLinkedRx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.labelLinkedRx2.Location = new System.Drawing.Point(180, 236);
            this.labelLinkedRx2.Name = "labelLinkedRx2";
            this.labelLinkedRx2.Size = new System.Drawing.Size(46, 14);
            this.labelLinkedRx2.TabIndex = 27;
            this.labelLinkedRx2.Text = "(Linked)";
            // 
            // labelVum4
            // 
            this.labelVum4.AutoSize = true;
            this.labelVum4.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum4.Location = new System.Drawing.Point(230, 236);
            this.labelVum4.Name = "labelVum4";
            this.labelVum4.Size = new System.Drawing.Size(32, 14);
            this.labelVum4.TabIndex = 25;
            this.labelVum4.Text = "Vum:";
            // 
            // ch2_aesRx_vum
            // 
            this.ch2_aesRx_vum.AutoSize = true;
            this.ch2_aesRx_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch2_aesRx_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch2_aesRx_vum.Location = new System.Drawing.Point(260, 236);
            this.ch2_aesRx_vum.Name = "ch2_aesRx_vum";
            this.ch2_aesRx_vum.Size = new System.Drawing.Size(11, 14);
            this.ch2_aesRx_vum.TabIndex = 24;
            this.ch2_aesRx_vum.Text = "-";
            // 
            // groupOutput1
            // 
            this.groupOutput1.Controls.Add(this.labelVum5);
            this.groupOutput1.Controls.Add(this.ch1_output_vum);
            this.groupOutput1.Controls.Add(this.ch1_vol_output);
            this.groupOutput1.Controls.Add(this.ch1_PilotTone_output);
            this.groupOutput1.Controls.Add(this.ch1_EQ_output);
            this.groupOutput1.Controls.Add(this.labelACSINetOutput1);
            this.groupOutput1.Controls.Add(this.ch1_mute_output);
            this.groupOutput1.Controls.Add(this.comboBoxSourceOutput1);
            this.groupOutput1.Controls.Add(this.labelSource1);
            this.groupOutput1.Location = new System.Drawing.Point(339, 35);
            this.groupOutput1.Name = "groupOutput1";
            this.groupOutput1.Size = new System.Drawing.Size(310, 122);
            this.groupOutput1.TabIndex = 7;
            this.groupOutput1.TabStop = false;
            this.groupOutput1.Text = "Output 1: CH1 analog audio out";
            // 
            // labelVum5
            // 
            this.labelVum5.AutoSize = true;
            this.labelVum5.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum5.Location = new System.Drawing.Point(230, 99);
            this.labelVum5.Name = "labelVum5";
            this.labelVum5.Size = new System.Drawing.Size(32, 14);
            this.labelVum5.TabIndex = 26;
            this.labelVum5.Text = "Vum:";
            // 
            // ch1_output_vum
            // 
            this.ch1_output_vum.AutoSize = true;
            this.ch1_output_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch1_output_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch1_output_vum.Location = new System.Drawing.Point(260, 99);
            this.ch1_output_vum.Name = "ch1_output_vum";
            this.ch1_output_vum.Size = new System.Drawing.Size(11, 14);
            this.ch1_output_vum.TabIndex = 25;
            this.ch1_output_vum.Text = "-";
            // 
            // ch1_PilotTone_output
            // 
            this.ch1_PilotTone_output.Checked = false;
            this.ch1_PilotTone_output.EditModeActive = false;
            this.ch1_PilotTone_output.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch1_PilotTone_output.Location = new System.Drawing.Point(184, 15);
            this.ch1_PilotTone_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_PilotTone_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch1_PilotTone_output.Name = "ch1_PilotTone_output";
            this.ch1_PilotTone_output.ReadOnly = false;
            this.ch1_PilotTone_output.Size = new System.Drawing.Size(123, 20);
            this.ch1_PilotTone_output.TabIndex = 0;
            this.ch1_PilotTone_output.TitleText = "Test Tone Enabled:";
            this.ch1_PilotTone_output.TitleWidth = 100;
            this.ch1_PilotTone_output.Load += new System.EventHandler(this.ch1_PilotTone_output_Load);
            // 
            // ch1_EQ_output
            // 
            this.ch1_EQ_output.Checked = false;
            this.ch1_EQ_output.EditModeActive = false;
            this.ch1_EQ_output.Location = new System.Drawing.Point(53, 96);
            this.ch1_EQ_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch1_EQ_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch1_EQ_output.Name = "ch1_EQ_output";
            this.ch1_EQ_output.ReadOnly = false;
            this.ch1_EQ_output.Size = new System.Drawing.Size(123, 20);
            this.ch1_EQ_output.TabIndex = 4;
            this.ch1_EQ_output.TitleText = "EQ Enabled:";
            this.ch1_EQ_output.TitleWidth = 100;
            // 
            // labelACSINetOutput1
            // 
            this.labelACSINetOutput1.AutoSize = true;
            this.labelACSINetOutput1.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetOutput1.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetOutput1.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetOutput1.Name = "labelACSINetOutput1";
            this.labelACSINetOutput1.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetOutput1.TabIndex = 21;
            this.labelACSINetOutput1.Text = "(Controlled by ACSINet)";
            this.labelACSINetOutput1.Visible = false;
            // 
            // groupOutput2
            // 
            this.groupOutput2.Controls.Add(this.labelAcsiOutput);
            this.groupOutput2.Controls.Add(this.labelVum6);
            this.groupOutput2.Controls.Add(this.ch2_output_vum);
            this.groupOutput2.Controls.Add(this.ch2_vol_output);
            this.groupOutput2.Controls.Add(this.ch2_PilotTone_output);
            this.groupOutput2.Controls.Add(this.ch2_EQ_output);
            this.groupOutput2.Controls.Add(this.ch2_mute_output);
            this.groupOutput2.Controls.Add(this.comboBoxSourceOutput2);
            this.groupOutput2.Controls.Add(this.labelSource2);
            this.groupOutput2.Controls.Add(this.labelACSINetOutput2);
            this.groupOutput2.Location = new System.Drawing.Point(340, 163);
            this.groupOutput2.Name = "groupOutput2";
            this.groupOutput2.Size = new System.Drawing.Size(310, 122);
            this.groupOutput2.TabIndex = 8;
            this.groupOutput2.TabStop = false;
            this.groupOutput2.Text = "Output 2: ACSI bus analog audio out";
            // 
            // labelACSINetOutput2
            // 
            this.labelACSINetOutput2.AutoSize = true;
            this.labelACSINetOutput2.Font = new System.Drawing.Font("Arial", 8F);
            this.labelACSINetOutput2.ForeColor = TelteTor.UiColors.WarningText;
            this.labelACSINetOutput2.Location = new System.Drawing.Point(186, 0);
            this.labelACSINetOutput2.Name = "labelACSINetOutput2";
            this.labelACSINetOutput2.Size = new System.Drawing.Size(120, 14);
            this.labelACSINetOutput2.TabIndex = 29;
            this.labelACSINetOutput2.Text = "(Controlled by ACSINet)";
            this.labelACSINetOutput2.Visible = false;
            // 
            // labelAcsiOutput
            // 
            this.labelAcsiOutput.AutoSize = true;
            this.labelAcsiOutput.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAcsiOutput.ForeColor = System.Drawing.Color.DimGray;
            this.labelAcsiOutput.Location = new System.Drawing.Point(6, 16);
            this.labelAcsiOutput.Name = "labelAcsiOutput";
            this.labelAcsiOutput.Size = new System.Drawing.Size(72, 14);
            this.labelAcsiOutput.TabIndex = 28;
            this.labelAcsiOutput.Text = "(Port ACSI 2)";
            // 
            // labelVum6
            // 
            this.labelVum6.AutoSize = true;
            this.labelVum6.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum6.Location = new System.Drawing.Point(230, 99);
            this.labelVum6.Name = "labelVum6";
            this.labelVum6.Size = new System.Drawing.Size(32, 14);
            this.labelVum6.TabIndex = 27;
            this.labelVum6.Text = "Vum:";
            // 
            // ch2_output_vum
            // 
            this.ch2_output_vum.AutoSize = true;
            this.ch2_output_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch2_output_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch2_output_vum.Location = new System.Drawing.Point(260, 99);
            this.ch2_output_vum.Name = "ch2_output_vum";
            this.ch2_output_vum.Size = new System.Drawing.Size(11, 14);
            this.ch2_output_vum.TabIndex = 26;
            this.ch2_output_vum.Text = "-";
            // 
            // ch2_PilotTone_output
            // 
            this.ch2_PilotTone_output.Checked = false;
            this.ch2_PilotTone_output.EditModeActive = false;
            this.ch2_PilotTone_output.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch2_PilotTone_output.Location = new System.Drawing.Point(184, 15);
            this.ch2_PilotTone_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_PilotTone_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch2_PilotTone_output.Name = "ch2_PilotTone_output";
            this.ch2_PilotTone_output.ReadOnly = false;
            this.ch2_PilotTone_output.Size = new System.Drawing.Size(123, 20);
            this.ch2_PilotTone_output.TabIndex = 0;
            this.ch2_PilotTone_output.TitleText = "Test Tone Enabled:";
            this.ch2_PilotTone_output.TitleWidth = 100;
            // 
            // ch2_EQ_output
            // 
            this.ch2_EQ_output.Checked = false;
            this.ch2_EQ_output.EditModeActive = false;
            this.ch2_EQ_output.Location = new System.Drawing.Point(52, 98);
            this.ch2_EQ_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch2_EQ_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch2_EQ_output.Name = "ch2_EQ_output";
            this.ch2_EQ_output.ReadOnly = false;
            this.ch2_EQ_output.Size = new System.Drawing.Size(123, 20);
            this.ch2_EQ_output.TabIndex = 4;
            this.ch2_EQ_output.TitleText = "EQ Enabled";
            this.ch2_EQ_output.TitleWidth = 100;
            // 
            // groupOutput3
            // 
            this.groupOutput3.Controls.Add(this.labelVum7);
            this.groupOutput3.Controls.Add(this.ch1_aesRx_output_vum);
            this.groupOutput3.Controls.Add(this.ch3_PilotTone_output);
            this.groupOutput3.Controls.Add(this.comboBoxSourceOutput3);
            this.groupOutput3.Controls.Add(this.ch1_AesTx);
            this.groupOutput3.Controls.Add(this.labelSource3);
            this.groupOutput3.Location = new System.Drawing.Point(340, 291);
            this.groupOutput3.Name = "groupOutput3";
            this.groupOutput3.Size = new System.Drawing.Size(310, 259);
            this.groupOutput3.TabIndex = 9;
            this.groupOutput3.TabStop = false;
            this.groupOutput3.Text = "Output 3: AES67 Tx Slot 1";
            // 
            // labelVum7
            // 
            this.labelVum7.AutoSize = true;
            this.labelVum7.Font = new System.Drawing.Font("Arial", 8F);
            this.labelVum7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelVum7.Location = new System.Drawing.Point(230, 236);
            this.labelVum7.Name = "labelVum7";
            this.labelVum7.Size = new System.Drawing.Size(32, 14);
            this.labelVum7.TabIndex = 28;
            this.labelVum7.Text = "Vum:";
            // 
            // ch1_aesRx_output_vum
            // 
            this.ch1_aesRx_output_vum.AutoSize = true;
            this.ch1_aesRx_output_vum.Font = new System.Drawing.Font("Arial", 8F);
            this.ch1_aesRx_output_vum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.ch1_aesRx_output_vum.Location = new System.Drawing.Point(260, 236);
            this.ch1_aesRx_output_vum.Name = "ch1_aesRx_output_vum";
            this.ch1_aesRx_output_vum.Size = new System.Drawing.Size(11, 14);
            this.ch1_aesRx_output_vum.TabIndex = 27;
            this.ch1_aesRx_output_vum.Text = "-";
            // 
            // ch3_PilotTone_output
            // 
            this.ch3_PilotTone_output.Checked = false;
            this.ch3_PilotTone_output.EditModeActive = false;
            this.ch3_PilotTone_output.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ch3_PilotTone_output.Location = new System.Drawing.Point(184, 15);
            this.ch3_PilotTone_output.Margin = new System.Windows.Forms.Padding(0);
            this.ch3_PilotTone_output.MinimumSize = new System.Drawing.Size(18, 13);
            this.ch3_PilotTone_output.Name = "ch3_PilotTone_output";
            this.ch3_PilotTone_output.ReadOnly = false;
            this.ch3_PilotTone_output.Size = new System.Drawing.Size(123, 20);
            this.ch3_PilotTone_output.TabIndex = 0;
            this.ch3_PilotTone_output.TitleText = "Test Tone Enabled:";
            this.ch3_PilotTone_output.TitleWidth = 100;
            // 
            // labelAudioRuntime
            // 
            this.labelAudioRuntime.AutoSize = true;
            this.labelAudioRuntime.Font = new System.Drawing.Font("Arial", 8F);
            this.labelAudioRuntime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(105)))), ((int)(((byte)(30)))));
            this.labelAudioRuntime.Location = new System.Drawing.Point(17, 9);
            this.labelAudioRuntime.Name = "labelAudioRuntime";
            this.labelAudioRuntime.Size = new System.Drawing.Size(425, 14);
            this.labelAudioRuntime.TabIndex = 21;
            this.labelAudioRuntime.Text = "Warning: There are runtime changes that have not been stored in the configuration." +
    " ➔ ";
            this.labelAudioRuntime.Visible = false;
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveConfig.Enabled = false;
            this.btnSaveConfig.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnSaveConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveConfig.Location = new System.Drawing.Point(445, 4);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(141, 25);
            this.btnSaveConfig.TabIndex = 1;
            this.btnSaveConfig.Text = "Save to Config\n\n";
            this.btnSaveConfig.UseVisualStyleBackColor = false;
            this.btnSaveConfig.Visible = false;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnDiscard
            // 
            this.btnDiscard.BackColor = System.Drawing.SystemColors.Control;
            this.btnDiscard.Enabled = false;
            this.btnDiscard.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.btnDiscard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiscard.Location = new System.Drawing.Point(589, 4);
            this.btnDiscard.Name = "btnDiscard";
            this.btnDiscard.Size = new System.Drawing.Size(141, 25);
            this.btnDiscard.TabIndex = 2;
            this.btnDiscard.Text = "Discard Runtime Changes";
            this.btnDiscard.UseVisualStyleBackColor = false;
            this.btnDiscard.Visible = false;
            this.btnDiscard.Click += new System.EventHandler(this.btnDiscard_Click);
            // 
            // formAudio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(929, 857);
            this.Controls.Add(this.btnDiscard);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.labelAudioRuntime);
            this.Controls.Add(this.groupInput1);
            this.Controls.Add(this.groupOutput3);
            this.Controls.Add(this.groupOutput1);
            this.Controls.Add(this.groupInput4);
            this.Controls.Add(this.groupOutput2);
            this.Controls.Add(this.groupInput3);
            this.Controls.Add(this.meldarelEditBar1);
            this.Controls.Add(this.groupInput2);
            this.Controls.Add(this.groupOutput4);
            this.Name = "formAudio";
            this.Text = "formAudio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formAudio_FormClosing);
            this.Shown += new System.EventHandler(this.formAudio_Shown);
            this.groupInput1.ResumeLayout(false);
            this.groupInput1.PerformLayout();
            this.groupInput2.ResumeLayout(false);
            this.groupInput2.PerformLayout();
            this.groupInput3.ResumeLayout(false);
            this.groupInput3.PerformLayout();
            this.groupOutput4.ResumeLayout(false);
            this.groupOutput4.PerformLayout();
            this.groupInput4.ResumeLayout(false);
            this.groupInput4.PerformLayout();
            this.groupOutput1.ResumeLayout(false);
            this.groupOutput1.PerformLayout();
            this.groupOutput2.ResumeLayout(false);
            this.groupOutput2.PerformLayout();
            this.groupOutput3.ResumeLayout(false);
            this.groupOutput3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TellaLia.SubForms.meldarelEditBar meldarelEditBar1;
        private System.Windows.Forms.Timer timerRefresco;
        private TellaLia.meldarelCheckControl ch1_mute;
        private TellaLia.meldarelNumControl ch1_vol;
        private TellaLia.meldarelCheckControl ch1_phantom;
        private TellaLia.CustomControls.meldarelTxStreamControl ch1_AesTx;
        private TellaLia.CustomControls.meldarelTxStreamControl ch2_AesTx;
        private TellaLia.meldarelCheckControl ch2_mute;
        private TellaLia.meldarelNumControl ch2_vol;
        private TellaLia.meldarelCheckControl ch2_mute_output;
        private TellaLia.meldarelNumControl ch2_vol_output;
        private TellaLia.meldarelCheckControl ch1_mute_output;
        private TellaLia.meldarelNumControl ch1_vol_output;
        private TellaLia.CustomControls.meldarelRxStreamControl ch2_aesRx;
        private TellaLia.CustomControls.meldarelRxStreamControl ch1_aesRx;
        private System.Windows.Forms.GroupBox groupInput1;
        private System.Windows.Forms.GroupBox groupInput2;
        private System.Windows.Forms.GroupBox groupInput3;
        private System.Windows.Forms.GroupBox groupInput4;
        private System.Windows.Forms.GroupBox groupOutput1;
        private System.Windows.Forms.GroupBox groupOutput2;
        private System.Windows.Forms.GroupBox groupOutput3;
        private System.Windows.Forms.GroupBox groupOutput4;
        private System.Windows.Forms.ComboBox comboBoxSourceOutput1;
        private System.Windows.Forms.ComboBox comboBoxSourceOutput2;
        private System.Windows.Forms.ComboBox comboBoxSourceOutput3;
        private System.Windows.Forms.ComboBox comboBoxSourceOutput4;
        private System.Windows.Forms.Label labelSource1;
        private System.Windows.Forms.Label labelSource2;
        private System.Windows.Forms.Label labelSource3;
        private System.Windows.Forms.Label labelSource4;
        private System.Windows.Forms.Label labelACSINetInput1;
        private System.Windows.Forms.Label labelACSINetInput2;
        private System.Windows.Forms.Label labelACSINetOutput2;
        private System.Windows.Forms.Label labelACSINetOutput4;
        private System.Windows.Forms.Label labelAudioRuntime;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnDiscard;
        private System.Windows.Forms.Label labelACSINetInput3;
        private System.Windows.Forms.Label labelACSINetOutput1;
        private TellaLia.meldarelCheckControl ch1_EQ;
        private TellaLia.meldarelCheckControl ch2_EQ;
        private TellaLia.meldarelCheckControl ch1_EQ_output;
        private TellaLia.meldarelCheckControl ch2_EQ_output;
        private TellaLia.meldarelCheckControl ch1_PilotTone_output;
        private TellaLia.meldarelCheckControl ch4_PilotTone_output;
        private TellaLia.meldarelCheckControl ch2_PilotTone_output;
        private TellaLia.meldarelCheckControl ch3_PilotTone_output;
        private System.Windows.Forms.Panel ledVirtualMic1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label ch1_vum;
        private System.Windows.Forms.Label ch2_vum;
        private System.Windows.Forms.Label ch1_output_vum;
        private System.Windows.Forms.Label ch2_output_vum;
        private System.Windows.Forms.Label ch1_aesRx_vum;
        private System.Windows.Forms.Label ch2_aesRx_output_vum;
        private System.Windows.Forms.Label ch2_aesRx_vum;
        private System.Windows.Forms.Label ch1_aesRx_output_vum;
        private System.Windows.Forms.Label labelVum2;
        private System.Windows.Forms.Label labelVum1;
        private System.Windows.Forms.Label labelVum3;
        private System.Windows.Forms.Label labelVum8;
        private System.Windows.Forms.Label labelVum4;
        private System.Windows.Forms.Label labelVum5;
        private System.Windows.Forms.Label labelVum6;
        private System.Windows.Forms.Label labelVum7;
        private System.Windows.Forms.Label labelLinkedRx1;
        private System.Windows.Forms.Label labelLinkedTx2;
        private System.Windows.Forms.Label labelLinkedRx2;
        private System.Windows.Forms.Label labelLinkedTx1;
        private System.Windows.Forms.Label labelAcsiInput;
        private System.Windows.Forms.Label labelAcsiOutput;

        /// <summary>
        /// Pilot tone bits
        /// </summary>
        private const byte OUTPUT_PHY_PILOT_TONE_1 = 1;
        private const byte OUTPUT_PHY_PILOT_TONE_2 = 2;
        private const byte OUTPUT_PHY_PILOT_TONE_3 = 4;
        private const byte OUTPUT_PHY_PILOT_TONE_4 = 8;

        /// <summary>
        /// CALLAVIA local device
        /// </summary>
        private BelraRo.callavia_device callavia;

        /// <summary>
        /// Edit mode active
        /// </summary>
        public override bool EditModeActive => meldarelEditBar1.EditModeActive;
        


        /// <summary>
        /// Enables vumeters update
        /// </summary>
        private bool updateVumeters = true;
        private bool updatePending = true;

        /// <summary>
        /// Firmware versions required for source selection and EQ control
        /// </summary>
        private string fwVersionSource = "v00.00.04.00";
        private int fwVersionEq = 1000102;
        private bool sourceVersion = true;

        /// <summary>
        /// Delay after a set command before the form is redrawn from the device
        /// </summary>
        const int drawDelayMs = 1000;
        private DateTime lastSetCommand = DateTime.MinValue;
        private bool enablePilotTones = false;
        private NexoAcsinetModeHelper.AudioChannelLocks _acsinetLocks;
        private PrioNetAudioChannelLocks _prioNetLocks;
        private const string LabelControlledByAcsinet = "(Controlled by ACSINet)";
        private const string LabelControlledByPrioNet = "(Controlled by PrioNet)";
        private const string LabelControlledByAcsinetAndPrioNet = "(Cont by ACSINet/PrioNet)";

        private static readonly Font ChannelControlLabelFont = new Font("Arial", 8F);

        private const int ChannelControlLabelDefaultX = 186;

        private void InitChannelControlLabels()
        {
            foreach (var label in new Label[]
            {
                labelACSINetInput1,
                labelACSINetInput2,
                labelACSINetInput3,
                labelACSINetOutput1,
                labelACSINetOutput2,
                labelACSINetOutput4,
            })
            {
                label.AutoSize = true;
                label.UseMnemonic = false;
                label.Font = ChannelControlLabelFont;
            }
        }
        private const int ChannelControlLabelMaxX = 178;
        private const int ChannelControlLabelRightPad = 6;

        private Panel[] vumCh1 = Array.Empty<Panel>();

        //--------------------------------------------------------------
        public formAudio(ref BelraRo.callavia_device callaviaObj)
        {
            // Init
            if (callaviaObj == null) { this.Dispose(); return; } //If the object passed in arguments is null, this should never happen
            
            InitializeComponent();
            // Init dynamic interface
            InitChannelControlLabels();
            if (callaviaObj.Linked && callaviaObj.Config.device.fwVersionNumeric <= Int64.Parse(fwVersionSource.Trim().ToLower().Replace("v","").Replace(".", ""))) sourceVersion = false;
            this.meldarelEditBar1.ControlModeActive = true;            
            callavia = callaviaObj;
            if (callavia.Config.device.fwVersionNumeric <= fwVersionEq)
            {
                ch1_EQ.Checked = false;
                ch2_EQ.Checked = false;
                ch1_EQ_output.Checked = false;
                ch2_EQ_output.Checked = false;
                ch1_EQ.Enabled = false;
                ch2_EQ.Enabled = false;
                ch1_EQ_output.Enabled = false;
                ch2_EQ_output.Enabled = false;
            }
            else
            {
                ch1_PilotTone_output.EditModeActive = true;
                ch2_PilotTone_output.EditModeActive = true;
                ch3_PilotTone_output.EditModeActive = true;
                ch4_PilotTone_output.EditModeActive = true;
            }

            // Desk events          
            callavia.OnDateEvent += OnDateEventHandler;
            callavia.vumetersRefreshEvent += VumetersEventHandler;

        }

        private void formAudio_Shown(object sender, EventArgs e)
        {
            timerRefresco_Tick(sender, e);
        }

        private void formAudio_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callavia != null)
            {
                callavia.OnDateEvent -= OnDateEventHandler;
                callavia.vumetersRefreshEvent -= VumetersEventHandler;
            }
        }

        private void OnDateEventHandler(object sender, EventArgs e) 
        {
            this.updatePending = true;
        }

        private void VumetersEventHandler(object sender, EventArgs e)
        {
            this.updateVumeters = true;
        }

        /// <summary>
        /// Tratamiento del cambio del modo edición
        /// </summary>
        /// <param name="editModeActive"></param>
        private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
        {
            
            this.ch1_mute.EditModeActive = editModeActive;
            this.ch1_vol.EditModeActive = editModeActive;                                    
            this.ch1_phantom.EditModeActive = editModeActive;
            this.ch1_AesTx.EditModeActive = editModeActive;
            this.ch1_EQ.EditModeActive = editModeActive;

            this.ch2_mute.EditModeActive = editModeActive;
            this.ch2_vol.EditModeActive = editModeActive;
            this.ch2_AesTx.EditModeActive = editModeActive;
            this.ch2_EQ.EditModeActive = editModeActive;

            this.ch1_mute_output.EditModeActive = editModeActive;
            this.ch1_vol_output.EditModeActive = editModeActive;
            this.ch1_aesRx.EditModeActive = editModeActive;
            this.ch1_EQ_output.EditModeActive = editModeActive;

            this.ch2_mute_output.EditModeActive = editModeActive;
            this.ch2_vol_output.EditModeActive = editModeActive;
            this.ch2_aesRx.EditModeActive = editModeActive;
            this.ch2_EQ_output.EditModeActive = editModeActive;
            

            //---- Vumetros
            ch1_vum.Visible = !editModeActive;
            ch2_vum.Visible = !editModeActive;
            ch1_output_vum.Visible = !editModeActive;
            ch2_output_vum.Visible = !editModeActive;
            ch1_aesRx_vum.Visible = !editModeActive;
            ch2_aesRx_vum.Visible = !editModeActive;
            ch1_aesRx_output_vum.Visible = !editModeActive;
            ch2_aesRx_output_vum.Visible = !editModeActive;

            if(editModeActive)  
            {
                labelAudioRuntime.Visible = false;
                updatePending = true;
                btnDiscard.Visible = false;
                btnSaveConfig.Enabled = false;
            }

            // Combos
            if (sourceVersion) { 
                comboBoxSourceOutput1.Enabled = editModeActive;
                comboBoxSourceOutput3.Enabled = editModeActive;

                comboBoxSourceOutput2.Enabled = editModeActive;
                comboBoxSourceOutput4.Enabled = editModeActive;
            }


            ApplyChannelControlLabels();
            ApplyChannelLocks(editModeActive);


            // Recarga
            if ((editModeActive == false)&&(confirmChanges == false))
            {
                timerRefresco_Tick(null, null);
                lastSetCommand = DateTime.MinValue;
            }
            

            
            //Check if modify or no 
            if ((editModeActive == false)&&(confirmChanges == true))
            {
                // Always force different values
                if((this.ch1_AesTx.IPAddress == this.ch2_AesTx.IPAddress) &&
                   (this.ch1_AesTx.Port == this.ch2_AesTx.Port))
                {
                    if (ch1_AesTx.ChannelNum == 1) this.ch2_AesTx.ChannelNum = 2;
                    else this.ch2_AesTx.ChannelNum = 1;
                }


                BelraRo.callavia_device.AudioConfig_t audioConfig = new BelraRo.callavia_device.AudioConfig_t();

                // Consoles config
                if (callavia != null)
                {
                    audioConfig.phyInputs[0] = callavia.Config.audio.phyInputs[0];
                    audioConfig.phyInputs[1] = callavia.Config.audio.phyInputs[1];
                }
                audioConfig.phyInputs[0].vol = (sbyte)this.ch1_vol.Value;
                audioConfig.phyInputs[0].mute = this.ch1_mute.Checked;
                audioConfig.phyInputs[0].phantom = this.ch1_phantom.Checked;
                audioConfig.phyInputs[0].eq = this.ch1_EQ.Checked;
                
                if (ch1_AesTx.TxEnabled == false) audioConfig.phyInputs[0].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_DISABLED;
                else
                {
                    if (ch1_AesTx.StreamId == 0) audioConfig.phyInputs[0].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_CUSTOM;
                    else audioConfig.phyInputs[0].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_FROM_TOOL;
                }
                audioConfig.phyInputs[0].aes_TX.channel = this.ch1_AesTx.ChannelNum;
                audioConfig.phyInputs[0].aes_TX.name = this.ch1_AesTx.StreamName;
                audioConfig.phyInputs[0].aes_TX.streamId = this.ch1_AesTx.StreamId;
                audioConfig.phyInputs[0].aes_TX.customIp = this.ch1_AesTx.IPAddress;
                audioConfig.phyInputs[0].aes_TX.customPort = this.ch1_AesTx.Port;
                audioConfig.phyInputs[0].aes_TX.sapEnabled = this.ch1_AesTx.SAP_tx_enabled;
                audioConfig.phyInputs[0].aes_TX.audioEncrypt = this.ch1_AesTx.EncryptEnabled;
                audioConfig.phyInputs[0].aes_TX.sourceId = (byte)this.comboBoxSourceOutput3.SelectedIndex;

                audioConfig.phyInputs[1].vol = (sbyte)this.ch2_vol.Value;
                audioConfig.phyInputs[1].mute = this.ch2_mute.Checked;
                audioConfig.phyInputs[1].phantom = false;
                audioConfig.phyInputs[1].eq = this.ch2_EQ.Checked;
                if (ch2_AesTx.TxEnabled == false) audioConfig.phyInputs[1].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_DISABLED;
                else
                {
                    if (ch2_AesTx.StreamId == 0) audioConfig.phyInputs[1].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_CUSTOM;
                    else audioConfig.phyInputs[1].aes_TX.txMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_FROM_TOOL;
                }
                audioConfig.phyInputs[1].aes_TX.channel = this.ch2_AesTx.ChannelNum;
                audioConfig.phyInputs[1].aes_TX.name = this.ch2_AesTx.StreamName;
                audioConfig.phyInputs[1].aes_TX.streamId = this.ch2_AesTx.StreamId;
                audioConfig.phyInputs[1].aes_TX.customIp = this.ch2_AesTx.IPAddress;
                audioConfig.phyInputs[1].aes_TX.customPort = this.ch2_AesTx.Port;
                audioConfig.phyInputs[1].aes_TX.sapEnabled = this.ch2_AesTx.SAP_tx_enabled;
                audioConfig.phyInputs[1].aes_TX.audioEncrypt = this.ch2_AesTx.EncryptEnabled;
                audioConfig.phyInputs[1].aes_TX.sourceId = (byte)this.comboBoxSourceOutput4.SelectedIndex;


                if (callavia != null)
                {
                    audioConfig.phyOutputs[0] = callavia.Config.audio.phyOutputs[0];
                    audioConfig.phyOutputs[1] = callavia.Config.audio.phyOutputs[1];
                }
                audioConfig.phyOutputs[0].vol = (sbyte)this.ch1_vol_output.Value;
                audioConfig.phyOutputs[0].mute = this.ch1_mute_output.Checked;
                audioConfig.phyOutputs[0].eq = this.ch1_EQ_output.Checked;
                audioConfig.phyOutputs[0].sourceId = (byte)this.comboBoxSourceOutput1.SelectedIndex;
                if (ch1_aesRx.RxEnabled == false) audioConfig.phyOutputs[0].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_DISABLED;
                else
                {
                    if (ch1_aesRx.StreamId == 0) audioConfig.phyOutputs[0].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_CUSTOM;
                    else audioConfig.phyOutputs[0].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_FROM_TOOL;
                }
                audioConfig.phyOutputs[0].aes_RX.channel = this.ch1_aesRx.ChannelNum;
                audioConfig.phyOutputs[0].aes_RX.streamId = this.ch1_aesRx.StreamId;
                audioConfig.phyOutputs[0].aes_RX.customIp = this.ch1_aesRx.IPAddress;
                audioConfig.phyOutputs[0].aes_RX.customPort = this.ch1_aesRx.Port;

                audioConfig.phyOutputs[1].vol = (sbyte)this.ch2_vol_output.Value;
                audioConfig.phyOutputs[1].mute = this.ch2_mute_output.Checked;
                audioConfig.phyOutputs[1].eq = this.ch2_EQ_output.Checked;
                audioConfig.phyOutputs[1].sourceId = (byte)this.comboBoxSourceOutput2.SelectedIndex;
                if (ch2_aesRx.RxEnabled == false) audioConfig.phyOutputs[1].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_DISABLED;
                else
                {
                    if (ch2_aesRx.StreamId == 0) audioConfig.phyOutputs[1].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_CUSTOM;
                    else audioConfig.phyOutputs[1].aes_RX.rxMode = BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_FROM_TOOL;
                }
                audioConfig.phyOutputs[1].aes_RX.channel = this.ch2_aesRx.ChannelNum;
                audioConfig.phyOutputs[1].aes_RX.streamId = this.ch2_aesRx.StreamId;
                audioConfig.phyOutputs[1].aes_RX.customIp = this.ch2_aesRx.IPAddress;
                audioConfig.phyOutputs[1].aes_RX.customPort = this.ch2_aesRx.Port;


                callavia?.SetAudioConfig(audioConfig);
                lastSetCommand = DateTime.Now;
            }
            updatePending = true;
        }

        /// <summary>
        /// Tratamiento del refresco del conjunto de medidas
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (callavia.ConnectionOpen == false) return;
            if (callavia.OnDate == false) return;

            ApplyChannelControlLabels();
            ApplyChannelLocks(meldarelEditBar1.EditModeActive);
            callavia.RequestAudioVumeters();
            
            if(enablePilotTones == true)
            {
                if((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
                {
                    ch1_PilotTone_output.Enabled = true;
                    ch2_PilotTone_output.Enabled = true;
                    ch3_PilotTone_output.Enabled = true;
                    ch4_PilotTone_output.Enabled = true;
                }
            }


            if (updatePending && !meldarelEditBar1.EditModeActive)
            {
                if((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
                {
                    if (callavia.Runtime.eqRuntime.phyInputs != null)
                    {
                        if (callavia.Config.device.fwVersionNumeric < 1010002) labelAudioRuntime.Visible = false;
                        else labelAudioRuntime.Visible = !(BelraRo.callavia_device.AudioConfig_t.SameValueAs(callavia.Runtime.audioRuntime, callavia.Config.audio) && BelraRo.callavia_device.EqConfig_t.SameValueAs(callavia.Runtime.eqRuntime, callavia.Config.eq) && BelraRo.callavia_device.DspAdvConfig_t.SameValueAs(callavia.Runtime.dspAdvRuntime, callavia.Config.dspAdv));
                        btnSaveConfig.Visible = labelAudioRuntime.Visible;
                        btnSaveConfig.Enabled = labelAudioRuntime.Visible;
                        btnDiscard.Visible = labelAudioRuntime.Visible;
                        btnDiscard.Enabled = labelAudioRuntime.Visible;
                        btnDiscard.Visible = labelAudioRuntime.Visible;
                        btnDiscard.Enabled = labelAudioRuntime.Visible;
                        meldarelEditBar1.Visible = ! labelAudioRuntime.Visible;
                        meldarelEditBar1.Enabled = !labelAudioRuntime.Visible;
                    }

                    BelraRo.callavia_device.AudioConfig_t audioConfig = new BelraRo.callavia_device.AudioConfig_t();
                    if (meldarelEditBar1.Enabled) audioConfig = callavia.Config.audio;
                    else audioConfig = callavia.Runtime.audioRuntime;
                    BelraRo.callavia_device.AudioConfig_t.callavia_phy_input_config_t inPhyCfg = audioConfig.phyInputs[0];
                    this.ch1_vol.Value = inPhyCfg.vol;
                    this.ch1_mute.Checked = inPhyCfg.mute;
                    this.ch1_phantom.Checked = inPhyCfg.phantom;
                    if(ch1_EQ.Enabled) this.ch1_EQ.Checked = inPhyCfg.eq;

                    this.ch1_AesTx.TxEnabled = inPhyCfg.aes_TX.txMode != BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_DISABLED;
                    this.ch1_AesTx.ChannelNum = inPhyCfg.aes_TX.channel;
                    this.ch1_AesTx.StreamName = inPhyCfg.aes_TX.name;
                    this.ch1_AesTx.StreamId = inPhyCfg.aes_TX.streamId;
                    this.ch1_AesTx.IPAddress = inPhyCfg.aes_TX.customIp;
                    this.ch1_AesTx.Port = inPhyCfg.aes_TX.customPort;
                    this.ch1_AesTx.SAP_tx_enabled = inPhyCfg.aes_TX.sapEnabled;
                    this.ch1_AesTx.EncryptEnabled = inPhyCfg.aes_TX.audioEncrypt;
                    this.ch1_PilotTone_output.Checked = callavia.Runtime.audioRuntime.phyOutputs[0].tone;
                    this.comboBoxSourceOutput3.SelectedIndex = inPhyCfg.aes_TX.sourceId;


                    inPhyCfg = audioConfig.phyInputs[1];
                    this.ch2_vol.Value = inPhyCfg.vol;
                    this.ch2_mute.Checked = inPhyCfg.mute;
                    if (ch2_EQ.Enabled) this.ch2_EQ.Checked = inPhyCfg.eq;

                    this.ch2_AesTx.TxEnabled = inPhyCfg.aes_TX.txMode != BelraRo.callavia_device.AudioConfig_t.callavia_aes_tx_modes_t.CALLAVIA_AES_TX_MODE_DISABLED;
                    this.ch2_AesTx.ChannelNum = inPhyCfg.aes_TX.channel;
                    this.ch2_AesTx.StreamName = inPhyCfg.aes_TX.name;
                    this.ch2_AesTx.StreamId = inPhyCfg.aes_TX.streamId;
                    this.ch2_AesTx.IPAddress = inPhyCfg.aes_TX.customIp;
                    this.ch2_AesTx.Port = inPhyCfg.aes_TX.customPort;
                    this.ch2_AesTx.SAP_tx_enabled = inPhyCfg.aes_TX.sapEnabled;
                    this.ch2_AesTx.EncryptEnabled = inPhyCfg.aes_TX.audioEncrypt;
                    this.ch2_PilotTone_output.Checked = callavia.Runtime.audioRuntime.phyOutputs[1].tone;
                    this.comboBoxSourceOutput4.SelectedIndex = inPhyCfg.aes_TX.sourceId;


                    BelraRo.callavia_device.AudioConfig_t.callavia_phy_output_config_t outPhyCfg = audioConfig.phyOutputs[0];
                    this.ch1_vol_output.Value = outPhyCfg.vol;
                    this.ch1_mute_output.Checked = outPhyCfg.mute;
                    this.ch3_PilotTone_output.Checked = callavia.Runtime.audioRuntime.phyInputs[0].aes_TX.tone;                    
                    if (ch1_EQ_output.Enabled) this.ch1_EQ_output.Checked = outPhyCfg.eq;
                    this.comboBoxSourceOutput1.SelectedIndex = outPhyCfg.sourceId;

                    this.ch1_aesRx.RxEnabled = outPhyCfg.aes_RX.rxMode != BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_DISABLED;
                    this.ch1_aesRx.ChannelNum = outPhyCfg.aes_RX.channel;
                    this.ch1_aesRx.StreamId = outPhyCfg.aes_RX.streamId;
                    this.ch1_aesRx.IPAddress = outPhyCfg.aes_RX.customIp;
                    this.ch1_aesRx.Port = outPhyCfg.aes_RX.customPort;

                    outPhyCfg = audioConfig.phyOutputs[1];
                    this.ch2_vol_output.Value = outPhyCfg.vol;
                    this.ch2_mute_output.Checked = outPhyCfg.mute;
                    this.ch4_PilotTone_output.Checked = callavia.Runtime.audioRuntime.phyInputs[1].aes_TX.tone;
                    if (ch2_EQ_output.Enabled) this.ch2_EQ_output.Checked = outPhyCfg.eq;
                    this.comboBoxSourceOutput2.SelectedIndex = outPhyCfg.sourceId;

                    this.ch2_aesRx.RxEnabled = outPhyCfg.aes_RX.rxMode != BelraRo.callavia_device.AudioConfig_t.callavia_aes_rx_modes_t.CALLAVIA_AES_RX_MODE_DISABLED;
                    this.ch2_aesRx.ChannelNum = outPhyCfg.aes_RX.channel;
                    this.ch2_aesRx.StreamId = outPhyCfg.aes_RX.streamId;
                    this.ch2_aesRx.IPAddress = outPhyCfg.aes_RX.customIp;
                    this.ch2_aesRx.Port = outPhyCfg.aes_RX.customPort;

                    updatePending = false;  
                }
            }

            if (updateVumeters && !meldarelEditBar1.EditModeActive)
            {
                ch1_vum.Text = callavia.Runtime.audioVumeters.input.Line.ToString() + " dB";
                ch2_vum.Text = callavia.Runtime.audioVumeters.input.Acsi.ToString() + " dB";

                ch1_output_vum.Text = callavia.Runtime.audioVumeters.output.Line.ToString() + " dB";
                ch2_output_vum.Text = callavia.Runtime.audioVumeters.output.Acsi.ToString() + " dB";

                ch1_aesRx_vum.Text = callavia.Runtime.audioVumeters.input.Aes67_1.ToString() + " dB";
                ch2_aesRx_vum.Text = callavia.Runtime.audioVumeters.input.Aes67_2.ToString() + " dB";
                ch1_aesRx_output_vum.Text = callavia.Runtime.audioVumeters.output.Aes67_1.ToString() + " dB";
                ch2_aesRx_output_vum.Text = callavia.Runtime.audioVumeters.output.Aes67_2.ToString() + " dB";
                
                if(callavia.Runtime.audioVumeters.aes67SlotsStatus.rxSlotLink[0] == true)
                {
                    labelLinkedRx1.ForeColor = Color.Green;
                    labelLinkedRx1.Text = "(Linked)";
                }
                else
                {
                    labelLinkedRx1.ForeColor = Color.Gray;
                    labelLinkedRx1.Text = "(No Link)";
                }

                if (callavia.Runtime.audioVumeters.aes67SlotsStatus.rxSlotLink[1] == true)
                {
                    labelLinkedRx2.ForeColor = Color.Green;
                    labelLinkedRx2.Text = "(Linked)";
                }
                else
                {
                    labelLinkedRx2.ForeColor = Color.Gray;
                    labelLinkedRx2.Text = "(No Link)";
                }


                updateVumeters = false;
            }

            if (NexoAcsinetModeHelper.NexoUsesAcsiPort2AsAudioInput(callavia))
            {
                labelAcsiInput.Text = "(Port ACSI 2)";
                labelAcsiOutput.Text = "(Port ACSI 1)";
            }
            else
            {
                labelAcsiInput.Text = "(Port ACSI 1)";
                labelAcsiOutput.Text = "(Port ACSI 2)";
            }
        }

        /// <summary>
        /// Tratamiento del cmabio de modo de operación
        /// </summary>
        /// <param name="advancedMode"></param>
        private void rbNormalMode_CheckedChanged(bool advancedMode)
        {
            ch1_AesTx.AdvancedMode = advancedMode;
            ch2_AesTx.AdvancedMode = advancedMode;
            
            ch1_aesRx.AdvancedMode = advancedMode;
            ch2_aesRx.AdvancedMode = advancedMode;
        }

        private void btnDiscard_Click(object sender, EventArgs e)
        {
            callavia?.ClearRuntimeAudioConfig();
            btnDiscard.Visible = false;
            btnDiscard.Enabled = false;
            btnSaveConfig.Visible = false;
            btnSaveConfig.Enabled = false;
            meldarelEditBar1.Enabled = true;
            updatePending = true;
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            btnDiscard.Visible = false;
            btnDiscard.Enabled = false;
            btnSaveConfig.Visible = false;
            btnSaveConfig.Enabled = false;
            meldarelEditBar1.Enabled = true;
            callavia?.SetAudioConfig(callavia.Runtime.audioRuntime, callavia.Runtime.eqRuntime, callavia.Runtime.dspAdvRuntime);
        }
        
        private void UpdateTextColor()
        {
            if (this.meldarelEditBar1.Enabled)
            {
                ch1_vol.LabelValueColor = SystemColors.WindowText;
                ch2_vol.LabelValueColor = SystemColors.WindowText;
                ch1_aesRx.RxColor = SystemColors.WindowText;
                ch2_aesRx.RxColor = SystemColors.WindowText;
                ch1_vol_output.LabelValueColor = SystemColors.WindowText;
                ch2_vol_output.LabelValueColor = SystemColors.WindowText;
                ch1_AesTx.TxColor = SystemColors.WindowText;
                ch2_AesTx.TxColor = SystemColors.WindowText;
            }
            else
            {
                ch1_vol.LabelValueColor = Color.Navy;
                ch2_vol.LabelValueColor = Color.Navy;
                ch1_aesRx.RxColor = Color.Navy;
                ch2_aesRx.RxColor = Color.Navy;
                ch1_vol_output.LabelValueColor = Color.Navy;
                ch2_vol_output.LabelValueColor = Color.Navy;
                ch1_AesTx.TxColor = Color.Navy;
                ch2_AesTx.TxColor = Color.Navy;
            }
        }

        private void PilotTone_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (callavia.ConnectionOpen == false) return;
            if (callavia.OnDate == false) return;

            byte toneMask = 0;
            if (ch1_PilotTone_output.Checked) toneMask |= (byte)0x01;
            if (ch2_PilotTone_output.Checked) toneMask |= (byte)0x02;
            if (ch3_PilotTone_output.Checked) toneMask |= (byte)0x04;
            if (ch4_PilotTone_output.Checked) toneMask |= (byte)0x08;
            
            callavia.SetRuntimePilotTones(toneMask);

            ch1_PilotTone_output.Enabled = false;
            ch2_PilotTone_output.Enabled = false;
            ch3_PilotTone_output.Enabled = false;
            ch4_PilotTone_output.Enabled = false;

            if (callavia.Config.device.fwVersionNumeric > fwVersionEq)
            {
                this.enablePilotTones = true;
                lastSetCommand = DateTime.Now;
            }
        }
        private void ch1_PilotTone_output_Load(object sender, EventArgs e)
        {
            var cb1 = ch1_PilotTone_output;
            var cb2 = ch2_PilotTone_output;
            var cb3 = ch3_PilotTone_output;
            var cb4 = ch4_PilotTone_output;

            if (cb1 != null) cb1.CheckedChanged += PilotTone_Click;
            if (cb2 != null) cb2.CheckedChanged += PilotTone_Click;
            if (cb3 != null) cb3.CheckedChanged += PilotTone_Click;
            if (cb4 != null) cb4.CheckedChanged += PilotTone_Click;
        }

        private void comboBoxSourceOutput3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditModeActive)
            {
                ch1_AesTx.ForceTxEnabledValue(comboBoxSourceOutput3.SelectedIndex > 0);
            }
        }

        private void comboBoxSourceOutput4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EditModeActive)
            {
                ch2_AesTx.ForceTxEnabledValue(comboBoxSourceOutput4.SelectedIndex > 0);
            }
        }

        #region Device to form logic handlers

        /// <summary>
        /// Refreshes ACSINet and PrioNet restrictions for audio channel controls
        /// </summary>
        private void RefreshChannelLocks()
        {
            if (callavia == null)
            {
                _acsinetLocks = default;
                _prioNetLocks = default;
                return;
            }

            _acsinetLocks = NexoAcsinetModeHelper.GetAudioChannelLocks(callavia);
            if (callavia.Config.device.fwVersionNumeric >= 1040100)
            {
                BelraRo.callavia_device.CallaviaConfig_t prionetConfig = callavia.Config;
                BelraRo.callavia_device.CallaviaConfig_t virtualMicConfig = callavia.Config;
                _prioNetLocks = BelraRo.PrioNetConfig.GetAudioChannelLocks(ref prionetConfig.prionet, ref virtualMicConfig.virtualMic);
            }
            else
            {
                _prioNetLocks = default;
            }
        }

        private void SetControlLabel(Label label, GroupBox group, bool acsinet, bool prionet)
        {
            if (acsinet == false && prionet == false)
            {
                label.Visible = false;
                return;
            }

            label.Visible = true;
            label.Font = ChannelControlLabelFont;

            bool both = acsinet && prionet;
            label.Text = both ? LabelControlledByAcsinetAndPrioNet : (acsinet ? LabelControlledByAcsinet : LabelControlledByPrioNet);

            int x = ChannelControlLabelDefaultX;
            if (both)
            {
                int textWidth = TextRenderer.MeasureText(label.Text, label.Font).Width;
                x = group.Width - ChannelControlLabelRightPad - textWidth;
                x = Math.Min(x, ChannelControlLabelMaxX);
            }

            label.Location = new Point(Math.Max(4, x), 0);
        }

        /// <summary>
        /// Shows controller labels based on runtime ACSINet and PrioNet flags
        /// </summary>
        private void ApplyChannelControlLabels()
        {
            RefreshChannelLocks();

            SetControlLabel(labelACSINetInput1, groupInput1, _acsinetLocks.BlockInput1Ch1, _prioNetLocks.BlockInput1Ch1);
            SetControlLabel(labelACSINetInput2, groupInput2, _acsinetLocks.BlockInput2Acsi, _prioNetLocks.BlockInput2Acsi);
            SetControlLabel(labelACSINetInput3, groupInput3, _acsinetLocks.BlockInput3AesRx1, _prioNetLocks.BlockInput3AesRx1);

            SetControlLabel(labelACSINetOutput1, groupOutput1, _acsinetLocks.BlockOutput1Ch1, _prioNetLocks.BlockOutput1Ch1);
            SetControlLabel(labelACSINetOutput2, groupOutput2, _acsinetLocks.BlockOutput2Acsi, _prioNetLocks.BlockOutput2Acsi);
            SetControlLabel(labelACSINetOutput4, groupOutput4, _acsinetLocks.BlockOutput4AesTx2, _prioNetLocks.BlockOutput4AesTx2);
        }

        /// <summary>
        /// Applies ACSINet and PrioNet restrictions on channel controls
        /// </summary>
        /// <param name="editModeActive">Edit mode from meldarelEditBar1</param>
        private void ApplyChannelLocks(bool editModeActive)
        {
            if (callavia == null) return;

            ApplyChannelControlLabels();

            bool customSourceProfile = sourceVersion;

            // ---------- Group 1 ----------
            bool blockG1 = _acsinetLocks.BlockInput1Ch1 || _prioNetLocks.BlockInput1Ch1;

            SetMeldarelCheckInteraction(ch1_mute, editModeActive, blockG1);
            SetMeldarelNumEdit(ch1_vol, editModeActive, blockG1);
            SetMeldarelCheckInteraction(ch1_phantom, editModeActive, blockG1);
            if (ch1_EQ.Enabled)
                SetMeldarelCheckInteraction(ch1_EQ, editModeActive, blockG1);

            // ---------- Group 2 ----------
            bool blockG2 = _acsinetLocks.BlockInput2Acsi || _prioNetLocks.BlockInput2Acsi;

            SetMeldarelCheckInteraction(ch2_mute, editModeActive, blockG2);
            SetMeldarelNumEdit(ch2_vol, editModeActive, blockG2);
            if (ch2_EQ.Enabled)
                SetMeldarelCheckInteraction(ch2_EQ, editModeActive, blockG2);

            // ---------- Group 3 ----------
            bool blockG3 = _acsinetLocks.BlockInput3AesRx1 || _prioNetLocks.BlockInput3AesRx1;

            SetStreamEdit(ch1_aesRx, editModeActive, blockG3);

            // ---------- Output Group 1 ----------
            bool blockOut1 = _acsinetLocks.BlockOutput1Ch1 || _prioNetLocks.BlockOutput1Ch1;

            SetMeldarelCheckInteraction(ch1_mute_output, editModeActive, blockOut1);
            SetMeldarelNumEdit(ch1_vol_output, editModeActive, blockOut1);
            if (ch1_EQ_output.Enabled)
                SetMeldarelCheckInteraction(ch1_EQ_output, editModeActive, blockOut1);
            if (customSourceProfile)
                comboBoxSourceOutput1.Enabled = editModeActive && !blockOut1;

            if (callavia.Config.device.fwVersionNumeric > fwVersionEq)
                SetPilotToneInteraction(ch1_PilotTone_output, blockOut1);

            // ---------- Output Group 2 ----------
            bool blockOut2 = _acsinetLocks.BlockOutput2Acsi || _prioNetLocks.BlockOutput2Acsi;

            SetMeldarelCheckInteraction(ch2_mute_output, editModeActive, blockOut2);
            SetMeldarelNumEdit(ch2_vol_output, editModeActive, blockOut2);
            if (ch2_EQ_output.Enabled)
                SetMeldarelCheckInteraction(ch2_EQ_output, editModeActive, blockOut2);
            if (customSourceProfile)
                comboBoxSourceOutput2.Enabled = editModeActive && !blockOut2;

            if (callavia.Config.device.fwVersionNumeric > fwVersionEq)
                SetPilotToneInteraction(ch2_PilotTone_output, blockOut2);

            // ---------- Output Group 4 ----------
            bool blockAesTx2 =
                _acsinetLocks.BlockInput2Acsi
                || _acsinetLocks.BlockOutput4AesTx2
                || _prioNetLocks.BlockOutput4AesTx2;

            SetStreamEdit(ch2_AesTx, editModeActive, blockAesTx2);

            bool blockOut4 =
                _acsinetLocks.BlockOutput4AesTx2 || _prioNetLocks.BlockOutput4AesTx2;

            if (customSourceProfile)
                comboBoxSourceOutput4.Enabled = editModeActive && !blockOut4;

            if (callavia.Config.device.fwVersionNumeric > fwVersionEq)
                SetPilotToneInteraction(ch4_PilotTone_output, blockOut4);

            // ---------- Output Group 3 (AES67 Tx — unrestricted by ACSINet/PrioNet) ----------
            SetStreamEdit(ch1_AesTx, editModeActive, false);
            if (customSourceProfile)
                comboBoxSourceOutput3.Enabled = editModeActive;
            if (callavia.Config.device.fwVersionNumeric > fwVersionEq)
                SetPilotToneInteraction(ch3_PilotTone_output, false);

            // ---------- Input Group 4 ----------
            SetStreamEdit(ch2_aesRx, editModeActive, false);
        }

        /// <summary>
        /// Applies meldarelCheckControl interaction rules
        /// </summary>
        /// <param name="control">Checkbox control</param>
        /// <param name="editModeActive">Edit mode from meldarelEditBar1</param>
        /// <param name="blocked">ACSINet blocked control</param>
        private static void SetMeldarelCheckInteraction(
            meldarelCheckControl control,
            bool editModeActive,
            bool blocked)
        {
            control.EditModeActive = editModeActive;
            control.InteractionEnabled = editModeActive && !blocked;
        }

        /// <summary>
        /// Applies pilot tone interaction rules independent of edit mode
        /// </summary>
        /// <param name="control">Pilot tone checkbox</param>
        /// <param name="blocked">ACSINet blocked control</param>
        private static void SetPilotToneInteraction(
            meldarelCheckControl control,
            bool blocked)
        {
            control.EditModeActive = true;
            control.InteractionEnabled = !blocked;
        }

        /// <summary>
        /// Applies meldarelNumControl interaction rules
        /// </summary>
        /// <param name="control">Numeric control</param>
        /// <param name="editModeActive">Edit mode from meldarelEditBar1</param>
        /// <param name="blocked">ACSINet blocked control</param>
        private static void SetMeldarelNumEdit(
            meldarelNumControl control,
            bool editModeActive,
            bool blocked)
        {
            control.EditModeActive = editModeActive && !blocked;
        }

        /// <summary>
        /// Al editar, el estado de Rx respeta el restriction flag
        /// </summary>
        /// <param name="control">Rx stream control</param>
        /// <param name="editModeActive">Edit mode from meldarelEditBar1</param>
        /// <param name="blocked">ACSINet blocked control</param>
        private static void SetStreamEdit(
            CustomControls.meldarelRxStreamControl control,
            bool editModeActive,
            bool blocked)
        {
            control.EditModeActive = editModeActive && !blocked;
        }

        /// <summary>
        /// Applies the same interaction rules on Tx components as Rx
        /// </summary>
        /// <param name="control">Tx stream control</param>
        /// <param name="editModeActive">Edit mode from meldarelEditBar1</param>
        /// <param name="blocked">ACSINet blocked control</param>
        private static void SetStreamEdit(
            CustomControls.meldarelTxStreamControl control,
            bool editModeActive,
            bool blocked)
        {
            control.EditModeActive = editModeActive && !blocked;
        }

        #endregion
    }




}
