namespace TellaLia.SubForms
{
    partial class formVirtualMic : BaseForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            meldarelEditBar1 = new meldarelEditBar();
            timerRefresco = new System.Windows.Forms.Timer(components);
            AcsiDisabledLabel = new System.Windows.Forms.Label();
            groupBoxA1MicBus = new System.Windows.Forms.GroupBox();
            ledVirtualMic14 = new System.Windows.Forms.Panel();
            ledVirtualMic13 = new System.Windows.Forms.Panel();
            ledVirtualMic12 = new System.Windows.Forms.Panel();
            ledVirtualMic11 = new System.Windows.Forms.Panel();
            panel13 = new System.Windows.Forms.Panel();
            panel14 = new System.Windows.Forms.Panel();
            panel15 = new System.Windows.Forms.Panel();
            panel16 = new System.Windows.Forms.Panel();
            labelButtonIdA1Bus4 = new System.Windows.Forms.Label();
            panel9 = new System.Windows.Forms.Panel();
            panel10 = new System.Windows.Forms.Panel();
            panel11 = new System.Windows.Forms.Panel();
            panel12 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel6 = new System.Windows.Forms.Panel();
            panel7 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            labelTimeout0A1Bus = new System.Windows.Forms.Label();
            meldarelCheckControlTimeoutA1Bus = new meldarelCheckControl();
            label18 = new System.Windows.Forms.Label();
            meldarelNumControlACSIAddrA1Bus = new meldarelNumControl();
            meldarelNumControlButtonIdA1Bus4 = new meldarelNumControl();
            meldarelCheckA1Bus4 = new meldarelCheckControl();
            labelButtonIdA1Bus3 = new System.Windows.Forms.Label();
            meldarelNumControlButtonIdA1Bus3 = new meldarelNumControl();
            meldarelCheckA1Bus3 = new meldarelCheckControl();
            panel4 = new System.Windows.Forms.Panel();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            labelButtonIdA1Bus2 = new System.Windows.Forms.Label();
            meldarelNumControlButtonIdA1Bus2 = new meldarelNumControl();
            meldarelCheckA1Bus2 = new meldarelCheckControl();
            labelButtonIdA1Bus1 = new System.Windows.Forms.Label();
            meldarelNumControlButtonIdA1Bus1 = new meldarelNumControl();
            labelTalkA1 = new System.Windows.Forms.Label();
            meldarelCheckA1Bus1 = new meldarelCheckControl();
            meldarelNumControlTimeoutA1Bus = new meldarelNumControl();
            groupBoxCH2 = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            labelLvl2 = new System.Windows.Forms.Label();
            ledVirtualMic2 = new System.Windows.Forms.Panel();
            labelVumValue2 = new System.Windows.Forms.Label();
            labelTimeout02 = new System.Windows.Forms.Label();
            meldarelCheckControlTimeout2 = new meldarelCheckControl();
            labelActivationLvl2 = new System.Windows.Forms.Label();
            cBActivationLvlBusy2 = new System.Windows.Forms.ComboBox();
            cBActivationLvlTalk2 = new System.Windows.Forms.ComboBox();
            labelActivationBusy2 = new System.Windows.Forms.Label();
            labelActivationTalk2 = new System.Windows.Forms.Label();
            labelACSIAddr2 = new System.Windows.Forms.Label();
            meldarelNumControlACSIAddr2 = new meldarelNumControl();
            meldarelCheckBusy2 = new meldarelCheckControl();
            rbGPIO2 = new System.Windows.Forms.RadioButton();
            rbAudioLvl2 = new System.Windows.Forms.RadioButton();
            labelGPIOIdBusy2 = new System.Windows.Forms.Label();
            meldarelNCGPIOIdBusy2 = new meldarelNumControl();
            labelButtonId2 = new System.Windows.Forms.Label();
            meldarelNumControlButtonId2 = new meldarelNumControl();
            labelGPIOIdTalk2 = new System.Windows.Forms.Label();
            meldarelNCGPIOIdTalk2 = new meldarelNumControl();
            labelTalk2 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            meldarelCheck2 = new meldarelCheckControl();
            meldarelNumControlTimeout2 = new meldarelNumControl();
            groupBoxTrigger = new System.Windows.Forms.GroupBox();
            labelACSIAddr3 = new System.Windows.Forms.Label();
            meldarelNumControlACSIAddr3 = new meldarelNumControl();
            labelGPIOTrigger = new System.Windows.Forms.Label();
            cBActivationLvl8Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl7Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl6Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl5Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl4Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl3Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl2Trigger = new System.Windows.Forms.ComboBox();
            cBActivationLvl1Trigger = new System.Windows.Forms.ComboBox();
            meldarelCheckControlGPIO8Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO7Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO6Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO5Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO4Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO3Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO2Trigger = new meldarelCheckControl();
            meldarelCheckControlGPIO1Trigger = new meldarelCheckControl();
            meldarelNumButtonID7Trigger = new meldarelNumControl();
            meldarelNumButtonID6Trigger = new meldarelNumControl();
            meldarelNumButtonID5Trigger = new meldarelNumControl();
            meldarelNumButtonID4Trigger = new meldarelNumControl();
            meldarelNumButtonID3Trigger = new meldarelNumControl();
            meldarelNumButtonID2Trigger = new meldarelNumControl();
            meldarelNumButtonID1Trigger = new meldarelNumControl();
            meldarelNumButtonID8Trigger = new meldarelNumControl();
            labelButtonID = new System.Windows.Forms.Label();
            labelActivationLvlTrigger = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            labelLvl1 = new System.Windows.Forms.Label();
            ledVirtualMic1 = new System.Windows.Forms.Panel();
            labelVumValue1 = new System.Windows.Forms.Label();
            labelTimeout01 = new System.Windows.Forms.Label();
            meldarelCheckControlTimeout1 = new meldarelCheckControl();
            labelActivationLvl1 = new System.Windows.Forms.Label();
            cBActivationLvlBusy1 = new System.Windows.Forms.ComboBox();
            cBActivationLvlTalk1 = new System.Windows.Forms.ComboBox();
            labelActivationBusy1 = new System.Windows.Forms.Label();
            labelActivationTalk1 = new System.Windows.Forms.Label();
            labelACSIAddr1 = new System.Windows.Forms.Label();
            meldarelNumControlACSIAddr1 = new meldarelNumControl();
            meldarelCheckBusy1 = new meldarelCheckControl();
            rbGPIO1 = new System.Windows.Forms.RadioButton();
            rbAudioLvl1 = new System.Windows.Forms.RadioButton();
            labelGPIOIdBusy1 = new System.Windows.Forms.Label();
            meldarelNCGPIOIdBusy1 = new meldarelNumControl();
            labelButtonId1 = new System.Windows.Forms.Label();
            meldarelNumControlButtonId1 = new meldarelNumControl();
            labelGPIOIdTalk1 = new System.Windows.Forms.Label();
            meldarelNCGPIOIdTalk1 = new meldarelNumControl();
            labelTalk1 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            meldarelCheck1 = new meldarelCheckControl();
            meldarelNumControlTimeout1 = new meldarelNumControl();
            panel17 = new System.Windows.Forms.Panel();
            rBGenericMic = new System.Windows.Forms.RadioButton();
            rbA1MicBus = new System.Windows.Forms.RadioButton();
            groupBoxA1MicBus.SuspendLayout();
            panel13.SuspendLayout();
            panel14.SuspendLayout();
            panel9.SuspendLayout();
            panel10.SuspendLayout();
            panel3.SuspendLayout();
            panel6.SuspendLayout();
            panel4.SuspendLayout();
            panel1.SuspendLayout();
            groupBoxCH2.SuspendLayout();
            groupBoxTrigger.SuspendLayout();
            groupBox1.SuspendLayout();
            panel17.SuspendLayout();
            SuspendLayout();
            // 
            // meldarelEditBar1
            // 
            meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBar1.Dock = System.Windows.Forms.DockStyle.Top;
            meldarelEditBar1.EditModeActive = false;
            meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
            meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBar1.MaximumSize = new System.Drawing.Size(5000, 29);
            meldarelEditBar1.MinimumSize = new System.Drawing.Size(50, 29);
            meldarelEditBar1.Name = "meldarelEditBar1";
            meldarelEditBar1.Size = new System.Drawing.Size(1216, 29);
            meldarelEditBar1.TabIndex = 0;
            meldarelEditBar1.EditModeChanged += meldarelEditBar1_EditModeChanged;
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // AcsiDisabledLabel
            // 
            AcsiDisabledLabel.AutoSize = true;
            AcsiDisabledLabel.Font = new System.Drawing.Font("Arial", 8F);
            AcsiDisabledLabel.ForeColor = TelteTor.UiColors.WarningText;
            AcsiDisabledLabel.Location = new System.Drawing.Point(161, 10);
            AcsiDisabledLabel.Name = "AcsiDisabledLabel";
            AcsiDisabledLabel.Size = new System.Drawing.Size(407, 14);
            AcsiDisabledLabel.TabIndex = 51;
            AcsiDisabledLabel.Text = ToolConfig.GetBrandedText("Virtual Mic disabled due to CALLAVIA-HUB configured as ACSINet Cluster Receiver");
            AcsiDisabledLabel.Visible = false;
            // 
            // groupBoxA1MicBus
            // 
            groupBoxA1MicBus.Controls.Add(ledVirtualMic14);
            groupBoxA1MicBus.Controls.Add(ledVirtualMic13);
            groupBoxA1MicBus.Controls.Add(ledVirtualMic12);
            groupBoxA1MicBus.Controls.Add(ledVirtualMic11);
            groupBoxA1MicBus.Controls.Add(panel13);
            groupBoxA1MicBus.Controls.Add(labelButtonIdA1Bus4);
            groupBoxA1MicBus.Controls.Add(panel9);
            groupBoxA1MicBus.Controls.Add(panel3);
            groupBoxA1MicBus.Controls.Add(label10);
            groupBoxA1MicBus.Controls.Add(label9);
            groupBoxA1MicBus.Controls.Add(label8);
            groupBoxA1MicBus.Controls.Add(label6);
            groupBoxA1MicBus.Controls.Add(label4);
            groupBoxA1MicBus.Controls.Add(label2);
            groupBoxA1MicBus.Controls.Add(label1);
            groupBoxA1MicBus.Controls.Add(labelTimeout0A1Bus);
            groupBoxA1MicBus.Controls.Add(meldarelCheckControlTimeoutA1Bus);
            groupBoxA1MicBus.Controls.Add(label18);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlACSIAddrA1Bus);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlButtonIdA1Bus4);
            groupBoxA1MicBus.Controls.Add(meldarelCheckA1Bus4);
            groupBoxA1MicBus.Controls.Add(labelButtonIdA1Bus3);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlButtonIdA1Bus3);
            groupBoxA1MicBus.Controls.Add(meldarelCheckA1Bus3);
            groupBoxA1MicBus.Controls.Add(panel4);
            groupBoxA1MicBus.Controls.Add(labelButtonIdA1Bus2);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlButtonIdA1Bus2);
            groupBoxA1MicBus.Controls.Add(meldarelCheckA1Bus2);
            groupBoxA1MicBus.Controls.Add(labelButtonIdA1Bus1);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlButtonIdA1Bus1);
            groupBoxA1MicBus.Controls.Add(labelTalkA1);
            groupBoxA1MicBus.Controls.Add(meldarelCheckA1Bus1);
            groupBoxA1MicBus.Controls.Add(meldarelNumControlTimeoutA1Bus);
            groupBoxA1MicBus.Location = new System.Drawing.Point(13, 48);
            groupBoxA1MicBus.Name = "groupBoxA1MicBus";
            groupBoxA1MicBus.Size = new System.Drawing.Size(465, 260);
            groupBoxA1MicBus.TabIndex = 1;
            groupBoxA1MicBus.TabStop = false;
            groupBoxA1MicBus.Text = "ACSINet Virtual Mic 1 (A1 Bus) (Source: CH1)";
            // 
            // ledVirtualMic14
            // 
            ledVirtualMic14.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic14.Location = new System.Drawing.Point(6, 210);
            ledVirtualMic14.Name = "ledVirtualMic14";
            ledVirtualMic14.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic14.TabIndex = 147;
            // 
            // ledVirtualMic13
            // 
            ledVirtualMic13.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic13.Location = new System.Drawing.Point(5, 159);
            ledVirtualMic13.Name = "ledVirtualMic13";
            ledVirtualMic13.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic13.TabIndex = 146;
            // 
            // ledVirtualMic12
            // 
            ledVirtualMic12.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic12.Location = new System.Drawing.Point(6, 109);
            ledVirtualMic12.Name = "ledVirtualMic12";
            ledVirtualMic12.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic12.TabIndex = 145;
            // 
            // ledVirtualMic11
            // 
            ledVirtualMic11.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic11.Location = new System.Drawing.Point(6, 60);
            ledVirtualMic11.Name = "ledVirtualMic11";
            ledVirtualMic11.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic11.TabIndex = 144;
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.Color.Gainsboro;
            panel13.Controls.Add(panel14);
            panel13.Controls.Add(panel16);
            panel13.Location = new System.Drawing.Point(-3, 50);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(470, 1);
            panel13.TabIndex = 142;
            // 
            // panel14
            // 
            panel14.BackColor = System.Drawing.Color.Gainsboro;
            panel14.Controls.Add(panel15);
            panel14.Location = new System.Drawing.Point(0, 58);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(470, 1);
            panel14.TabIndex = 83;
            // 
            // panel15
            // 
            panel15.BackColor = System.Drawing.Color.Gainsboro;
            panel15.Location = new System.Drawing.Point(0, 65);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(746, 1);
            panel15.TabIndex = 72;
            // 
            // panel16
            // 
            panel16.BackColor = System.Drawing.Color.Gainsboro;
            panel16.Location = new System.Drawing.Point(0, 65);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(746, 1);
            panel16.TabIndex = 72;
            // 
            // labelButtonIdA1Bus4
            // 
            labelButtonIdA1Bus4.AutoSize = true;
            labelButtonIdA1Bus4.Location = new System.Drawing.Point(15, 229);
            labelButtonIdA1Bus4.Name = "labelButtonIdA1Bus4";
            labelButtonIdA1Bus4.Size = new System.Drawing.Size(52, 14);
            labelButtonIdA1Bus4.TabIndex = 141;
            labelButtonIdA1Bus4.Text = "Button Id:";
            // 
            // panel9
            // 
            panel9.BackColor = System.Drawing.Color.Gainsboro;
            panel9.Controls.Add(panel10);
            panel9.Controls.Add(panel12);
            panel9.Location = new System.Drawing.Point(0, 200);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(470, 1);
            panel9.TabIndex = 140;
            // 
            // panel10
            // 
            panel10.BackColor = System.Drawing.Color.Gainsboro;
            panel10.Controls.Add(panel11);
            panel10.Location = new System.Drawing.Point(0, 58);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(470, 1);
            panel10.TabIndex = 83;
            // 
            // panel11
            // 
            panel11.BackColor = System.Drawing.Color.Gainsboro;
            panel11.Location = new System.Drawing.Point(0, 65);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(746, 1);
            panel11.TabIndex = 72;
            // 
            // panel12
            // 
            panel12.BackColor = System.Drawing.Color.Gainsboro;
            panel12.Location = new System.Drawing.Point(0, 65);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(746, 1);
            panel12.TabIndex = 72;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Gainsboro;
            panel3.Controls.Add(panel6);
            panel3.Controls.Add(panel8);
            panel3.Location = new System.Drawing.Point(0, 150);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(470, 1);
            panel3.TabIndex = 139;
            // 
            // panel6
            // 
            panel6.BackColor = System.Drawing.Color.Gainsboro;
            panel6.Controls.Add(panel7);
            panel6.Location = new System.Drawing.Point(0, 58);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(470, 1);
            panel6.TabIndex = 83;
            // 
            // panel7
            // 
            panel7.BackColor = System.Drawing.Color.Gainsboro;
            panel7.Location = new System.Drawing.Point(0, 65);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(746, 1);
            panel7.TabIndex = 72;
            // 
            // panel8
            // 
            panel8.BackColor = System.Drawing.Color.Gainsboro;
            panel8.Location = new System.Drawing.Point(0, 65);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(746, 1);
            panel8.TabIndex = 72;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(126, 229);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(317, 14);
            label10.TabIndex = 138;
            label10.Text = "BUSY GPIO             GPIO Id:8              Activation Value: LOW(0V)";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(128, 209);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(314, 14);
            label9.TabIndex = 137;
            label9.Text = "TALK GPIO             GPIO Id:7              Activation Value: LOW(0V)";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(126, 177);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(317, 14);
            label8.TabIndex = 136;
            label8.Text = "BUSY GPIO             GPIO Id:6              Activation Value: LOW(0V)";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(128, 157);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(314, 14);
            label6.TabIndex = 135;
            label6.Text = "TALK GPIO             GPIO Id:5              Activation Value: LOW(0V)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(126, 127);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(317, 14);
            label4.TabIndex = 134;
            label4.Text = "BUSY GPIO             GPIO Id:4              Activation Value: LOW(0V)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(128, 107);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(314, 14);
            label2.TabIndex = 133;
            label2.Text = "TALK GPIO             GPIO Id:3              Activation Value: LOW(0V)";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(125, 78);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(317, 14);
            label1.TabIndex = 131;
            label1.Text = "BUSY GPIO             GPIO Id:2              Activation Value: LOW(0V)";
            // 
            // labelTimeout0A1Bus
            // 
            labelTimeout0A1Bus.AutoSize = true;
            labelTimeout0A1Bus.Font = new System.Drawing.Font("Arial", 10F);
            labelTimeout0A1Bus.Location = new System.Drawing.Point(329, 22);
            labelTimeout0A1Bus.Name = "labelTimeout0A1Bus";
            labelTimeout0A1Bus.Size = new System.Drawing.Size(28, 16);
            labelTimeout0A1Bus.TabIndex = 130;
            labelTimeout0A1Bus.Text = "-    ";
            // 
            // meldarelCheckControlTimeoutA1Bus
            // 
            meldarelCheckControlTimeoutA1Bus.Checked = false;
            meldarelCheckControlTimeoutA1Bus.EditModeActive = false;
            meldarelCheckControlTimeoutA1Bus.Location = new System.Drawing.Point(222, 20);
            meldarelCheckControlTimeoutA1Bus.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlTimeoutA1Bus.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckControlTimeoutA1Bus.Name = "meldarelCheckControlTimeoutA1Bus";
            meldarelCheckControlTimeoutA1Bus.ReadOnly = false;
            meldarelCheckControlTimeoutA1Bus.Size = new System.Drawing.Size(111, 21);
            meldarelCheckControlTimeoutA1Bus.TabIndex = 1;
            meldarelCheckControlTimeoutA1Bus.TitleText = "Talk Timeout (s):";
            meldarelCheckControlTimeoutA1Bus.TitleWidth = 90;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(72, 24);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(60, 14);
            label18.TabIndex = 127;
            label18.Text = "ACSI Addr:";
            // 
            // meldarelNumControlACSIAddrA1Bus
            // 
            meldarelNumControlACSIAddrA1Bus.EditModeActive = false;
            meldarelNumControlACSIAddrA1Bus.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddrA1Bus.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddrA1Bus.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddrA1Bus.Location = new System.Drawing.Point(78, 20);
            meldarelNumControlACSIAddrA1Bus.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlACSIAddrA1Bus.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddrA1Bus.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddrA1Bus.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlACSIAddrA1Bus.Name = "meldarelNumControlACSIAddrA1Bus";
            meldarelNumControlACSIAddrA1Bus.ReadOnly = false;
            meldarelNumControlACSIAddrA1Bus.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlACSIAddrA1Bus.TabIndex = 0;
            meldarelNumControlACSIAddrA1Bus.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlACSIAddrA1Bus.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddrA1Bus.TitleText = "";
            meldarelNumControlACSIAddrA1Bus.TitleWidth = 57;
            meldarelNumControlACSIAddrA1Bus.Value = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddrA1Bus.ValueChanged += meldarelCheckVirtualMic_Changed;
            // 
            // meldarelNumControlButtonIdA1Bus4
            // 
            meldarelNumControlButtonIdA1Bus4.EditModeActive = false;
            meldarelNumControlButtonIdA1Bus4.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus4.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus4.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus4.Location = new System.Drawing.Point(11, 225);
            meldarelNumControlButtonIdA1Bus4.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonIdA1Bus4.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus4.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus4.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonIdA1Bus4.Name = "meldarelNumControlButtonIdA1Bus4";
            meldarelNumControlButtonIdA1Bus4.ReadOnly = false;
            meldarelNumControlButtonIdA1Bus4.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonIdA1Bus4.TabIndex = 10;
            meldarelNumControlButtonIdA1Bus4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonIdA1Bus4.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus4.TitleText = "";
            meldarelNumControlButtonIdA1Bus4.TitleWidth = 57;
            meldarelNumControlButtonIdA1Bus4.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // meldarelCheckA1Bus4
            // 
            meldarelCheckA1Bus4.Checked = false;
            meldarelCheckA1Bus4.EditModeActive = false;
            meldarelCheckA1Bus4.Location = new System.Drawing.Point(15, 204);
            meldarelCheckA1Bus4.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckA1Bus4.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckA1Bus4.Name = "meldarelCheckA1Bus4";
            meldarelCheckA1Bus4.ReadOnly = false;
            meldarelCheckA1Bus4.Size = new System.Drawing.Size(100, 21);
            meldarelCheckA1Bus4.TabIndex = 9;
            meldarelCheckA1Bus4.TitleText = "Enable Mic 4:";
            meldarelCheckA1Bus4.TitleWidth = 70;
            // 
            // labelButtonIdA1Bus3
            // 
            labelButtonIdA1Bus3.AutoSize = true;
            labelButtonIdA1Bus3.Location = new System.Drawing.Point(15, 177);
            labelButtonIdA1Bus3.Name = "labelButtonIdA1Bus3";
            labelButtonIdA1Bus3.Size = new System.Drawing.Size(52, 14);
            labelButtonIdA1Bus3.TabIndex = 85;
            labelButtonIdA1Bus3.Text = "Button Id:";
            // 
            // meldarelNumControlButtonIdA1Bus3
            // 
            meldarelNumControlButtonIdA1Bus3.EditModeActive = false;
            meldarelNumControlButtonIdA1Bus3.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus3.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus3.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus3.Location = new System.Drawing.Point(11, 172);
            meldarelNumControlButtonIdA1Bus3.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonIdA1Bus3.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus3.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonIdA1Bus3.Name = "meldarelNumControlButtonIdA1Bus3";
            meldarelNumControlButtonIdA1Bus3.ReadOnly = false;
            meldarelNumControlButtonIdA1Bus3.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonIdA1Bus3.TabIndex = 8;
            meldarelNumControlButtonIdA1Bus3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonIdA1Bus3.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus3.TitleText = "";
            meldarelNumControlButtonIdA1Bus3.TitleWidth = 57;
            meldarelNumControlButtonIdA1Bus3.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // meldarelCheckA1Bus3
            // 
            meldarelCheckA1Bus3.Checked = false;
            meldarelCheckA1Bus3.EditModeActive = false;
            meldarelCheckA1Bus3.Location = new System.Drawing.Point(15, 153);
            meldarelCheckA1Bus3.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckA1Bus3.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckA1Bus3.Name = "meldarelCheckA1Bus3";
            meldarelCheckA1Bus3.ReadOnly = false;
            meldarelCheckA1Bus3.Size = new System.Drawing.Size(100, 21);
            meldarelCheckA1Bus3.TabIndex = 7;
            meldarelCheckA1Bus3.TitleText = "Enable Mic 3:";
            meldarelCheckA1Bus3.TitleWidth = 70;
            // 
            // panel4
            // 
            panel4.BackColor = System.Drawing.Color.Gainsboro;
            panel4.Controls.Add(panel1);
            panel4.Controls.Add(panel5);
            panel4.Location = new System.Drawing.Point(0, 100);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(470, 1);
            panel4.TabIndex = 82;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Gainsboro;
            panel1.Controls.Add(panel2);
            panel1.Location = new System.Drawing.Point(0, 58);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(470, 1);
            panel1.TabIndex = 83;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Gainsboro;
            panel2.Location = new System.Drawing.Point(0, 65);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(746, 1);
            panel2.TabIndex = 72;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.Gainsboro;
            panel5.Location = new System.Drawing.Point(0, 65);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(746, 1);
            panel5.TabIndex = 72;
            // 
            // labelButtonIdA1Bus2
            // 
            labelButtonIdA1Bus2.AutoSize = true;
            labelButtonIdA1Bus2.Location = new System.Drawing.Point(15, 127);
            labelButtonIdA1Bus2.Name = "labelButtonIdA1Bus2";
            labelButtonIdA1Bus2.Size = new System.Drawing.Size(52, 14);
            labelButtonIdA1Bus2.TabIndex = 73;
            labelButtonIdA1Bus2.Text = "Button Id:";
            // 
            // meldarelNumControlButtonIdA1Bus2
            // 
            meldarelNumControlButtonIdA1Bus2.EditModeActive = false;
            meldarelNumControlButtonIdA1Bus2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus2.Location = new System.Drawing.Point(11, 123);
            meldarelNumControlButtonIdA1Bus2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonIdA1Bus2.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonIdA1Bus2.Name = "meldarelNumControlButtonIdA1Bus2";
            meldarelNumControlButtonIdA1Bus2.ReadOnly = false;
            meldarelNumControlButtonIdA1Bus2.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonIdA1Bus2.TabIndex = 6;
            meldarelNumControlButtonIdA1Bus2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonIdA1Bus2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus2.TitleText = "";
            meldarelNumControlButtonIdA1Bus2.TitleWidth = 57;
            meldarelNumControlButtonIdA1Bus2.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // meldarelCheckA1Bus2
            // 
            meldarelCheckA1Bus2.Checked = false;
            meldarelCheckA1Bus2.EditModeActive = false;
            meldarelCheckA1Bus2.Location = new System.Drawing.Point(15, 103);
            meldarelCheckA1Bus2.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckA1Bus2.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckA1Bus2.Name = "meldarelCheckA1Bus2";
            meldarelCheckA1Bus2.ReadOnly = false;
            meldarelCheckA1Bus2.Size = new System.Drawing.Size(100, 21);
            meldarelCheckA1Bus2.TabIndex = 5;
            meldarelCheckA1Bus2.TitleText = "Enable Mic 2:";
            meldarelCheckA1Bus2.TitleWidth = 70;
            // 
            // labelButtonIdA1Bus1
            // 
            labelButtonIdA1Bus1.AutoSize = true;
            labelButtonIdA1Bus1.Location = new System.Drawing.Point(16, 79);
            labelButtonIdA1Bus1.Name = "labelButtonIdA1Bus1";
            labelButtonIdA1Bus1.Size = new System.Drawing.Size(52, 14);
            labelButtonIdA1Bus1.TabIndex = 62;
            labelButtonIdA1Bus1.Text = "Button Id:";
            // 
            // meldarelNumControlButtonIdA1Bus1
            // 
            meldarelNumControlButtonIdA1Bus1.EditModeActive = false;
            meldarelNumControlButtonIdA1Bus1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus1.Location = new System.Drawing.Point(11, 75);
            meldarelNumControlButtonIdA1Bus1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonIdA1Bus1.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonIdA1Bus1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonIdA1Bus1.Name = "meldarelNumControlButtonIdA1Bus1";
            meldarelNumControlButtonIdA1Bus1.ReadOnly = false;
            meldarelNumControlButtonIdA1Bus1.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonIdA1Bus1.TabIndex = 4;
            meldarelNumControlButtonIdA1Bus1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonIdA1Bus1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonIdA1Bus1.TitleText = "";
            meldarelNumControlButtonIdA1Bus1.TitleWidth = 57;
            meldarelNumControlButtonIdA1Bus1.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // labelTalkA1
            // 
            labelTalkA1.AutoSize = true;
            labelTalkA1.Location = new System.Drawing.Point(128, 58);
            labelTalkA1.Name = "labelTalkA1";
            labelTalkA1.Size = new System.Drawing.Size(314, 14);
            labelTalkA1.TabIndex = 57;
            labelTalkA1.Text = "TALK GPIO             GPIO Id:1              Activation Value: LOW(0V)";
            // 
            // meldarelCheckA1Bus1
            // 
            meldarelCheckA1Bus1.Checked = false;
            meldarelCheckA1Bus1.EditModeActive = false;
            meldarelCheckA1Bus1.Location = new System.Drawing.Point(15, 54);
            meldarelCheckA1Bus1.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckA1Bus1.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckA1Bus1.Name = "meldarelCheckA1Bus1";
            meldarelCheckA1Bus1.ReadOnly = false;
            meldarelCheckA1Bus1.Size = new System.Drawing.Size(100, 21);
            meldarelCheckA1Bus1.TabIndex = 3;
            meldarelCheckA1Bus1.TitleText = "Enable Mic 1:";
            meldarelCheckA1Bus1.TitleWidth = 70;
            // 
            // meldarelNumControlTimeoutA1Bus
            // 
            meldarelNumControlTimeoutA1Bus.EditModeActive = false;
            meldarelNumControlTimeoutA1Bus.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeoutA1Bus.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlTimeoutA1Bus.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeoutA1Bus.Location = new System.Drawing.Point(275, 19);
            meldarelNumControlTimeoutA1Bus.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlTimeoutA1Bus.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            meldarelNumControlTimeoutA1Bus.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            meldarelNumControlTimeoutA1Bus.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlTimeoutA1Bus.Name = "meldarelNumControlTimeoutA1Bus";
            meldarelNumControlTimeoutA1Bus.ReadOnly = false;
            meldarelNumControlTimeoutA1Bus.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlTimeoutA1Bus.TabIndex = 2;
            meldarelNumControlTimeoutA1Bus.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlTimeoutA1Bus.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeoutA1Bus.TitleText = "";
            meldarelNumControlTimeoutA1Bus.TitleWidth = 57;
            meldarelNumControlTimeoutA1Bus.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // groupBoxCH2
            // 
            groupBoxCH2.Controls.Add(label3);
            groupBoxCH2.Controls.Add(labelLvl2);
            groupBoxCH2.Controls.Add(ledVirtualMic2);
            groupBoxCH2.Controls.Add(labelVumValue2);
            groupBoxCH2.Controls.Add(labelTimeout02);
            groupBoxCH2.Controls.Add(meldarelCheckControlTimeout2);
            groupBoxCH2.Controls.Add(labelActivationLvl2);
            groupBoxCH2.Controls.Add(cBActivationLvlBusy2);
            groupBoxCH2.Controls.Add(cBActivationLvlTalk2);
            groupBoxCH2.Controls.Add(labelActivationBusy2);
            groupBoxCH2.Controls.Add(labelActivationTalk2);
            groupBoxCH2.Controls.Add(labelACSIAddr2);
            groupBoxCH2.Controls.Add(meldarelNumControlACSIAddr2);
            groupBoxCH2.Controls.Add(meldarelCheckBusy2);
            groupBoxCH2.Controls.Add(rbGPIO2);
            groupBoxCH2.Controls.Add(rbAudioLvl2);
            groupBoxCH2.Controls.Add(labelGPIOIdBusy2);
            groupBoxCH2.Controls.Add(meldarelNCGPIOIdBusy2);
            groupBoxCH2.Controls.Add(labelButtonId2);
            groupBoxCH2.Controls.Add(meldarelNumControlButtonId2);
            groupBoxCH2.Controls.Add(labelGPIOIdTalk2);
            groupBoxCH2.Controls.Add(meldarelNCGPIOIdTalk2);
            groupBoxCH2.Controls.Add(labelTalk2);
            groupBoxCH2.Controls.Add(label7);
            groupBoxCH2.Controls.Add(label22);
            groupBoxCH2.Controls.Add(meldarelCheck2);
            groupBoxCH2.Controls.Add(meldarelNumControlTimeout2);
            groupBoxCH2.Location = new System.Drawing.Point(13, 316);
            groupBoxCH2.Name = "groupBoxCH2";
            groupBoxCH2.Size = new System.Drawing.Size(465, 260);
            groupBoxCH2.TabIndex = 2;
            groupBoxCH2.TabStop = false;
            groupBoxCH2.Text = "ACSINet Virtual Mic 2 (Source: CH2)";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(26, 196);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(74, 14);
            label3.TabIndex = 147;
            label3.Text = "BUSY Output:";
            // 
            // labelLvl2
            // 
            labelLvl2.AutoSize = true;
            labelLvl2.Location = new System.Drawing.Point(329, 163);
            labelLvl2.Name = "labelLvl2";
            labelLvl2.Size = new System.Drawing.Size(23, 14);
            labelLvl2.TabIndex = 146;
            labelLvl2.Text = "-40";
            // 
            // ledVirtualMic2
            // 
            ledVirtualMic2.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic2.Location = new System.Drawing.Point(14, 31);
            ledVirtualMic2.Name = "ledVirtualMic2";
            ledVirtualMic2.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic2.TabIndex = 143;
            // 
            // labelVumValue2
            // 
            labelVumValue2.AutoSize = true;
            labelVumValue2.ForeColor = System.Drawing.Color.Black;
            labelVumValue2.Location = new System.Drawing.Point(389, 163);
            labelVumValue2.Name = "labelVumValue2";
            labelVumValue2.Size = new System.Drawing.Size(11, 14);
            labelVumValue2.TabIndex = 131;
            labelVumValue2.Text = "-";
            // 
            // labelTimeout02
            // 
            labelTimeout02.AutoSize = true;
            labelTimeout02.Font = new System.Drawing.Font("Arial", 10F);
            labelTimeout02.Location = new System.Drawing.Point(305, 52);
            labelTimeout02.Name = "labelTimeout02";
            labelTimeout02.Size = new System.Drawing.Size(28, 16);
            labelTimeout02.TabIndex = 2;
            labelTimeout02.Text = "-    ";
            // 
            // meldarelCheckControlTimeout2
            // 
            meldarelCheckControlTimeout2.Checked = false;
            meldarelCheckControlTimeout2.EditModeActive = false;
            meldarelCheckControlTimeout2.Location = new System.Drawing.Point(194, 50);
            meldarelCheckControlTimeout2.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlTimeout2.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckControlTimeout2.Name = "meldarelCheckControlTimeout2";
            meldarelCheckControlTimeout2.ReadOnly = false;
            meldarelCheckControlTimeout2.Size = new System.Drawing.Size(111, 21);
            meldarelCheckControlTimeout2.TabIndex = 1;
            meldarelCheckControlTimeout2.TitleText = "Talk Timeout (s):";
            meldarelCheckControlTimeout2.TitleWidth = 90;
            meldarelCheckControlTimeout2.Load += meldarelCheckControlTimeout_Load;
            // 
            // labelActivationLvl2
            // 
            labelActivationLvl2.AutoSize = true;
            labelActivationLvl2.Location = new System.Drawing.Point(242, 163);
            labelActivationLvl2.Name = "labelActivationLvl2";
            labelActivationLvl2.Size = new System.Drawing.Size(87, 14);
            labelActivationLvl2.TabIndex = 124;
            labelActivationLvl2.Text = "Activation Level:";
            // 
            // cBActivationLvlBusy2
            // 
            cBActivationLvlBusy2.DisplayMember = "0";
            cBActivationLvlBusy2.Enabled = false;
            cBActivationLvlBusy2.FormattingEnabled = true;
            cBActivationLvlBusy2.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvlBusy2.Location = new System.Drawing.Point(331, 217);
            cBActivationLvlBusy2.Name = "cBActivationLvlBusy2";
            cBActivationLvlBusy2.Size = new System.Drawing.Size(83, 22);
            cBActivationLvlBusy2.TabIndex = 11;
            cBActivationLvlBusy2.ValueMember = "0";
            // 
            // cBActivationLvlTalk2
            // 
            cBActivationLvlTalk2.DisplayMember = "0";
            cBActivationLvlTalk2.Enabled = false;
            cBActivationLvlTalk2.FormattingEnabled = true;
            cBActivationLvlTalk2.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvlTalk2.Location = new System.Drawing.Point(331, 136);
            cBActivationLvlTalk2.Name = "cBActivationLvlTalk2";
            cBActivationLvlTalk2.Size = new System.Drawing.Size(83, 22);
            cBActivationLvlTalk2.TabIndex = 7;
            cBActivationLvlTalk2.ValueMember = "0";
            // 
            // labelActivationBusy2
            // 
            labelActivationBusy2.AutoSize = true;
            labelActivationBusy2.Location = new System.Drawing.Point(242, 220);
            labelActivationBusy2.Name = "labelActivationBusy2";
            labelActivationBusy2.Size = new System.Drawing.Size(88, 14);
            labelActivationBusy2.TabIndex = 121;
            labelActivationBusy2.Text = "Activation Value:";
            // 
            // labelActivationTalk2
            // 
            labelActivationTalk2.AutoSize = true;
            labelActivationTalk2.Location = new System.Drawing.Point(242, 139);
            labelActivationTalk2.Name = "labelActivationTalk2";
            labelActivationTalk2.Size = new System.Drawing.Size(88, 14);
            labelActivationTalk2.TabIndex = 120;
            labelActivationTalk2.Text = "Activation Value:";
            // 
            // labelACSIAddr2
            // 
            labelACSIAddr2.AutoSize = true;
            labelACSIAddr2.Location = new System.Drawing.Point(69, 54);
            labelACSIAddr2.Name = "labelACSIAddr2";
            labelACSIAddr2.Size = new System.Drawing.Size(60, 14);
            labelACSIAddr2.TabIndex = 118;
            labelACSIAddr2.Text = "ACSI Addr:";
            // 
            // meldarelNumControlACSIAddr2
            // 
            meldarelNumControlACSIAddr2.EditModeActive = false;
            meldarelNumControlACSIAddr2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr2.Location = new System.Drawing.Point(75, 50);
            meldarelNumControlACSIAddr2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlACSIAddr2.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddr2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlACSIAddr2.Name = "meldarelNumControlACSIAddr2";
            meldarelNumControlACSIAddr2.ReadOnly = false;
            meldarelNumControlACSIAddr2.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlACSIAddr2.TabIndex = 4;
            meldarelNumControlACSIAddr2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlACSIAddr2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr2.TitleText = "";
            meldarelNumControlACSIAddr2.TitleWidth = 57;
            meldarelNumControlACSIAddr2.Value = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddr2.ValueChanged += meldarelCheckVirtualMic_Changed;
            // 
            // meldarelCheckBusy2
            // 
            meldarelCheckBusy2.Checked = false;
            meldarelCheckBusy2.EditModeActive = false;
            meldarelCheckBusy2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            meldarelCheckBusy2.Location = new System.Drawing.Point(23, 217);
            meldarelCheckBusy2.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckBusy2.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckBusy2.Name = "meldarelCheckBusy2";
            meldarelCheckBusy2.ReadOnly = false;
            meldarelCheckBusy2.Size = new System.Drawing.Size(109, 21);
            meldarelCheckBusy2.TabIndex = 9;
            meldarelCheckBusy2.TitleText = "Use GPIO: ";
            meldarelCheckBusy2.TitleWidth = 75;
            // 
            // rbGPIO2
            // 
            rbGPIO2.AutoSize = true;
            rbGPIO2.Checked = true;
            rbGPIO2.Enabled = false;
            rbGPIO2.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbGPIO2.Location = new System.Drawing.Point(47, 137);
            rbGPIO2.Name = "rbGPIO2";
            rbGPIO2.Size = new System.Drawing.Size(51, 17);
            rbGPIO2.TabIndex = 5;
            rbGPIO2.TabStop = true;
            rbGPIO2.Text = "GPIO";
            rbGPIO2.UseVisualStyleBackColor = true;
            // 
            // rbAudioLvl2
            // 
            rbAudioLvl2.AutoSize = true;
            rbAudioLvl2.Enabled = false;
            rbAudioLvl2.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbAudioLvl2.Location = new System.Drawing.Point(47, 159);
            rbAudioLvl2.Name = "rbAudioLvl2";
            rbAudioLvl2.Size = new System.Drawing.Size(131, 17);
            rbAudioLvl2.TabIndex = 8;
            rbAudioLvl2.Text = "Audio Level Detector";
            rbAudioLvl2.UseVisualStyleBackColor = true;
            // 
            // labelGPIOIdBusy2
            // 
            labelGPIOIdBusy2.AutoSize = true;
            labelGPIOIdBusy2.Location = new System.Drawing.Point(132, 220);
            labelGPIOIdBusy2.Name = "labelGPIOIdBusy2";
            labelGPIOIdBusy2.Size = new System.Drawing.Size(45, 14);
            labelGPIOIdBusy2.TabIndex = 113;
            labelGPIOIdBusy2.Text = "GPIO Id:";
            // 
            // meldarelNCGPIOIdBusy2
            // 
            meldarelNCGPIOIdBusy2.EditModeActive = false;
            meldarelNCGPIOIdBusy2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdBusy2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy2.Location = new System.Drawing.Point(120, 216);
            meldarelNCGPIOIdBusy2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNCGPIOIdBusy2.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            meldarelNCGPIOIdBusy2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdBusy2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNCGPIOIdBusy2.Name = "meldarelNCGPIOIdBusy2";
            meldarelNCGPIOIdBusy2.ReadOnly = false;
            meldarelNCGPIOIdBusy2.Size = new System.Drawing.Size(112, 21);
            meldarelNCGPIOIdBusy2.TabIndex = 10;
            meldarelNCGPIOIdBusy2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNCGPIOIdBusy2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy2.TitleText = "";
            meldarelNCGPIOIdBusy2.TitleWidth = 57;
            meldarelNCGPIOIdBusy2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelButtonId2
            // 
            labelButtonId2.AutoSize = true;
            labelButtonId2.Location = new System.Drawing.Point(77, 79);
            labelButtonId2.Name = "labelButtonId2";
            labelButtonId2.Size = new System.Drawing.Size(52, 14);
            labelButtonId2.TabIndex = 111;
            labelButtonId2.Text = "Button Id:";
            // 
            // meldarelNumControlButtonId2
            // 
            meldarelNumControlButtonId2.EditModeActive = false;
            meldarelNumControlButtonId2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonId2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId2.Location = new System.Drawing.Point(75, 75);
            meldarelNumControlButtonId2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonId2.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonId2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonId2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonId2.Name = "meldarelNumControlButtonId2";
            meldarelNumControlButtonId2.ReadOnly = false;
            meldarelNumControlButtonId2.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonId2.TabIndex = 3;
            meldarelNumControlButtonId2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonId2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId2.TitleText = "";
            meldarelNumControlButtonId2.TitleWidth = 57;
            meldarelNumControlButtonId2.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // labelGPIOIdTalk2
            // 
            labelGPIOIdTalk2.AutoSize = true;
            labelGPIOIdTalk2.Location = new System.Drawing.Point(132, 139);
            labelGPIOIdTalk2.Name = "labelGPIOIdTalk2";
            labelGPIOIdTalk2.Size = new System.Drawing.Size(45, 14);
            labelGPIOIdTalk2.TabIndex = 109;
            labelGPIOIdTalk2.Text = "GPIO Id:";
            // 
            // meldarelNCGPIOIdTalk2
            // 
            meldarelNCGPIOIdTalk2.EditModeActive = false;
            meldarelNCGPIOIdTalk2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdTalk2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk2.Location = new System.Drawing.Point(120, 135);
            meldarelNCGPIOIdTalk2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNCGPIOIdTalk2.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            meldarelNCGPIOIdTalk2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdTalk2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNCGPIOIdTalk2.Name = "meldarelNCGPIOIdTalk2";
            meldarelNCGPIOIdTalk2.ReadOnly = false;
            meldarelNCGPIOIdTalk2.Size = new System.Drawing.Size(112, 21);
            meldarelNCGPIOIdTalk2.TabIndex = 6;
            meldarelNCGPIOIdTalk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNCGPIOIdTalk2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk2.TitleText = "";
            meldarelNCGPIOIdTalk2.TitleWidth = 57;
            meldarelNCGPIOIdTalk2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelTalk2
            // 
            labelTalk2.AutoSize = true;
            labelTalk2.Location = new System.Drawing.Point(26, 115);
            labelTalk2.Name = "labelTalk2";
            labelTalk2.Size = new System.Drawing.Size(86, 14);
            labelTalk2.TabIndex = 108;
            labelTalk2.Text = "TALK Activation:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(317, 297);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(45, 14);
            label7.TabIndex = 99;
            label7.Text = "GPIO Id:";
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(64, 295);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(52, 14);
            label22.TabIndex = 94;
            label22.Text = "Button Id:";
            // 
            // meldarelCheck2
            // 
            meldarelCheck2.Checked = false;
            meldarelCheck2.EditModeActive = false;
            meldarelCheck2.Location = new System.Drawing.Point(20, 25);
            meldarelCheck2.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheck2.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheck2.Name = "meldarelCheck2";
            meldarelCheck2.ReadOnly = false;
            meldarelCheck2.Size = new System.Drawing.Size(218, 21);
            meldarelCheck2.TabIndex = 0;
            meldarelCheck2.TitleText = "Enable Virtual Mic 2:";
            meldarelCheck2.TitleWidth = 110;
            // 
            // meldarelNumControlTimeout2
            // 
            meldarelNumControlTimeout2.EditModeActive = false;
            meldarelNumControlTimeout2.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout2.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlTimeout2.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout2.Location = new System.Drawing.Point(246, 51);
            meldarelNumControlTimeout2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlTimeout2.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            meldarelNumControlTimeout2.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            meldarelNumControlTimeout2.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlTimeout2.Name = "meldarelNumControlTimeout2";
            meldarelNumControlTimeout2.ReadOnly = false;
            meldarelNumControlTimeout2.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlTimeout2.TabIndex = 127;
            meldarelNumControlTimeout2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlTimeout2.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout2.TitleText = "";
            meldarelNumControlTimeout2.TitleWidth = 57;
            meldarelNumControlTimeout2.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // groupBoxTrigger
            // 
            groupBoxTrigger.Controls.Add(labelACSIAddr3);
            groupBoxTrigger.Controls.Add(meldarelNumControlACSIAddr3);
            groupBoxTrigger.Controls.Add(labelGPIOTrigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl8Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl7Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl6Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl5Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl4Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl3Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl2Trigger);
            groupBoxTrigger.Controls.Add(cBActivationLvl1Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO8Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO7Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO6Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO5Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO4Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO3Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO2Trigger);
            groupBoxTrigger.Controls.Add(meldarelCheckControlGPIO1Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID7Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID6Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID5Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID4Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID3Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID2Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID1Trigger);
            groupBoxTrigger.Controls.Add(meldarelNumButtonID8Trigger);
            groupBoxTrigger.Controls.Add(labelButtonID);
            groupBoxTrigger.Controls.Add(labelActivationLvlTrigger);
            groupBoxTrigger.Location = new System.Drawing.Point(495, 48);
            groupBoxTrigger.Name = "groupBoxTrigger";
            groupBoxTrigger.Size = new System.Drawing.Size(336, 348);
            groupBoxTrigger.TabIndex = 3;
            groupBoxTrigger.TabStop = false;
            groupBoxTrigger.Text = "Virtual Mic Trigger Launcher";
            // 
            // labelACSIAddr3
            // 
            labelACSIAddr3.AutoSize = true;
            labelACSIAddr3.Location = new System.Drawing.Point(29, 29);
            labelACSIAddr3.Name = "labelACSIAddr3";
            labelACSIAddr3.Size = new System.Drawing.Size(60, 14);
            labelACSIAddr3.TabIndex = 0;
            labelACSIAddr3.Text = "ACSI Addr:";
            // 
            // meldarelNumControlACSIAddr3
            // 
            meldarelNumControlACSIAddr3.EditModeActive = false;
            meldarelNumControlACSIAddr3.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr3.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr3.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr3.Location = new System.Drawing.Point(35, 25);
            meldarelNumControlACSIAddr3.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlACSIAddr3.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddr3.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr3.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlACSIAddr3.Name = "meldarelNumControlACSIAddr3";
            meldarelNumControlACSIAddr3.ReadOnly = false;
            meldarelNumControlACSIAddr3.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlACSIAddr3.TabIndex = 0;
            meldarelNumControlACSIAddr3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlACSIAddr3.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr3.TitleText = "";
            meldarelNumControlACSIAddr3.TitleWidth = 57;
            meldarelNumControlACSIAddr3.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // labelGPIOTrigger
            // 
            labelGPIOTrigger.AutoSize = true;
            labelGPIOTrigger.Location = new System.Drawing.Point(46, 54);
            labelGPIOTrigger.Name = "labelGPIOTrigger";
            labelGPIOTrigger.Size = new System.Drawing.Size(53, 14);
            labelGPIOTrigger.TabIndex = 76;
            labelGPIOTrigger.Text = "Use GPIO";
            // 
            // cBActivationLvl8Trigger
            // 
            cBActivationLvl8Trigger.Enabled = false;
            cBActivationLvl8Trigger.FormattingEnabled = true;
            cBActivationLvl8Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl8Trigger.Location = new System.Drawing.Point(134, 290);
            cBActivationLvl8Trigger.Name = "cBActivationLvl8Trigger";
            cBActivationLvl8Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl8Trigger.TabIndex = 23;
            // 
            // cBActivationLvl7Trigger
            // 
            cBActivationLvl7Trigger.Enabled = false;
            cBActivationLvl7Trigger.FormattingEnabled = true;
            cBActivationLvl7Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl7Trigger.Location = new System.Drawing.Point(134, 260);
            cBActivationLvl7Trigger.Name = "cBActivationLvl7Trigger";
            cBActivationLvl7Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl7Trigger.TabIndex = 20;
            // 
            // cBActivationLvl6Trigger
            // 
            cBActivationLvl6Trigger.Enabled = false;
            cBActivationLvl6Trigger.FormattingEnabled = true;
            cBActivationLvl6Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl6Trigger.Location = new System.Drawing.Point(134, 230);
            cBActivationLvl6Trigger.Name = "cBActivationLvl6Trigger";
            cBActivationLvl6Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl6Trigger.TabIndex = 17;
            // 
            // cBActivationLvl5Trigger
            // 
            cBActivationLvl5Trigger.Enabled = false;
            cBActivationLvl5Trigger.FormattingEnabled = true;
            cBActivationLvl5Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl5Trigger.Location = new System.Drawing.Point(134, 200);
            cBActivationLvl5Trigger.Name = "cBActivationLvl5Trigger";
            cBActivationLvl5Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl5Trigger.TabIndex = 14;
            // 
            // cBActivationLvl4Trigger
            // 
            cBActivationLvl4Trigger.Enabled = false;
            cBActivationLvl4Trigger.FormattingEnabled = true;
            cBActivationLvl4Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl4Trigger.Location = new System.Drawing.Point(134, 170);
            cBActivationLvl4Trigger.Name = "cBActivationLvl4Trigger";
            cBActivationLvl4Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl4Trigger.TabIndex = 11;
            // 
            // cBActivationLvl3Trigger
            // 
            cBActivationLvl3Trigger.Enabled = false;
            cBActivationLvl3Trigger.FormattingEnabled = true;
            cBActivationLvl3Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl3Trigger.Location = new System.Drawing.Point(134, 140);
            cBActivationLvl3Trigger.Name = "cBActivationLvl3Trigger";
            cBActivationLvl3Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl3Trigger.TabIndex = 8;
            // 
            // cBActivationLvl2Trigger
            // 
            cBActivationLvl2Trigger.Enabled = false;
            cBActivationLvl2Trigger.FormattingEnabled = true;
            cBActivationLvl2Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl2Trigger.Location = new System.Drawing.Point(134, 110);
            cBActivationLvl2Trigger.Name = "cBActivationLvl2Trigger";
            cBActivationLvl2Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl2Trigger.TabIndex = 5;
            // 
            // cBActivationLvl1Trigger
            // 
            cBActivationLvl1Trigger.DisplayMember = "0";
            cBActivationLvl1Trigger.Enabled = false;
            cBActivationLvl1Trigger.FormattingEnabled = true;
            cBActivationLvl1Trigger.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvl1Trigger.Location = new System.Drawing.Point(134, 80);
            cBActivationLvl1Trigger.Name = "cBActivationLvl1Trigger";
            cBActivationLvl1Trigger.Size = new System.Drawing.Size(83, 22);
            cBActivationLvl1Trigger.TabIndex = 2;
            cBActivationLvl1Trigger.ValueMember = "0";
            // 
            // meldarelCheckControlGPIO8Trigger
            // 
            meldarelCheckControlGPIO8Trigger.Checked = false;
            meldarelCheckControlGPIO8Trigger.EditModeActive = false;
            meldarelCheckControlGPIO8Trigger.Location = new System.Drawing.Point(25, 289);
            meldarelCheckControlGPIO8Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO8Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO8Trigger.Name = "meldarelCheckControlGPIO8Trigger";
            meldarelCheckControlGPIO8Trigger.ReadOnly = false;
            meldarelCheckControlGPIO8Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO8Trigger.TabIndex = 22;
            meldarelCheckControlGPIO8Trigger.TitleText = "GPIO pin 8: ";
            meldarelCheckControlGPIO8Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO7Trigger
            // 
            meldarelCheckControlGPIO7Trigger.Checked = false;
            meldarelCheckControlGPIO7Trigger.EditModeActive = false;
            meldarelCheckControlGPIO7Trigger.Location = new System.Drawing.Point(25, 259);
            meldarelCheckControlGPIO7Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO7Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO7Trigger.Name = "meldarelCheckControlGPIO7Trigger";
            meldarelCheckControlGPIO7Trigger.ReadOnly = false;
            meldarelCheckControlGPIO7Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO7Trigger.TabIndex = 19;
            meldarelCheckControlGPIO7Trigger.TitleText = "GPIO pin 7: ";
            meldarelCheckControlGPIO7Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO6Trigger
            // 
            meldarelCheckControlGPIO6Trigger.Checked = false;
            meldarelCheckControlGPIO6Trigger.EditModeActive = false;
            meldarelCheckControlGPIO6Trigger.Location = new System.Drawing.Point(25, 229);
            meldarelCheckControlGPIO6Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO6Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO6Trigger.Name = "meldarelCheckControlGPIO6Trigger";
            meldarelCheckControlGPIO6Trigger.ReadOnly = false;
            meldarelCheckControlGPIO6Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO6Trigger.TabIndex = 16;
            meldarelCheckControlGPIO6Trigger.TitleText = "GPIO pin 6: ";
            meldarelCheckControlGPIO6Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO5Trigger
            // 
            meldarelCheckControlGPIO5Trigger.Checked = false;
            meldarelCheckControlGPIO5Trigger.EditModeActive = false;
            meldarelCheckControlGPIO5Trigger.Location = new System.Drawing.Point(25, 198);
            meldarelCheckControlGPIO5Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO5Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO5Trigger.Name = "meldarelCheckControlGPIO5Trigger";
            meldarelCheckControlGPIO5Trigger.ReadOnly = false;
            meldarelCheckControlGPIO5Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO5Trigger.TabIndex = 13;
            meldarelCheckControlGPIO5Trigger.TitleText = "GPIO pin 5: ";
            meldarelCheckControlGPIO5Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO4Trigger
            // 
            meldarelCheckControlGPIO4Trigger.Checked = false;
            meldarelCheckControlGPIO4Trigger.EditModeActive = false;
            meldarelCheckControlGPIO4Trigger.Location = new System.Drawing.Point(25, 169);
            meldarelCheckControlGPIO4Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO4Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO4Trigger.Name = "meldarelCheckControlGPIO4Trigger";
            meldarelCheckControlGPIO4Trigger.ReadOnly = false;
            meldarelCheckControlGPIO4Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO4Trigger.TabIndex = 10;
            meldarelCheckControlGPIO4Trigger.TitleText = "GPIO pin 4: ";
            meldarelCheckControlGPIO4Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO3Trigger
            // 
            meldarelCheckControlGPIO3Trigger.Checked = false;
            meldarelCheckControlGPIO3Trigger.EditModeActive = false;
            meldarelCheckControlGPIO3Trigger.Location = new System.Drawing.Point(25, 139);
            meldarelCheckControlGPIO3Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO3Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO3Trigger.Name = "meldarelCheckControlGPIO3Trigger";
            meldarelCheckControlGPIO3Trigger.ReadOnly = false;
            meldarelCheckControlGPIO3Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO3Trigger.TabIndex = 7;
            meldarelCheckControlGPIO3Trigger.TitleText = "GPIO pin 3: ";
            meldarelCheckControlGPIO3Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO2Trigger
            // 
            meldarelCheckControlGPIO2Trigger.Checked = false;
            meldarelCheckControlGPIO2Trigger.EditModeActive = false;
            meldarelCheckControlGPIO2Trigger.Location = new System.Drawing.Point(25, 109);
            meldarelCheckControlGPIO2Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO2Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO2Trigger.Name = "meldarelCheckControlGPIO2Trigger";
            meldarelCheckControlGPIO2Trigger.ReadOnly = false;
            meldarelCheckControlGPIO2Trigger.Size = new System.Drawing.Size(91, 22);
            meldarelCheckControlGPIO2Trigger.TabIndex = 4;
            meldarelCheckControlGPIO2Trigger.TitleText = "GPIO pin 2: ";
            meldarelCheckControlGPIO2Trigger.TitleWidth = 70;
            // 
            // meldarelCheckControlGPIO1Trigger
            // 
            meldarelCheckControlGPIO1Trigger.Checked = false;
            meldarelCheckControlGPIO1Trigger.EditModeActive = false;
            meldarelCheckControlGPIO1Trigger.Location = new System.Drawing.Point(25, 79);
            meldarelCheckControlGPIO1Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlGPIO1Trigger.MinimumSize = new System.Drawing.Size(70, 22);
            meldarelCheckControlGPIO1Trigger.Name = "meldarelCheckControlGPIO1Trigger";
            meldarelCheckControlGPIO1Trigger.ReadOnly = false;
            meldarelCheckControlGPIO1Trigger.Size = new System.Drawing.Size(94, 22);
            meldarelCheckControlGPIO1Trigger.TabIndex = 1;
            meldarelCheckControlGPIO1Trigger.TitleText = "GPIO pin 1: ";
            meldarelCheckControlGPIO1Trigger.TitleWidth = 70;
            // 
            // meldarelNumButtonID7Trigger
            // 
            meldarelNumButtonID7Trigger.EditModeActive = false;
            meldarelNumButtonID7Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID7Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID7Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID7Trigger.Location = new System.Drawing.Point(185, 261);
            meldarelNumButtonID7Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID7Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID7Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID7Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID7Trigger.Name = "meldarelNumButtonID7Trigger";
            meldarelNumButtonID7Trigger.ReadOnly = false;
            meldarelNumButtonID7Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID7Trigger.TabIndex = 21;
            meldarelNumButtonID7Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID7Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID7Trigger.TitleText = "";
            meldarelNumButtonID7Trigger.TitleWidth = 57;
            meldarelNumButtonID7Trigger.Value = new decimal(new int[] { 7, 0, 0, 0 });
            // 
            // meldarelNumButtonID6Trigger
            // 
            meldarelNumButtonID6Trigger.EditModeActive = false;
            meldarelNumButtonID6Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID6Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID6Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID6Trigger.Location = new System.Drawing.Point(185, 230);
            meldarelNumButtonID6Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID6Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID6Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID6Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID6Trigger.Name = "meldarelNumButtonID6Trigger";
            meldarelNumButtonID6Trigger.ReadOnly = false;
            meldarelNumButtonID6Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID6Trigger.TabIndex = 18;
            meldarelNumButtonID6Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID6Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID6Trigger.TitleText = "";
            meldarelNumButtonID6Trigger.TitleWidth = 57;
            meldarelNumButtonID6Trigger.Value = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // meldarelNumButtonID5Trigger
            // 
            meldarelNumButtonID5Trigger.EditModeActive = false;
            meldarelNumButtonID5Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID5Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID5Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID5Trigger.Location = new System.Drawing.Point(185, 201);
            meldarelNumButtonID5Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID5Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID5Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID5Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID5Trigger.Name = "meldarelNumButtonID5Trigger";
            meldarelNumButtonID5Trigger.ReadOnly = false;
            meldarelNumButtonID5Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID5Trigger.TabIndex = 15;
            meldarelNumButtonID5Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID5Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID5Trigger.TitleText = "";
            meldarelNumButtonID5Trigger.TitleWidth = 57;
            meldarelNumButtonID5Trigger.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // meldarelNumButtonID4Trigger
            // 
            meldarelNumButtonID4Trigger.EditModeActive = false;
            meldarelNumButtonID4Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID4Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID4Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID4Trigger.Location = new System.Drawing.Point(185, 170);
            meldarelNumButtonID4Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID4Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID4Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID4Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID4Trigger.Name = "meldarelNumButtonID4Trigger";
            meldarelNumButtonID4Trigger.ReadOnly = false;
            meldarelNumButtonID4Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID4Trigger.TabIndex = 12;
            meldarelNumButtonID4Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID4Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID4Trigger.TitleText = "";
            meldarelNumButtonID4Trigger.TitleWidth = 57;
            meldarelNumButtonID4Trigger.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // meldarelNumButtonID3Trigger
            // 
            meldarelNumButtonID3Trigger.EditModeActive = false;
            meldarelNumButtonID3Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID3Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID3Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID3Trigger.Location = new System.Drawing.Point(185, 141);
            meldarelNumButtonID3Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID3Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID3Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID3Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID3Trigger.Name = "meldarelNumButtonID3Trigger";
            meldarelNumButtonID3Trigger.ReadOnly = false;
            meldarelNumButtonID3Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID3Trigger.TabIndex = 9;
            meldarelNumButtonID3Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID3Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID3Trigger.TitleText = "";
            meldarelNumButtonID3Trigger.TitleWidth = 57;
            meldarelNumButtonID3Trigger.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // meldarelNumButtonID2Trigger
            // 
            meldarelNumButtonID2Trigger.EditModeActive = false;
            meldarelNumButtonID2Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID2Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID2Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID2Trigger.Location = new System.Drawing.Point(185, 110);
            meldarelNumButtonID2Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID2Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID2Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID2Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID2Trigger.Name = "meldarelNumButtonID2Trigger";
            meldarelNumButtonID2Trigger.ReadOnly = false;
            meldarelNumButtonID2Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID2Trigger.TabIndex = 6;
            meldarelNumButtonID2Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID2Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID2Trigger.TitleText = "";
            meldarelNumButtonID2Trigger.TitleWidth = 57;
            meldarelNumButtonID2Trigger.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // meldarelNumButtonID1Trigger
            // 
            meldarelNumButtonID1Trigger.EditModeActive = false;
            meldarelNumButtonID1Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID1Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID1Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID1Trigger.Location = new System.Drawing.Point(185, 79);
            meldarelNumButtonID1Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID1Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID1Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID1Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID1Trigger.Name = "meldarelNumButtonID1Trigger";
            meldarelNumButtonID1Trigger.ReadOnly = false;
            meldarelNumButtonID1Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID1Trigger.TabIndex = 3;
            meldarelNumButtonID1Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID1Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID1Trigger.TitleText = "";
            meldarelNumButtonID1Trigger.TitleWidth = 57;
            meldarelNumButtonID1Trigger.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // meldarelNumButtonID8Trigger
            // 
            meldarelNumButtonID8Trigger.EditModeActive = false;
            meldarelNumButtonID8Trigger.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID8Trigger.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID8Trigger.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID8Trigger.Location = new System.Drawing.Point(185, 290);
            meldarelNumButtonID8Trigger.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumButtonID8Trigger.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumButtonID8Trigger.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumButtonID8Trigger.MinimumSize = new System.Drawing.Size(59, 21);
            meldarelNumButtonID8Trigger.Name = "meldarelNumButtonID8Trigger";
            meldarelNumButtonID8Trigger.ReadOnly = false;
            meldarelNumButtonID8Trigger.Size = new System.Drawing.Size(134, 21);
            meldarelNumButtonID8Trigger.TabIndex = 24;
            meldarelNumButtonID8Trigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            meldarelNumButtonID8Trigger.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumButtonID8Trigger.TitleText = "";
            meldarelNumButtonID8Trigger.TitleWidth = 57;
            meldarelNumButtonID8Trigger.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // labelButtonID
            // 
            labelButtonID.AutoSize = true;
            labelButtonID.Location = new System.Drawing.Point(247, 54);
            labelButtonID.Name = "labelButtonID";
            labelButtonID.Size = new System.Drawing.Size(50, 14);
            labelButtonID.TabIndex = 43;
            labelButtonID.Text = "Button ID";
            // 
            // labelActivationLvlTrigger
            // 
            labelActivationLvlTrigger.AutoSize = true;
            labelActivationLvlTrigger.Location = new System.Drawing.Point(130, 54);
            labelActivationLvlTrigger.Name = "labelActivationLvlTrigger";
            labelActivationLvlTrigger.Size = new System.Drawing.Size(85, 14);
            labelActivationLvlTrigger.TabIndex = 26;
            labelActivationLvlTrigger.Text = "Activation Value";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(labelLvl1);
            groupBox1.Controls.Add(ledVirtualMic1);
            groupBox1.Controls.Add(labelVumValue1);
            groupBox1.Controls.Add(labelTimeout01);
            groupBox1.Controls.Add(meldarelCheckControlTimeout1);
            groupBox1.Controls.Add(labelActivationLvl1);
            groupBox1.Controls.Add(cBActivationLvlBusy1);
            groupBox1.Controls.Add(cBActivationLvlTalk1);
            groupBox1.Controls.Add(labelActivationBusy1);
            groupBox1.Controls.Add(labelActivationTalk1);
            groupBox1.Controls.Add(labelACSIAddr1);
            groupBox1.Controls.Add(meldarelNumControlACSIAddr1);
            groupBox1.Controls.Add(meldarelCheckBusy1);
            groupBox1.Controls.Add(rbGPIO1);
            groupBox1.Controls.Add(rbAudioLvl1);
            groupBox1.Controls.Add(labelGPIOIdBusy1);
            groupBox1.Controls.Add(meldarelNCGPIOIdBusy1);
            groupBox1.Controls.Add(labelButtonId1);
            groupBox1.Controls.Add(meldarelNumControlButtonId1);
            groupBox1.Controls.Add(labelGPIOIdTalk1);
            groupBox1.Controls.Add(meldarelNCGPIOIdTalk1);
            groupBox1.Controls.Add(labelTalk1);
            groupBox1.Controls.Add(label15);
            groupBox1.Controls.Add(label16);
            groupBox1.Controls.Add(meldarelCheck1);
            groupBox1.Controls.Add(meldarelNumControlTimeout1);
            groupBox1.Location = new System.Drawing.Point(12, 48);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(465, 260);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "ACSINet Virtual Mic 1 (Source: CH1)";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(26, 196);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(74, 14);
            label5.TabIndex = 148;
            label5.Text = "BUSY Output:";
            // 
            // labelLvl1
            // 
            labelLvl1.AutoSize = true;
            labelLvl1.Location = new System.Drawing.Point(329, 163);
            labelLvl1.Name = "labelLvl1";
            labelLvl1.Size = new System.Drawing.Size(23, 14);
            labelLvl1.TabIndex = 145;
            labelLvl1.Text = "-40";
            // 
            // ledVirtualMic1
            // 
            ledVirtualMic1.BackColor = System.Drawing.Color.Gainsboro;
            ledVirtualMic1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ledVirtualMic1.Location = new System.Drawing.Point(14, 31);
            ledVirtualMic1.Name = "ledVirtualMic1";
            ledVirtualMic1.Size = new System.Drawing.Size(10, 10);
            ledVirtualMic1.TabIndex = 144;
            // 
            // labelVumValue1
            // 
            labelVumValue1.AutoSize = true;
            labelVumValue1.Location = new System.Drawing.Point(389, 163);
            labelVumValue1.Name = "labelVumValue1";
            labelVumValue1.Size = new System.Drawing.Size(11, 14);
            labelVumValue1.TabIndex = 130;
            labelVumValue1.Text = "-";
            // 
            // labelTimeout01
            // 
            labelTimeout01.AutoSize = true;
            labelTimeout01.Font = new System.Drawing.Font("Arial", 10F);
            labelTimeout01.Location = new System.Drawing.Point(305, 52);
            labelTimeout01.Name = "labelTimeout01";
            labelTimeout01.Size = new System.Drawing.Size(28, 16);
            labelTimeout01.TabIndex = 4;
            labelTimeout01.Text = "-    ";
            // 
            // meldarelCheckControlTimeout1
            // 
            meldarelCheckControlTimeout1.Checked = false;
            meldarelCheckControlTimeout1.EditModeActive = false;
            meldarelCheckControlTimeout1.Location = new System.Drawing.Point(194, 50);
            meldarelCheckControlTimeout1.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlTimeout1.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckControlTimeout1.Name = "meldarelCheckControlTimeout1";
            meldarelCheckControlTimeout1.ReadOnly = false;
            meldarelCheckControlTimeout1.Size = new System.Drawing.Size(111, 21);
            meldarelCheckControlTimeout1.TabIndex = 3;
            meldarelCheckControlTimeout1.TitleText = "Talk Timeout (s):";
            meldarelCheckControlTimeout1.TitleWidth = 90;
            meldarelCheckControlTimeout1.Load += meldarelCheckControlTimeout_Load;
            // 
            // labelActivationLvl1
            // 
            labelActivationLvl1.AutoSize = true;
            labelActivationLvl1.Location = new System.Drawing.Point(242, 163);
            labelActivationLvl1.Name = "labelActivationLvl1";
            labelActivationLvl1.Size = new System.Drawing.Size(87, 14);
            labelActivationLvl1.TabIndex = 124;
            labelActivationLvl1.Text = "Activation Level:";
            // 
            // cBActivationLvlBusy1
            // 
            cBActivationLvlBusy1.DisplayMember = "0";
            cBActivationLvlBusy1.Enabled = false;
            cBActivationLvlBusy1.FormattingEnabled = true;
            cBActivationLvlBusy1.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvlBusy1.Location = new System.Drawing.Point(331, 217);
            cBActivationLvlBusy1.Name = "cBActivationLvlBusy1";
            cBActivationLvlBusy1.Size = new System.Drawing.Size(83, 22);
            cBActivationLvlBusy1.TabIndex = 13;
            cBActivationLvlBusy1.ValueMember = "0";
            // 
            // cBActivationLvlTalk1
            // 
            cBActivationLvlTalk1.DisplayMember = "0";
            cBActivationLvlTalk1.Enabled = false;
            cBActivationLvlTalk1.FormattingEnabled = true;
            cBActivationLvlTalk1.Items.AddRange(new object[] { "LOW (0V)", "HIGH (5V)" });
            cBActivationLvlTalk1.Location = new System.Drawing.Point(331, 136);
            cBActivationLvlTalk1.Name = "cBActivationLvlTalk1";
            cBActivationLvlTalk1.Size = new System.Drawing.Size(83, 22);
            cBActivationLvlTalk1.TabIndex = 9;
            cBActivationLvlTalk1.ValueMember = "0";
            // 
            // labelActivationBusy1
            // 
            labelActivationBusy1.AutoSize = true;
            labelActivationBusy1.Location = new System.Drawing.Point(242, 220);
            labelActivationBusy1.Name = "labelActivationBusy1";
            labelActivationBusy1.Size = new System.Drawing.Size(88, 14);
            labelActivationBusy1.TabIndex = 121;
            labelActivationBusy1.Text = "Activation Value:";
            // 
            // labelActivationTalk1
            // 
            labelActivationTalk1.AutoSize = true;
            labelActivationTalk1.Location = new System.Drawing.Point(242, 139);
            labelActivationTalk1.Name = "labelActivationTalk1";
            labelActivationTalk1.Size = new System.Drawing.Size(88, 14);
            labelActivationTalk1.TabIndex = 120;
            labelActivationTalk1.Text = "Activation Value:";
            // 
            // labelACSIAddr1
            // 
            labelACSIAddr1.AutoSize = true;
            labelACSIAddr1.Location = new System.Drawing.Point(69, 54);
            labelACSIAddr1.Name = "labelACSIAddr1";
            labelACSIAddr1.Size = new System.Drawing.Size(60, 14);
            labelACSIAddr1.TabIndex = 118;
            labelACSIAddr1.Text = "ACSI Addr:";
            // 
            // meldarelNumControlACSIAddr1
            // 
            meldarelNumControlACSIAddr1.EditModeActive = false;
            meldarelNumControlACSIAddr1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr1.Location = new System.Drawing.Point(75, 50);
            meldarelNumControlACSIAddr1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlACSIAddr1.Maximum = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddr1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlACSIAddr1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlACSIAddr1.Name = "meldarelNumControlACSIAddr1";
            meldarelNumControlACSIAddr1.ReadOnly = false;
            meldarelNumControlACSIAddr1.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlACSIAddr1.TabIndex = 6;
            meldarelNumControlACSIAddr1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlACSIAddr1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlACSIAddr1.TitleText = "";
            meldarelNumControlACSIAddr1.TitleWidth = 57;
            meldarelNumControlACSIAddr1.Value = new decimal(new int[] { 32, 0, 0, 0 });
            meldarelNumControlACSIAddr1.ValueChanged += meldarelCheckVirtualMic_Changed;
            // 
            // meldarelCheckBusy1
            // 
            meldarelCheckBusy1.Checked = false;
            meldarelCheckBusy1.EditModeActive = false;
            meldarelCheckBusy1.Location = new System.Drawing.Point(23, 217);
            meldarelCheckBusy1.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckBusy1.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheckBusy1.Name = "meldarelCheckBusy1";
            meldarelCheckBusy1.ReadOnly = false;
            meldarelCheckBusy1.Size = new System.Drawing.Size(109, 21);
            meldarelCheckBusy1.TabIndex = 11;
            meldarelCheckBusy1.TitleText = "Use GPIO:";
            meldarelCheckBusy1.TitleWidth = 75;
            // 
            // rbGPIO1
            // 
            rbGPIO1.AutoSize = true;
            rbGPIO1.Checked = true;
            rbGPIO1.Enabled = false;
            rbGPIO1.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbGPIO1.Location = new System.Drawing.Point(47, 137);
            rbGPIO1.Name = "rbGPIO1";
            rbGPIO1.Size = new System.Drawing.Size(51, 17);
            rbGPIO1.TabIndex = 7;
            rbGPIO1.TabStop = true;
            rbGPIO1.Text = "GPIO";
            rbGPIO1.UseVisualStyleBackColor = true;
            // 
            // rbAudioLvl1
            // 
            rbAudioLvl1.AutoSize = true;
            rbAudioLvl1.Enabled = false;
            rbAudioLvl1.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbAudioLvl1.Location = new System.Drawing.Point(47, 159);
            rbAudioLvl1.Name = "rbAudioLvl1";
            rbAudioLvl1.Size = new System.Drawing.Size(131, 17);
            rbAudioLvl1.TabIndex = 10;
            rbAudioLvl1.Text = "Audio Level Detector";
            rbAudioLvl1.UseVisualStyleBackColor = true;
            // 
            // labelGPIOIdBusy1
            // 
            labelGPIOIdBusy1.AutoSize = true;
            labelGPIOIdBusy1.Location = new System.Drawing.Point(132, 220);
            labelGPIOIdBusy1.Name = "labelGPIOIdBusy1";
            labelGPIOIdBusy1.Size = new System.Drawing.Size(45, 14);
            labelGPIOIdBusy1.TabIndex = 113;
            labelGPIOIdBusy1.Text = "GPIO Id:";
            // 
            // meldarelNCGPIOIdBusy1
            // 
            meldarelNCGPIOIdBusy1.EditModeActive = false;
            meldarelNCGPIOIdBusy1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdBusy1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy1.Location = new System.Drawing.Point(120, 216);
            meldarelNCGPIOIdBusy1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNCGPIOIdBusy1.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            meldarelNCGPIOIdBusy1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdBusy1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNCGPIOIdBusy1.Name = "meldarelNCGPIOIdBusy1";
            meldarelNCGPIOIdBusy1.ReadOnly = false;
            meldarelNCGPIOIdBusy1.Size = new System.Drawing.Size(112, 21);
            meldarelNCGPIOIdBusy1.TabIndex = 12;
            meldarelNCGPIOIdBusy1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNCGPIOIdBusy1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdBusy1.TitleText = "";
            meldarelNCGPIOIdBusy1.TitleWidth = 57;
            meldarelNCGPIOIdBusy1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelButtonId1
            // 
            labelButtonId1.AutoSize = true;
            labelButtonId1.Location = new System.Drawing.Point(77, 79);
            labelButtonId1.Name = "labelButtonId1";
            labelButtonId1.Size = new System.Drawing.Size(52, 14);
            labelButtonId1.TabIndex = 111;
            labelButtonId1.Text = "Button Id:";
            // 
            // meldarelNumControlButtonId1
            // 
            meldarelNumControlButtonId1.EditModeActive = false;
            meldarelNumControlButtonId1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonId1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId1.Location = new System.Drawing.Point(75, 75);
            meldarelNumControlButtonId1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlButtonId1.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            meldarelNumControlButtonId1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlButtonId1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlButtonId1.Name = "meldarelNumControlButtonId1";
            meldarelNumControlButtonId1.ReadOnly = false;
            meldarelNumControlButtonId1.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlButtonId1.TabIndex = 5;
            meldarelNumControlButtonId1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlButtonId1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlButtonId1.TitleText = "";
            meldarelNumControlButtonId1.TitleWidth = 57;
            meldarelNumControlButtonId1.Value = new decimal(new int[] { 32, 0, 0, 0 });
            // 
            // labelGPIOIdTalk1
            // 
            labelGPIOIdTalk1.AutoSize = true;
            labelGPIOIdTalk1.Location = new System.Drawing.Point(132, 139);
            labelGPIOIdTalk1.Name = "labelGPIOIdTalk1";
            labelGPIOIdTalk1.Size = new System.Drawing.Size(45, 14);
            labelGPIOIdTalk1.TabIndex = 109;
            labelGPIOIdTalk1.Text = "GPIO Id:";
            // 
            // meldarelNCGPIOIdTalk1
            // 
            meldarelNCGPIOIdTalk1.EditModeActive = false;
            meldarelNCGPIOIdTalk1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdTalk1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk1.Location = new System.Drawing.Point(120, 135);
            meldarelNCGPIOIdTalk1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNCGPIOIdTalk1.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
            meldarelNCGPIOIdTalk1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNCGPIOIdTalk1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNCGPIOIdTalk1.Name = "meldarelNCGPIOIdTalk1";
            meldarelNCGPIOIdTalk1.ReadOnly = false;
            meldarelNCGPIOIdTalk1.Size = new System.Drawing.Size(112, 21);
            meldarelNCGPIOIdTalk1.TabIndex = 8;
            meldarelNCGPIOIdTalk1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNCGPIOIdTalk1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNCGPIOIdTalk1.TitleText = "";
            meldarelNCGPIOIdTalk1.TitleWidth = 57;
            meldarelNCGPIOIdTalk1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelTalk1
            // 
            labelTalk1.AutoSize = true;
            labelTalk1.Location = new System.Drawing.Point(26, 115);
            labelTalk1.Name = "labelTalk1";
            labelTalk1.Size = new System.Drawing.Size(86, 14);
            labelTalk1.TabIndex = 108;
            labelTalk1.Text = "TALK Activation:";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(317, 297);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(45, 14);
            label15.TabIndex = 99;
            label15.Text = "GPIO Id:";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(64, 295);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(52, 14);
            label16.TabIndex = 94;
            label16.Text = "Button Id:";
            // 
            // meldarelCheck1
            // 
            meldarelCheck1.Checked = false;
            meldarelCheck1.EditModeActive = false;
            meldarelCheck1.Location = new System.Drawing.Point(20, 25);
            meldarelCheck1.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheck1.MinimumSize = new System.Drawing.Size(51, 20);
            meldarelCheck1.Name = "meldarelCheck1";
            meldarelCheck1.ReadOnly = false;
            meldarelCheck1.Size = new System.Drawing.Size(218, 21);
            meldarelCheck1.TabIndex = 2;
            meldarelCheck1.TitleText = "Enable Virtual Mic 1:";
            meldarelCheck1.TitleWidth = 110;
            // 
            // meldarelNumControlTimeout1
            // 
            meldarelNumControlTimeout1.EditModeActive = false;
            meldarelNumControlTimeout1.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout1.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumControlTimeout1.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout1.Location = new System.Drawing.Point(246, 51);
            meldarelNumControlTimeout1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlTimeout1.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            meldarelNumControlTimeout1.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            meldarelNumControlTimeout1.MinimumSize = new System.Drawing.Size(44, 19);
            meldarelNumControlTimeout1.Name = "meldarelNumControlTimeout1";
            meldarelNumControlTimeout1.ReadOnly = false;
            meldarelNumControlTimeout1.Size = new System.Drawing.Size(112, 21);
            meldarelNumControlTimeout1.TabIndex = 128;
            meldarelNumControlTimeout1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumControlTimeout1.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumControlTimeout1.TitleText = "";
            meldarelNumControlTimeout1.TitleWidth = 57;
            meldarelNumControlTimeout1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            // 
            // panel17
            // 
            panel17.BackColor = System.Drawing.Color.Transparent;
            panel17.Controls.Add(rBGenericMic);
            panel17.Controls.Add(rbA1MicBus);
            panel17.Location = new System.Drawing.Point(288, 40);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(176, 27);
            panel17.TabIndex = 143;
            // 
            // rBGenericMic
            // 
            rBGenericMic.AutoSize = true;
            rBGenericMic.Checked = true;
            rBGenericMic.Enabled = false;
            rBGenericMic.Font = new System.Drawing.Font("Segoe UI", 8F);
            rBGenericMic.Location = new System.Drawing.Point(5, 6);
            rBGenericMic.Name = "rBGenericMic";
            rBGenericMic.Size = new System.Drawing.Size(85, 17);
            rBGenericMic.TabIndex = 2;
            rBGenericMic.TabStop = true;
            rBGenericMic.Text = "Generic Mic";
            rBGenericMic.UseVisualStyleBackColor = true;
            rBGenericMic.CheckedChanged += RBGenericMic_CheckedChanged;
            // 
            // rbA1MicBus
            // 
            rbA1MicBus.AutoSize = true;
            rbA1MicBus.Enabled = false;
            rbA1MicBus.Font = new System.Drawing.Font("Segoe UI", 8F);
            rbA1MicBus.Location = new System.Drawing.Point(94, 6);
            rbA1MicBus.Name = "rbA1MicBus";
            rbA1MicBus.Size = new System.Drawing.Size(81, 17);
            rbA1MicBus.TabIndex = 3;
            rbA1MicBus.Text = "A1 Mic Bus";
            rbA1MicBus.UseVisualStyleBackColor = true;
            // 
            // formVirtualMic
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1216, 845);
            Controls.Add(panel17);
            Controls.Add(groupBoxTrigger);
            Controls.Add(groupBoxCH2);
            Controls.Add(AcsiDisabledLabel);
            Controls.Add(meldarelEditBar1);
            Controls.Add(groupBoxA1MicBus);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "formVirtualMic";
            Text = "formExample";
            FormClosing += formVirtualMic_FormClosing;
            groupBoxA1MicBus.ResumeLayout(false);
            groupBoxA1MicBus.PerformLayout();
            panel13.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupBoxCH2.ResumeLayout(false);
            groupBoxCH2.PerformLayout();
            groupBoxTrigger.ResumeLayout(false);
            groupBoxTrigger.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private meldarelEditBar meldarelEditBar1;
        private System.Windows.Forms.Timer timerRefresco;
        private System.Windows.Forms.Label AcsiDisabledLabel;
        private System.Windows.Forms.GroupBox groupBoxA1MicBus;
        private System.Windows.Forms.Panel ledVirtualMic14;
        private System.Windows.Forms.Panel ledVirtualMic13;
        private System.Windows.Forms.Panel ledVirtualMic12;
        private System.Windows.Forms.Panel ledVirtualMic11;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label labelButtonIdA1Bus4;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTimeout0A1Bus;
        private meldarelCheckControl meldarelCheckControlTimeoutA1Bus;
        private System.Windows.Forms.Label label18;
        private meldarelNumControl meldarelNumControlACSIAddrA1Bus;
        private meldarelNumControl meldarelNumControlButtonIdA1Bus4;
        private meldarelCheckControl meldarelCheckA1Bus4;
        private System.Windows.Forms.Label labelButtonIdA1Bus3;
        private meldarelNumControl meldarelNumControlButtonIdA1Bus3;
        private meldarelCheckControl meldarelCheckA1Bus3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelButtonIdA1Bus2;
        private meldarelNumControl meldarelNumControlButtonIdA1Bus2;
        private meldarelCheckControl meldarelCheckA1Bus2;
        private System.Windows.Forms.Label labelButtonIdA1Bus1;
        private meldarelNumControl meldarelNumControlButtonIdA1Bus1;
        private System.Windows.Forms.Label labelTalkA1;
        private meldarelCheckControl meldarelCheckA1Bus1;
        private meldarelNumControl meldarelNumControlTimeoutA1Bus;
        private System.Windows.Forms.GroupBox groupBoxCH2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelLvl2;
        private System.Windows.Forms.Panel ledVirtualMic2;
        private System.Windows.Forms.Label labelVumValue2;
        private System.Windows.Forms.Label labelTimeout02;
        private meldarelCheckControl meldarelCheckControlTimeout2;
        private System.Windows.Forms.Label labelActivationLvl2;
        private System.Windows.Forms.ComboBox cBActivationLvlBusy2;
        private System.Windows.Forms.ComboBox cBActivationLvlTalk2;
        private System.Windows.Forms.Label labelActivationBusy2;
        private System.Windows.Forms.Label labelActivationTalk2;
        private System.Windows.Forms.Label labelACSIAddr2;
        private meldarelNumControl meldarelNumControlACSIAddr2;
        private meldarelCheckControl meldarelCheckBusy2;
        private System.Windows.Forms.RadioButton rbGPIO2;
        private System.Windows.Forms.RadioButton rbAudioLvl2;
        private System.Windows.Forms.Label labelGPIOIdBusy2;
        private meldarelNumControl meldarelNCGPIOIdBusy2;
        private System.Windows.Forms.Label labelButtonId2;
        private meldarelNumControl meldarelNumControlButtonId2;
        private System.Windows.Forms.Label labelGPIOIdTalk2;
        private meldarelNumControl meldarelNCGPIOIdTalk2;
        private System.Windows.Forms.Label labelTalk2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label22;
        private meldarelCheckControl meldarelCheck2;
        private meldarelNumControl meldarelNumControlTimeout2;
        private System.Windows.Forms.GroupBox groupBoxTrigger;
        private System.Windows.Forms.Label labelACSIAddr3;
        private meldarelNumControl meldarelNumControlACSIAddr3;
        private System.Windows.Forms.Label labelGPIOTrigger;
        private System.Windows.Forms.ComboBox cBActivationLvl8Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl7Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl6Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl5Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl4Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl3Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl2Trigger;
        private System.Windows.Forms.ComboBox cBActivationLvl1Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO8Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO7Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO6Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO5Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO4Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO3Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO2Trigger;
        private meldarelCheckControl meldarelCheckControlGPIO1Trigger;
        private meldarelNumControl meldarelNumButtonID7Trigger;
        private meldarelNumControl meldarelNumButtonID6Trigger;
        private meldarelNumControl meldarelNumButtonID5Trigger;
        private meldarelNumControl meldarelNumButtonID4Trigger;
        private meldarelNumControl meldarelNumButtonID3Trigger;
        private meldarelNumControl meldarelNumButtonID2Trigger;
        private meldarelNumControl meldarelNumButtonID1Trigger;
        private meldarelNumControl meldarelNumButtonID8Trigger;
        private System.Windows.Forms.Label labelButtonID;
        private System.Windows.Forms.Label labelActivationLvlTrigger;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label labelLvl1;
        private System.Windows.Forms.Panel ledVirtualMic1;
        private System.Windows.Forms.Label labelVumValue1;
        private System.Windows.Forms.Label labelTimeout01;
        private meldarelCheckControl meldarelCheckControlTimeout1;
        private System.Windows.Forms.Label labelActivationLvl1;
        private System.Windows.Forms.ComboBox cBActivationLvlBusy1;
        private System.Windows.Forms.ComboBox cBActivationLvlTalk1;
        private System.Windows.Forms.Label labelActivationBusy1;
        private System.Windows.Forms.Label labelActivationTalk1;
        private System.Windows.Forms.Label labelACSIAddr1;
        private meldarelNumControl meldarelNumControlACSIAddr1;
        private meldarelCheckControl meldarelCheckBusy1;
        private System.Windows.Forms.RadioButton rbGPIO1;
        private System.Windows.Forms.RadioButton rbAudioLvl1;
        private System.Windows.Forms.Label labelGPIOIdBusy1;
        private meldarelNumControl meldarelNCGPIOIdBusy1;
        private System.Windows.Forms.Label labelButtonId1;
        private meldarelNumControl meldarelNumControlButtonId1;
        private System.Windows.Forms.Label labelGPIOIdTalk1;
        private meldarelNumControl meldarelNCGPIOIdTalk1;
        private System.Windows.Forms.Label labelTalk1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private meldarelCheckControl meldarelCheck1;
        private meldarelNumControl meldarelNumControlTimeout1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.RadioButton rBGenericMic;
        private System.Windows.Forms.RadioButton rbA1MicBus;
    }
}
