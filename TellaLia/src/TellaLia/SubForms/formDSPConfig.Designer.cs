namespace TellaLia.SubForms
{
    partial class formDSPConfig
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelAudioRuntime;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDiscard;
        private System.Windows.Forms.GroupBox groupInput1;
        private System.Windows.Forms.Label labelVolumeTitle1;
        private System.Windows.Forms.TrackBar tbVolume1;
        private System.Windows.Forms.Label labelVolume1;
        private meldarelCheckControl chBoxMute1;
        private meldarelCheckControl meldarelCheckControlEnableEq1;
        private meldarelNumControl meldarelNumFrequency1;
        private System.Windows.Forms.ComboBox cBFilterType1;
        private meldarelNumControl meldarelNumQ1;
        private System.Windows.Forms.TrackBar trackbarEq1;
        private System.Windows.Forms.Label labelGain1;
        private meldarelNumControl meldarelNumFrequency2;
        private System.Windows.Forms.ComboBox cBFilterType2;
        private meldarelNumControl meldarelNumQ2;
        private System.Windows.Forms.TrackBar trackbarEq2;
        private System.Windows.Forms.Label labelGain2;
        private meldarelNumControl meldarelNumFrequency3;
        private System.Windows.Forms.ComboBox cBFilterType3;
        private meldarelNumControl meldarelNumQ3;
        private System.Windows.Forms.TrackBar trackbarEq3;
        private System.Windows.Forms.Label labelGain3;
        private TellaLia.CustomControls.meldarelEqPlotControl plotControlEq1;
        private meldarelCheckControl chBoxHPFEnabled1;
        private meldarelNumControl freqHPF1;
        private System.Windows.Forms.CheckBox chBoxAttenuator1;
        private System.Windows.Forms.CheckBox chBoxBoost1;
        private System.Windows.Forms.NumericUpDown numBoost1;
        private System.Windows.Forms.Label labelLevelDetector1;
        private meldarelNumControl meldarelNumControlRms1;
        private meldarelNumControl meldarelNumControlHold1;
        private meldarelNumControl meldarelNumControlDecay1;
        private meldarelNumControl meldarelNumControlThreshold1;
        private System.Windows.Forms.GroupBox groupInput2;
        private System.Windows.Forms.Label labelVolumeTitle2;
        private System.Windows.Forms.TrackBar tbVolume2;
        private System.Windows.Forms.Label labelVolume2;
        private meldarelCheckControl chBoxMute2;
        private meldarelCheckControl meldarelCheckControlEnableEq2;
        private System.Windows.Forms.Label labelAcsiInput;
        private meldarelNumControl meldarelNumFrequency4;
        private System.Windows.Forms.ComboBox cBFilterType4;
        private meldarelNumControl meldarelNumQ4;
        private System.Windows.Forms.TrackBar trackbarEq4;
        private System.Windows.Forms.Label labelGain4;
        private meldarelNumControl meldarelNumFrequency5;
        private System.Windows.Forms.ComboBox cBFilterType5;
        private meldarelNumControl meldarelNumQ5;
        private System.Windows.Forms.TrackBar trackbarEq5;
        private System.Windows.Forms.Label labelGain5;
        private meldarelNumControl meldarelNumFrequency6;
        private System.Windows.Forms.ComboBox cBFilterType6;
        private meldarelNumControl meldarelNumQ6;
        private System.Windows.Forms.TrackBar trackbarEq6;
        private System.Windows.Forms.Label labelGain6;
        private TellaLia.CustomControls.meldarelEqPlotControl plotControlEq2;
        private meldarelCheckControl chBoxHPFEnabled2;
        private meldarelNumControl freqHPF2;
        private System.Windows.Forms.CheckBox chBoxAttenuator2;
        private System.Windows.Forms.CheckBox chBoxBoost2;
        private System.Windows.Forms.NumericUpDown numBoost2;
        private System.Windows.Forms.Label labelLevelDetector2;
        private meldarelNumControl meldarelNumControlRms2;
        private meldarelNumControl meldarelNumControlHold2;
        private meldarelNumControl meldarelNumControlDecay2;
        private meldarelNumControl meldarelNumControlThreshold2;
        private System.Windows.Forms.GroupBox groupOutput1;
        private System.Windows.Forms.Label labelVolumeTitle3;
        private System.Windows.Forms.TrackBar tbVolume3;
        private System.Windows.Forms.Label labelVolume3;
        private meldarelCheckControl chBoxMute3;
        private meldarelCheckControl meldarelCheckControlEnableEq3;
        private meldarelNumControl meldarelNumFrequency7;
        private System.Windows.Forms.ComboBox cBFilterType7;
        private meldarelNumControl meldarelNumQ7;
        private System.Windows.Forms.TrackBar trackbarEq7;
        private System.Windows.Forms.Label labelGain7;
        private meldarelNumControl meldarelNumFrequency8;
        private System.Windows.Forms.ComboBox cBFilterType8;
        private meldarelNumControl meldarelNumQ8;
        private System.Windows.Forms.TrackBar trackbarEq8;
        private System.Windows.Forms.Label labelGain8;
        private meldarelNumControl meldarelNumFrequency9;
        private System.Windows.Forms.ComboBox cBFilterType9;
        private meldarelNumControl meldarelNumQ9;
        private System.Windows.Forms.TrackBar trackbarEq9;
        private System.Windows.Forms.Label labelGain9;
        private TellaLia.CustomControls.meldarelEqPlotControl plotControlEq3;
        private System.Windows.Forms.GroupBox groupOutput2;
        private System.Windows.Forms.Label labelVolumeTitle4;
        private System.Windows.Forms.TrackBar tbVolume4;
        private System.Windows.Forms.Label labelVolume4;
        private meldarelCheckControl chBoxMute4;
        private meldarelCheckControl meldarelCheckControlEnableEq4;
        private System.Windows.Forms.Label labelAcsiOutput;
        private meldarelNumControl meldarelNumFrequency10;
        private System.Windows.Forms.ComboBox cBFilterType10;
        private meldarelNumControl meldarelNumQ10;
        private System.Windows.Forms.TrackBar trackbarEq10;
        private System.Windows.Forms.Label labelGain10;
        private meldarelNumControl meldarelNumFrequency11;
        private System.Windows.Forms.ComboBox cBFilterType11;
        private meldarelNumControl meldarelNumQ11;
        private System.Windows.Forms.TrackBar trackbarEq11;
        private System.Windows.Forms.Label labelGain11;
        private meldarelNumControl meldarelNumFrequency12;
        private System.Windows.Forms.ComboBox cBFilterType12;
        private meldarelNumControl meldarelNumQ12;
        private System.Windows.Forms.TrackBar trackbarEq12;
        private System.Windows.Forms.Label labelGain12;
        private TellaLia.CustomControls.meldarelEqPlotControl plotControlEq4;
        private System.Windows.Forms.Timer timerRefresco;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            labelAudioRuntime = new System.Windows.Forms.Label();
            btnSave = new System.Windows.Forms.Button();
            btnDiscard = new System.Windows.Forms.Button();
            groupInput1 = new System.Windows.Forms.GroupBox();
            labelVolumeTitle1 = new System.Windows.Forms.Label();
            tbVolume1 = new System.Windows.Forms.TrackBar();
            labelVolume1 = new System.Windows.Forms.Label();
            chBoxMute1 = new meldarelCheckControl();
            meldarelCheckControlEnableEq1 = new meldarelCheckControl();
            meldarelNumFrequency1 = new meldarelNumControl();
            cBFilterType1 = new System.Windows.Forms.ComboBox();
            meldarelNumQ1 = new meldarelNumControl();
            trackbarEq1 = new System.Windows.Forms.TrackBar();
            labelGain1 = new System.Windows.Forms.Label();
            meldarelNumFrequency2 = new meldarelNumControl();
            cBFilterType2 = new System.Windows.Forms.ComboBox();
            meldarelNumQ2 = new meldarelNumControl();
            trackbarEq2 = new System.Windows.Forms.TrackBar();
            labelGain2 = new System.Windows.Forms.Label();
            meldarelNumFrequency3 = new meldarelNumControl();
            cBFilterType3 = new System.Windows.Forms.ComboBox();
            meldarelNumQ3 = new meldarelNumControl();
            trackbarEq3 = new System.Windows.Forms.TrackBar();
            labelGain3 = new System.Windows.Forms.Label();
            plotControlEq1 = new TellaLia.CustomControls.meldarelEqPlotControl();
            chBoxHPFEnabled1 = new meldarelCheckControl();
            freqHPF1 = new meldarelNumControl();
            chBoxAttenuator1 = new System.Windows.Forms.CheckBox();
            chBoxBoost1 = new System.Windows.Forms.CheckBox();
            numBoost1 = new System.Windows.Forms.NumericUpDown();
            labelLevelDetector1 = new System.Windows.Forms.Label();
            meldarelNumControlRms1 = new meldarelNumControl();
            meldarelNumControlHold1 = new meldarelNumControl();
            meldarelNumControlDecay1 = new meldarelNumControl();
            meldarelNumControlThreshold1 = new meldarelNumControl();
            groupInput2 = new System.Windows.Forms.GroupBox();
            labelVolumeTitle2 = new System.Windows.Forms.Label();
            tbVolume2 = new System.Windows.Forms.TrackBar();
            labelVolume2 = new System.Windows.Forms.Label();
            chBoxMute2 = new meldarelCheckControl();
            meldarelCheckControlEnableEq2 = new meldarelCheckControl();
            labelAcsiInput = new System.Windows.Forms.Label();
            meldarelNumFrequency4 = new meldarelNumControl();
            cBFilterType4 = new System.Windows.Forms.ComboBox();
            meldarelNumQ4 = new meldarelNumControl();
            trackbarEq4 = new System.Windows.Forms.TrackBar();
            labelGain4 = new System.Windows.Forms.Label();
            meldarelNumFrequency5 = new meldarelNumControl();
            cBFilterType5 = new System.Windows.Forms.ComboBox();
            meldarelNumQ5 = new meldarelNumControl();
            trackbarEq5 = new System.Windows.Forms.TrackBar();
            labelGain5 = new System.Windows.Forms.Label();
            meldarelNumFrequency6 = new meldarelNumControl();
            cBFilterType6 = new System.Windows.Forms.ComboBox();
            meldarelNumQ6 = new meldarelNumControl();
            trackbarEq6 = new System.Windows.Forms.TrackBar();
            labelGain6 = new System.Windows.Forms.Label();
            plotControlEq2 = new TellaLia.CustomControls.meldarelEqPlotControl();
            chBoxHPFEnabled2 = new meldarelCheckControl();
            freqHPF2 = new meldarelNumControl();
            chBoxAttenuator2 = new System.Windows.Forms.CheckBox();
            chBoxBoost2 = new System.Windows.Forms.CheckBox();
            numBoost2 = new System.Windows.Forms.NumericUpDown();
            labelLevelDetector2 = new System.Windows.Forms.Label();
            meldarelNumControlRms2 = new meldarelNumControl();
            meldarelNumControlHold2 = new meldarelNumControl();
            meldarelNumControlDecay2 = new meldarelNumControl();
            meldarelNumControlThreshold2 = new meldarelNumControl();
            groupOutput1 = new System.Windows.Forms.GroupBox();
            labelVolumeTitle3 = new System.Windows.Forms.Label();
            tbVolume3 = new System.Windows.Forms.TrackBar();
            labelVolume3 = new System.Windows.Forms.Label();
            chBoxMute3 = new meldarelCheckControl();
            meldarelCheckControlEnableEq3 = new meldarelCheckControl();
            meldarelNumFrequency7 = new meldarelNumControl();
            cBFilterType7 = new System.Windows.Forms.ComboBox();
            meldarelNumQ7 = new meldarelNumControl();
            trackbarEq7 = new System.Windows.Forms.TrackBar();
            labelGain7 = new System.Windows.Forms.Label();
            meldarelNumFrequency8 = new meldarelNumControl();
            cBFilterType8 = new System.Windows.Forms.ComboBox();
            meldarelNumQ8 = new meldarelNumControl();
            trackbarEq8 = new System.Windows.Forms.TrackBar();
            labelGain8 = new System.Windows.Forms.Label();
            meldarelNumFrequency9 = new meldarelNumControl();
            cBFilterType9 = new System.Windows.Forms.ComboBox();
            meldarelNumQ9 = new meldarelNumControl();
            trackbarEq9 = new System.Windows.Forms.TrackBar();
            labelGain9 = new System.Windows.Forms.Label();
            plotControlEq3 = new TellaLia.CustomControls.meldarelEqPlotControl();
            groupOutput2 = new System.Windows.Forms.GroupBox();
            labelVolumeTitle4 = new System.Windows.Forms.Label();
            tbVolume4 = new System.Windows.Forms.TrackBar();
            labelVolume4 = new System.Windows.Forms.Label();
            chBoxMute4 = new meldarelCheckControl();
            meldarelCheckControlEnableEq4 = new meldarelCheckControl();
            labelAcsiOutput = new System.Windows.Forms.Label();
            meldarelNumFrequency10 = new meldarelNumControl();
            cBFilterType10 = new System.Windows.Forms.ComboBox();
            meldarelNumQ10 = new meldarelNumControl();
            trackbarEq10 = new System.Windows.Forms.TrackBar();
            labelGain10 = new System.Windows.Forms.Label();
            meldarelNumFrequency11 = new meldarelNumControl();
            cBFilterType11 = new System.Windows.Forms.ComboBox();
            meldarelNumQ11 = new meldarelNumControl();
            trackbarEq11 = new System.Windows.Forms.TrackBar();
            labelGain11 = new System.Windows.Forms.Label();
            meldarelNumFrequency12 = new meldarelNumControl();
            cBFilterType12 = new System.Windows.Forms.ComboBox();
            meldarelNumQ12 = new meldarelNumControl();
            trackbarEq12 = new System.Windows.Forms.TrackBar();
            labelGain12 = new System.Windows.Forms.Label();
            plotControlEq4 = new TellaLia.CustomControls.meldarelEqPlotControl();
            timerRefresco = new System.Windows.Forms.Timer(components);
            groupInput1.SuspendLayout();
            groupInput2.SuspendLayout();
            groupOutput1.SuspendLayout();
            groupOutput2.SuspendLayout();
            SuspendLayout();
            // 
            // labelAudioRuntime
            // 
            labelAudioRuntime.AutoSize = false;
            labelAudioRuntime.Location = new System.Drawing.Point(12, 10);
            labelAudioRuntime.Size = new System.Drawing.Size(520, 16);
            labelAudioRuntime.TabIndex = 1;
            labelAudioRuntime.Text = "The runtime settings differ from the settings saved on the device.";
            labelAudioRuntime.ForeColor = TelteTor.UiColors.WarningText;
            labelAudioRuntime.Visible = false;
            labelAudioRuntime.Name = "labelAudioRuntime";
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(770, 6);
            btnSave.Size = new System.Drawing.Size(120, 25);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save to device";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Visible = false;
            btnSave.Name = "btnSave";
            btnSave.Click += btnSave_Click;
            // 
            // btnDiscard
            // 
            btnDiscard.Location = new System.Drawing.Point(896, 6);
            btnDiscard.Size = new System.Drawing.Size(120, 25);
            btnDiscard.TabIndex = 3;
            btnDiscard.Text = "Discard changes";
            btnDiscard.UseVisualStyleBackColor = true;
            btnDiscard.Visible = false;
            btnDiscard.Name = "btnDiscard";
            btnDiscard.Click += btnDiscard_Click;
            // 
            // groupInput1
            // 
            groupInput1.Controls.Add(labelVolumeTitle1);
            groupInput1.Controls.Add(tbVolume1);
            groupInput1.Controls.Add(labelVolume1);
            groupInput1.Controls.Add(chBoxMute1);
            groupInput1.Controls.Add(meldarelCheckControlEnableEq1);
            groupInput1.Controls.Add(meldarelNumFrequency1);
            groupInput1.Controls.Add(cBFilterType1);
            groupInput1.Controls.Add(meldarelNumQ1);
            groupInput1.Controls.Add(trackbarEq1);
            groupInput1.Controls.Add(labelGain1);
            groupInput1.Controls.Add(meldarelNumFrequency2);
            groupInput1.Controls.Add(cBFilterType2);
            groupInput1.Controls.Add(meldarelNumQ2);
            groupInput1.Controls.Add(trackbarEq2);
            groupInput1.Controls.Add(labelGain2);
            groupInput1.Controls.Add(meldarelNumFrequency3);
            groupInput1.Controls.Add(cBFilterType3);
            groupInput1.Controls.Add(meldarelNumQ3);
            groupInput1.Controls.Add(trackbarEq3);
            groupInput1.Controls.Add(labelGain3);
            groupInput1.Controls.Add(plotControlEq1);
            groupInput1.Controls.Add(chBoxHPFEnabled1);
            groupInput1.Controls.Add(freqHPF1);
            groupInput1.Controls.Add(chBoxAttenuator1);
            groupInput1.Controls.Add(chBoxBoost1);
            groupInput1.Controls.Add(numBoost1);
            groupInput1.Controls.Add(labelLevelDetector1);
            groupInput1.Controls.Add(meldarelNumControlRms1);
            groupInput1.Controls.Add(meldarelNumControlHold1);
            groupInput1.Controls.Add(meldarelNumControlDecay1);
            groupInput1.Controls.Add(meldarelNumControlThreshold1);
            groupInput1.Location = new System.Drawing.Point(6, 36);
            groupInput1.Size = new System.Drawing.Size(508, 320);
            groupInput1.TabIndex = 4;
            groupInput1.TabStop = false;
            groupInput1.Text = "Input 1: CH1 analog audio in";
            groupInput1.Name = "groupInput1";
            // 
            // labelVolumeTitle1
            // 
            labelVolumeTitle1.AutoSize = false;
            labelVolumeTitle1.Location = new System.Drawing.Point(6, 18);
            labelVolumeTitle1.Size = new System.Drawing.Size(56, 14);
            labelVolumeTitle1.TabIndex = 5;
            labelVolumeTitle1.Text = "Volume";
            labelVolumeTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolumeTitle1.Name = "labelVolumeTitle1";
            // 
            // tbVolume1
            // 
            tbVolume1.AutoSize = false;
            tbVolume1.LargeChange = 10;
            tbVolume1.Location = new System.Drawing.Point(14, 34);
            tbVolume1.Maximum = 10;
            tbVolume1.Minimum = -100;
            tbVolume1.Orientation = System.Windows.Forms.Orientation.Vertical;
            tbVolume1.Size = new System.Drawing.Size(40, 170);
            tbVolume1.TabIndex = 6;
            tbVolume1.TickFrequency = 10;
            tbVolume1.Name = "tbVolume1";
            tbVolume1.ValueChanged += TbVolume1_ValueChanged;
            // 
            // labelVolume1
            // 
            labelVolume1.AutoSize = false;
            labelVolume1.Location = new System.Drawing.Point(6, 206);
            labelVolume1.Size = new System.Drawing.Size(56, 14);
            labelVolume1.TabIndex = 7;
            labelVolume1.Text = "0";
            labelVolume1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolume1.Name = "labelVolume1";
            // 
            // chBoxMute1
            // 
            chBoxMute1.Checked = false;
            chBoxMute1.EditModeActive = true;
            chBoxMute1.Location = new System.Drawing.Point(2, 222);
            chBoxMute1.Margin = new System.Windows.Forms.Padding(0);
            chBoxMute1.Size = new System.Drawing.Size(60, 23);
            chBoxMute1.TabIndex = 8;
            chBoxMute1.TitleText = "Mute";
            chBoxMute1.TitleWidth = 32;
            chBoxMute1.Name = "chBoxMute1";
            // 
            // meldarelCheckControlEnableEq1
            // 
            meldarelCheckControlEnableEq1.Checked = false;
            meldarelCheckControlEnableEq1.EditModeActive = true;
            meldarelCheckControlEnableEq1.Location = new System.Drawing.Point(66, 14);
            meldarelCheckControlEnableEq1.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlEnableEq1.Size = new System.Drawing.Size(95, 23);
            meldarelCheckControlEnableEq1.TabIndex = 9;
            meldarelCheckControlEnableEq1.TitleText = "EQ enabled:";
            meldarelCheckControlEnableEq1.TitleWidth = 72;
            meldarelCheckControlEnableEq1.Name = "meldarelCheckControlEnableEq1";
            // 
            // meldarelNumFrequency1
            // 
            meldarelNumFrequency1.EditModeActive = true;
            meldarelNumFrequency1.Location = new System.Drawing.Point(66, 40);
            meldarelNumFrequency1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency1.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency1.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency1.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency1.TabIndex = 10;
            meldarelNumFrequency1.TitleText = "Freq (Hz):";
            meldarelNumFrequency1.TitleWidth = 60;
            meldarelNumFrequency1.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency1.Name = "meldarelNumFrequency1";
            meldarelNumFrequency1.ValueChanged += EqInput1_ValueChanged;
            // 
            // cBFilterType1
            // 
            cBFilterType1.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType1.FormattingEnabled = true;
            cBFilterType1.Location = new System.Drawing.Point(197, 41);
            cBFilterType1.Size = new System.Drawing.Size(100, 22);
            cBFilterType1.TabIndex = 11;
            cBFilterType1.Name = "cBFilterType1";
            cBFilterType1.SelectedIndexChanged += EqInput1_ValueChanged;
            // 
            // meldarelNumQ1
            // 
            meldarelNumQ1.EditModeActive = true;
            meldarelNumQ1.Location = new System.Drawing.Point(300, 40);
            meldarelNumQ1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ1.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ1.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ1.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ1.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ1.TabIndex = 12;
            meldarelNumQ1.TitleText = "Q:";
            meldarelNumQ1.TitleWidth = 20;
            meldarelNumQ1.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ1.Name = "meldarelNumQ1";
            meldarelNumQ1.ValueChanged += EqInput1_ValueChanged;
            // 
            // trackbarEq1
            // 
            trackbarEq1.AutoSize = false;
            trackbarEq1.LargeChange = 2;
            trackbarEq1.Location = new System.Drawing.Point(382, 39);
            trackbarEq1.Maximum = 10;
            trackbarEq1.Minimum = -10;
            trackbarEq1.Size = new System.Drawing.Size(88, 26);
            trackbarEq1.TabIndex = 13;
            trackbarEq1.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq1.Name = "trackbarEq1";
            trackbarEq1.ValueChanged += trackbarEq1_Scroll;
            // 
            // labelGain1
            // 
            labelGain1.AutoSize = false;
            labelGain1.Location = new System.Drawing.Point(472, 44);
            labelGain1.Size = new System.Drawing.Size(30, 14);
            labelGain1.TabIndex = 14;
            labelGain1.Text = "0";
            labelGain1.Name = "labelGain1";
            // 
            // meldarelNumFrequency2
            // 
            meldarelNumFrequency2.EditModeActive = true;
            meldarelNumFrequency2.Location = new System.Drawing.Point(66, 68);
            meldarelNumFrequency2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency2.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency2.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency2.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency2.TabIndex = 15;
            meldarelNumFrequency2.TitleText = "Freq (Hz):";
            meldarelNumFrequency2.TitleWidth = 60;
            meldarelNumFrequency2.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency2.Name = "meldarelNumFrequency2";
            meldarelNumFrequency2.ValueChanged += EqInput1_ValueChanged;
            // 
            // cBFilterType2
            // 
            cBFilterType2.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType2.FormattingEnabled = true;
            cBFilterType2.Location = new System.Drawing.Point(197, 69);
            cBFilterType2.Size = new System.Drawing.Size(100, 22);
            cBFilterType2.TabIndex = 16;
            cBFilterType2.Name = "cBFilterType2";
            cBFilterType2.SelectedIndexChanged += EqInput1_ValueChanged;
            // 
            // meldarelNumQ2
            // 
            meldarelNumQ2.EditModeActive = true;
            meldarelNumQ2.Location = new System.Drawing.Point(300, 68);
            meldarelNumQ2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ2.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ2.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ2.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ2.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ2.TabIndex = 17;
            meldarelNumQ2.TitleText = "Q:";
            meldarelNumQ2.TitleWidth = 20;
            meldarelNumQ2.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ2.Name = "meldarelNumQ2";
            meldarelNumQ2.ValueChanged += EqInput1_ValueChanged;
            // 
            // trackbarEq2
            // 
            trackbarEq2.AutoSize = false;
            trackbarEq2.LargeChange = 2;
            trackbarEq2.Location = new System.Drawing.Point(382, 67);
            trackbarEq2.Maximum = 10;
            trackbarEq2.Minimum = -10;
            trackbarEq2.Size = new System.Drawing.Size(88, 26);
            trackbarEq2.TabIndex = 18;
            trackbarEq2.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq2.Name = "trackbarEq2";
            trackbarEq2.ValueChanged += trackbarEq1_Scroll;
            // 
            // labelGain2
            // 
            labelGain2.AutoSize = false;
            labelGain2.Location = new System.Drawing.Point(472, 72);
            labelGain2.Size = new System.Drawing.Size(30, 14);
            labelGain2.TabIndex = 19;
            labelGain2.Text = "0";
            labelGain2.Name = "labelGain2";
            // 
            // meldarelNumFrequency3
            // 
            meldarelNumFrequency3.EditModeActive = true;
            meldarelNumFrequency3.Location = new System.Drawing.Point(66, 96);
            meldarelNumFrequency3.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency3.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency3.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency3.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency3.TabIndex = 20;
            meldarelNumFrequency3.TitleText = "Freq (Hz):";
            meldarelNumFrequency3.TitleWidth = 60;
            meldarelNumFrequency3.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency3.Name = "meldarelNumFrequency3";
            meldarelNumFrequency3.ValueChanged += EqInput1_ValueChanged;
            // 
            // cBFilterType3
            // 
            cBFilterType3.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType3.FormattingEnabled = true;
            cBFilterType3.Location = new System.Drawing.Point(197, 97);
            cBFilterType3.Size = new System.Drawing.Size(100, 22);
            cBFilterType3.TabIndex = 21;
            cBFilterType3.Name = "cBFilterType3";
            cBFilterType3.SelectedIndexChanged += EqInput1_ValueChanged;
            // 
            // meldarelNumQ3
            // 
            meldarelNumQ3.EditModeActive = true;
            meldarelNumQ3.Location = new System.Drawing.Point(300, 96);
            meldarelNumQ3.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ3.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ3.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ3.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ3.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ3.TabIndex = 22;
            meldarelNumQ3.TitleText = "Q:";
            meldarelNumQ3.TitleWidth = 20;
            meldarelNumQ3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ3.Name = "meldarelNumQ3";
            meldarelNumQ3.ValueChanged += EqInput1_ValueChanged;
            // 
            // trackbarEq3
            // 
            trackbarEq3.AutoSize = false;
            trackbarEq3.LargeChange = 2;
            trackbarEq3.Location = new System.Drawing.Point(382, 95);
            trackbarEq3.Maximum = 10;
            trackbarEq3.Minimum = -10;
            trackbarEq3.Size = new System.Drawing.Size(88, 26);
            trackbarEq3.TabIndex = 23;
            trackbarEq3.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq3.Name = "trackbarEq3";
            trackbarEq3.ValueChanged += trackbarEq1_Scroll;
            // 
            // labelGain3
            // 
            labelGain3.AutoSize = false;
            labelGain3.Location = new System.Drawing.Point(472, 100);
            labelGain3.Size = new System.Drawing.Size(30, 14);
            labelGain3.TabIndex = 24;
            labelGain3.Text = "0";
            labelGain3.Name = "labelGain3";
            // 
            // plotControlEq1
            // 
            plotControlEq1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plotControlEq1.Location = new System.Drawing.Point(66, 126);
            plotControlEq1.Size = new System.Drawing.Size(434, 100);
            plotControlEq1.TabIndex = 25;
            plotControlEq1.Name = "plotControlEq1";
            // 
            // chBoxHPFEnabled1
            // 
            chBoxHPFEnabled1.Checked = false;
            chBoxHPFEnabled1.EditModeActive = true;
            chBoxHPFEnabled1.Location = new System.Drawing.Point(66, 232);
            chBoxHPFEnabled1.Margin = new System.Windows.Forms.Padding(0);
            chBoxHPFEnabled1.Size = new System.Drawing.Size(60, 23);
            chBoxHPFEnabled1.TabIndex = 26;
            chBoxHPFEnabled1.TitleText = "HPF:";
            chBoxHPFEnabled1.TitleWidth = 32;
            chBoxHPFEnabled1.Name = "chBoxHPFEnabled1";
            // 
            // freqHPF1
            // 
            freqHPF1.EditModeActive = true;
            freqHPF1.Location = new System.Drawing.Point(128, 232);
            freqHPF1.Margin = new System.Windows.Forms.Padding(0);
            freqHPF1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            freqHPF1.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            freqHPF1.Size = new System.Drawing.Size(128, 23);
            freqHPF1.TabIndex = 27;
            freqHPF1.TitleText = "Freq (Hz):";
            freqHPF1.TitleWidth = 60;
            freqHPF1.Value = new decimal(new int[] { 80, 0, 0, 0 });
            freqHPF1.Name = "freqHPF1";
            freqHPF1.ValueChanged += HPFInput1_ValueChanged;
            // 
            // chBoxAttenuator1
            // 
            chBoxAttenuator1.AutoSize = true;
            chBoxAttenuator1.Location = new System.Drawing.Point(266, 236);
            chBoxAttenuator1.TabIndex = 28;
            chBoxAttenuator1.Text = "Attenuator";
            chBoxAttenuator1.UseVisualStyleBackColor = true;
            chBoxAttenuator1.Name = "chBoxAttenuator1";
            chBoxAttenuator1.Click += chBoxAttenuator1_Click;
            // 
            // chBoxBoost1
            // 
            chBoxBoost1.AutoSize = true;
            chBoxBoost1.Location = new System.Drawing.Point(350, 236);
            chBoxBoost1.TabIndex = 29;
            chBoxBoost1.Text = "Boost (dB):";
            chBoxBoost1.UseVisualStyleBackColor = true;
            chBoxBoost1.Name = "chBoxBoost1";
            chBoxBoost1.Click += chBoxBoost1_Click;
            // 
            // numBoost1
            // 
            numBoost1.Enabled = false;
            numBoost1.Location = new System.Drawing.Point(440, 234);
            numBoost1.Size = new System.Drawing.Size(56, 22);
            numBoost1.TabIndex = 30;
            numBoost1.Name = "numBoost1";
            numBoost1.ValueChanged += numBoost1_ValueChanged;
            // 
            // labelLevelDetector1
            // 
            labelLevelDetector1.AutoSize = false;
            labelLevelDetector1.Location = new System.Drawing.Point(66, 264);
            labelLevelDetector1.Size = new System.Drawing.Size(200, 14);
            labelLevelDetector1.TabIndex = 31;
            labelLevelDetector1.Text = "Level detector";
            labelLevelDetector1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            labelLevelDetector1.Name = "labelLevelDetector1";
            // 
            // meldarelNumControlRms1
            // 
            meldarelNumControlRms1.EditModeActive = true;
            meldarelNumControlRms1.Location = new System.Drawing.Point(66, 282);
            meldarelNumControlRms1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlRms1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlRms1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlRms1.Size = new System.Drawing.Size(108, 23);
            meldarelNumControlRms1.TabIndex = 32;
            meldarelNumControlRms1.TitleText = "RMS (ms):";
            meldarelNumControlRms1.TitleWidth = 56;
            meldarelNumControlRms1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlRms1.Name = "meldarelNumControlRms1";
            meldarelNumControlRms1.ValueChanged += LevelDetectorInput1_ValueChanged;
            // 
            // meldarelNumControlHold1
            // 
            meldarelNumControlHold1.EditModeActive = true;
            meldarelNumControlHold1.Location = new System.Drawing.Point(174, 282);
            meldarelNumControlHold1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlHold1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlHold1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlHold1.Size = new System.Drawing.Size(108, 23);
            meldarelNumControlHold1.TabIndex = 33;
            meldarelNumControlHold1.TitleText = "Hold (ms):";
            meldarelNumControlHold1.TitleWidth = 56;
            meldarelNumControlHold1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlHold1.Name = "meldarelNumControlHold1";
            meldarelNumControlHold1.ValueChanged += LevelDetectorInput1_ValueChanged;
            // 
            // meldarelNumControlDecay1
            // 
            meldarelNumControlDecay1.EditModeActive = true;
            meldarelNumControlDecay1.Location = new System.Drawing.Point(282, 282);
            meldarelNumControlDecay1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlDecay1.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlDecay1.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlDecay1.Size = new System.Drawing.Size(112, 23);
            meldarelNumControlDecay1.TabIndex = 34;
            meldarelNumControlDecay1.TitleText = "Decay (ms):";
            meldarelNumControlDecay1.TitleWidth = 62;
            meldarelNumControlDecay1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlDecay1.Name = "meldarelNumControlDecay1";
            meldarelNumControlDecay1.ValueChanged += LevelDetectorInput1_ValueChanged;
            // 
            // meldarelNumControlThreshold1
            // 
            meldarelNumControlThreshold1.EditModeActive = true;
            meldarelNumControlThreshold1.Location = new System.Drawing.Point(394, 282);
            meldarelNumControlThreshold1.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlThreshold1.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlThreshold1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            meldarelNumControlThreshold1.Size = new System.Drawing.Size(106, 23);
            meldarelNumControlThreshold1.TabIndex = 35;
            meldarelNumControlThreshold1.TitleText = "Thr. (dB):";
            meldarelNumControlThreshold1.TitleWidth = 52;
            meldarelNumControlThreshold1.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlThreshold1.Name = "meldarelNumControlThreshold1";
            meldarelNumControlThreshold1.ValueChanged += LevelDetectorInput1_ValueChanged;
            // 
            // groupInput2
            // 
            groupInput2.Controls.Add(labelVolumeTitle2);
            groupInput2.Controls.Add(tbVolume2);
            groupInput2.Controls.Add(labelVolume2);
            groupInput2.Controls.Add(chBoxMute2);
            groupInput2.Controls.Add(meldarelCheckControlEnableEq2);
            groupInput2.Controls.Add(labelAcsiInput);
            groupInput2.Controls.Add(meldarelNumFrequency4);
            groupInput2.Controls.Add(cBFilterType4);
            groupInput2.Controls.Add(meldarelNumQ4);
            groupInput2.Controls.Add(trackbarEq4);
            groupInput2.Controls.Add(labelGain4);
            groupInput2.Controls.Add(meldarelNumFrequency5);
            groupInput2.Controls.Add(cBFilterType5);
            groupInput2.Controls.Add(meldarelNumQ5);
            groupInput2.Controls.Add(trackbarEq5);
            groupInput2.Controls.Add(labelGain5);
            groupInput2.Controls.Add(meldarelNumFrequency6);
            groupInput2.Controls.Add(cBFilterType6);
            groupInput2.Controls.Add(meldarelNumQ6);
            groupInput2.Controls.Add(trackbarEq6);
            groupInput2.Controls.Add(labelGain6);
            groupInput2.Controls.Add(plotControlEq2);
            groupInput2.Controls.Add(chBoxHPFEnabled2);
            groupInput2.Controls.Add(freqHPF2);
            groupInput2.Controls.Add(chBoxAttenuator2);
            groupInput2.Controls.Add(chBoxBoost2);
            groupInput2.Controls.Add(numBoost2);
            groupInput2.Controls.Add(labelLevelDetector2);
            groupInput2.Controls.Add(meldarelNumControlRms2);
            groupInput2.Controls.Add(meldarelNumControlHold2);
            groupInput2.Controls.Add(meldarelNumControlDecay2);
            groupInput2.Controls.Add(meldarelNumControlThreshold2);
            groupInput2.Location = new System.Drawing.Point(520, 36);
            groupInput2.Size = new System.Drawing.Size(508, 320);
            groupInput2.TabIndex = 36;
            groupInput2.TabStop = false;
            groupInput2.Text = "Input 2: ACSI bus analog audio in";
            groupInput2.Name = "groupInput2";
            // 
            // labelVolumeTitle2
            // 
            labelVolumeTitle2.AutoSize = false;
            labelVolumeTitle2.Location = new System.Drawing.Point(6, 18);
            labelVolumeTitle2.Size = new System.Drawing.Size(56, 14);
            labelVolumeTitle2.TabIndex = 37;
            labelVolumeTitle2.Text = "Volume";
            labelVolumeTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolumeTitle2.Name = "labelVolumeTitle2";
            // 
            // tbVolume2
            // 
            tbVolume2.AutoSize = false;
            tbVolume2.LargeChange = 10;
            tbVolume2.Location = new System.Drawing.Point(14, 34);
            tbVolume2.Maximum = 10;
            tbVolume2.Minimum = -100;
            tbVolume2.Orientation = System.Windows.Forms.Orientation.Vertical;
            tbVolume2.Size = new System.Drawing.Size(40, 170);
            tbVolume2.TabIndex = 38;
            tbVolume2.TickFrequency = 10;
            tbVolume2.Name = "tbVolume2";
            tbVolume2.ValueChanged += TbVolume2_ValueChanged;
            // 
            // labelVolume2
            // 
            labelVolume2.AutoSize = false;
            labelVolume2.Location = new System.Drawing.Point(6, 206);
            labelVolume2.Size = new System.Drawing.Size(56, 14);
            labelVolume2.TabIndex = 39;
            labelVolume2.Text = "0";
            labelVolume2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolume2.Name = "labelVolume2";
            // 
            // chBoxMute2
            // 
            chBoxMute2.Checked = false;
            chBoxMute2.EditModeActive = true;
            chBoxMute2.Location = new System.Drawing.Point(2, 222);
            chBoxMute2.Margin = new System.Windows.Forms.Padding(0);
            chBoxMute2.Size = new System.Drawing.Size(60, 23);
            chBoxMute2.TabIndex = 40;
            chBoxMute2.TitleText = "Mute";
            chBoxMute2.TitleWidth = 32;
            chBoxMute2.Name = "chBoxMute2";
            // 
            // meldarelCheckControlEnableEq2
            // 
            meldarelCheckControlEnableEq2.Checked = false;
            meldarelCheckControlEnableEq2.EditModeActive = true;
            meldarelCheckControlEnableEq2.Location = new System.Drawing.Point(66, 14);
            meldarelCheckControlEnableEq2.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlEnableEq2.Size = new System.Drawing.Size(95, 23);
            meldarelCheckControlEnableEq2.TabIndex = 41;
            meldarelCheckControlEnableEq2.TitleText = "EQ enabled:";
            meldarelCheckControlEnableEq2.TitleWidth = 72;
            meldarelCheckControlEnableEq2.Name = "meldarelCheckControlEnableEq2";
            // 
            // labelAcsiInput
            // 
            labelAcsiInput.AutoSize = false;
            labelAcsiInput.Location = new System.Drawing.Point(412, 18);
            labelAcsiInput.Size = new System.Drawing.Size(90, 14);
            labelAcsiInput.TabIndex = 42;
            labelAcsiInput.Text = "(Port ACSI 1)";
            labelAcsiInput.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Italic);
            labelAcsiInput.ForeColor = System.Drawing.Color.DimGray;
            labelAcsiInput.Name = "labelAcsiInput";
            // 
            // meldarelNumFrequency4
            // 
            meldarelNumFrequency4.EditModeActive = true;
            meldarelNumFrequency4.Location = new System.Drawing.Point(66, 40);
            meldarelNumFrequency4.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency4.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency4.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency4.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency4.TabIndex = 43;
            meldarelNumFrequency4.TitleText = "Freq (Hz):";
            meldarelNumFrequency4.TitleWidth = 60;
            meldarelNumFrequency4.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency4.Name = "meldarelNumFrequency4";
            meldarelNumFrequency4.ValueChanged += EqInput2_ValueChanged;
            // 
            // cBFilterType4
            // 
            cBFilterType4.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType4.FormattingEnabled = true;
            cBFilterType4.Location = new System.Drawing.Point(197, 41);
            cBFilterType4.Size = new System.Drawing.Size(100, 22);
            cBFilterType4.TabIndex = 44;
            cBFilterType4.Name = "cBFilterType4";
            cBFilterType4.SelectedIndexChanged += EqInput2_ValueChanged;
            // 
            // meldarelNumQ4
            // 
            meldarelNumQ4.EditModeActive = true;
            meldarelNumQ4.Location = new System.Drawing.Point(300, 40);
            meldarelNumQ4.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ4.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ4.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ4.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ4.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ4.TabIndex = 45;
            meldarelNumQ4.TitleText = "Q:";
            meldarelNumQ4.TitleWidth = 20;
            meldarelNumQ4.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ4.Name = "meldarelNumQ4";
            meldarelNumQ4.ValueChanged += EqInput2_ValueChanged;
            // 
            // trackbarEq4
            // 
            trackbarEq4.AutoSize = false;
            trackbarEq4.LargeChange = 2;
            trackbarEq4.Location = new System.Drawing.Point(382, 39);
            trackbarEq4.Maximum = 10;
            trackbarEq4.Minimum = -10;
            trackbarEq4.Size = new System.Drawing.Size(88, 26);
            trackbarEq4.TabIndex = 46;
            trackbarEq4.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq4.Name = "trackbarEq4";
            trackbarEq4.ValueChanged += trackbarEq2_Scroll;
            // 
            // labelGain4
            // 
            labelGain4.AutoSize = false;
            labelGain4.Location = new System.Drawing.Point(472, 44);
            labelGain4.Size = new System.Drawing.Size(30, 14);
            labelGain4.TabIndex = 47;
            labelGain4.Text = "0";
            labelGain4.Name = "labelGain4";
            // 
            // meldarelNumFrequency5
            // 
            meldarelNumFrequency5.EditModeActive = true;
            meldarelNumFrequency5.Location = new System.Drawing.Point(66, 68);
            meldarelNumFrequency5.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency5.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency5.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency5.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency5.TabIndex = 48;
            meldarelNumFrequency5.TitleText = "Freq (Hz):";
            meldarelNumFrequency5.TitleWidth = 60;
            meldarelNumFrequency5.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency5.Name = "meldarelNumFrequency5";
            meldarelNumFrequency5.ValueChanged += EqInput2_ValueChanged;
            // 
            // cBFilterType5
            // 
            cBFilterType5.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType5.FormattingEnabled = true;
            cBFilterType5.Location = new System.Drawing.Point(197, 69);
            cBFilterType5.Size = new System.Drawing.Size(100, 22);
            cBFilterType5.TabIndex = 49;
            cBFilterType5.Name = "cBFilterType5";
            cBFilterType5.SelectedIndexChanged += EqInput2_ValueChanged;
            // 
            // meldarelNumQ5
            // 
            meldarelNumQ5.EditModeActive = true;
            meldarelNumQ5.Location = new System.Drawing.Point(300, 68);
            meldarelNumQ5.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ5.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ5.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ5.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ5.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ5.TabIndex = 50;
            meldarelNumQ5.TitleText = "Q:";
            meldarelNumQ5.TitleWidth = 20;
            meldarelNumQ5.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ5.Name = "meldarelNumQ5";
            meldarelNumQ5.ValueChanged += EqInput2_ValueChanged;
            // 
            // trackbarEq5
            // 
            trackbarEq5.AutoSize = false;
            trackbarEq5.LargeChange = 2;
            trackbarEq5.Location = new System.Drawing.Point(382, 67);
            trackbarEq5.Maximum = 10;
            trackbarEq5.Minimum = -10;
            trackbarEq5.Size = new System.Drawing.Size(88, 26);
            trackbarEq5.TabIndex = 51;
            trackbarEq5.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq5.Name = "trackbarEq5";
            trackbarEq5.ValueChanged += trackbarEq2_Scroll;
            // 
            // labelGain5
            // 
            labelGain5.AutoSize = false;
            labelGain5.Location = new System.Drawing.Point(472, 72);
            labelGain5.Size = new System.Drawing.Size(30, 14);
            labelGain5.TabIndex = 52;
            labelGain5.Text = "0";
            labelGain5.Name = "labelGain5";
            // 
            // meldarelNumFrequency6
            // 
            meldarelNumFrequency6.EditModeActive = true;
            meldarelNumFrequency6.Location = new System.Drawing.Point(66, 96);
            meldarelNumFrequency6.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency6.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency6.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency6.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency6.TabIndex = 53;
            meldarelNumFrequency6.TitleText = "Freq (Hz):";
            meldarelNumFrequency6.TitleWidth = 60;
            meldarelNumFrequency6.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency6.Name = "meldarelNumFrequency6";
            meldarelNumFrequency6.ValueChanged += EqInput2_ValueChanged;
            // 
            // cBFilterType6
            // 
            cBFilterType6.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType6.FormattingEnabled = true;
            cBFilterType6.Location = new System.Drawing.Point(197, 97);
            cBFilterType6.Size = new System.Drawing.Size(100, 22);
            cBFilterType6.TabIndex = 54;
            cBFilterType6.Name = "cBFilterType6";
            cBFilterType6.SelectedIndexChanged += EqInput2_ValueChanged;
            // 
            // meldarelNumQ6
            // 
            meldarelNumQ6.EditModeActive = true;
            meldarelNumQ6.Location = new System.Drawing.Point(300, 96);
            meldarelNumQ6.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ6.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ6.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ6.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ6.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ6.TabIndex = 55;
            meldarelNumQ6.TitleText = "Q:";
            meldarelNumQ6.TitleWidth = 20;
            meldarelNumQ6.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ6.Name = "meldarelNumQ6";
            meldarelNumQ6.ValueChanged += EqInput2_ValueChanged;
            // 
            // trackbarEq6
            // 
            trackbarEq6.AutoSize = false;
            trackbarEq6.LargeChange = 2;
            trackbarEq6.Location = new System.Drawing.Point(382, 95);
            trackbarEq6.Maximum = 10;
            trackbarEq6.Minimum = -10;
            trackbarEq6.Size = new System.Drawing.Size(88, 26);
            trackbarEq6.TabIndex = 56;
            trackbarEq6.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq6.Name = "trackbarEq6";
            trackbarEq6.ValueChanged += trackbarEq2_Scroll;
            // 
            // labelGain6
            // 
            labelGain6.AutoSize = false;
            labelGain6.Location = new System.Drawing.Point(472, 100);
            labelGain6.Size = new System.Drawing.Size(30, 14);
            labelGain6.TabIndex = 57;
            labelGain6.Text = "0";
            labelGain6.Name = "labelGain6";
            // 
            // plotControlEq2
            // 
            plotControlEq2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plotControlEq2.Location = new System.Drawing.Point(66, 126);
            plotControlEq2.Size = new System.Drawing.Size(434, 100);
            plotControlEq2.TabIndex = 58;
            plotControlEq2.Name = "plotControlEq2";
            // 
            // chBoxHPFEnabled2
            // 
            chBoxHPFEnabled2.Checked = false;
            chBoxHPFEnabled2.EditModeActive = true;
            chBoxHPFEnabled2.Location = new System.Drawing.Point(66, 232);
            chBoxHPFEnabled2.Margin = new System.Windows.Forms.Padding(0);
            chBoxHPFEnabled2.Size = new System.Drawing.Size(60, 23);
            chBoxHPFEnabled2.TabIndex = 59;
            chBoxHPFEnabled2.TitleText = "HPF:";
            chBoxHPFEnabled2.TitleWidth = 32;
            chBoxHPFEnabled2.Name = "chBoxHPFEnabled2";
            // 
            // freqHPF2
            // 
            freqHPF2.EditModeActive = true;
            freqHPF2.Location = new System.Drawing.Point(128, 232);
            freqHPF2.Margin = new System.Windows.Forms.Padding(0);
            freqHPF2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            freqHPF2.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            freqHPF2.Size = new System.Drawing.Size(128, 23);
            freqHPF2.TabIndex = 60;
            freqHPF2.TitleText = "Freq (Hz):";
            freqHPF2.TitleWidth = 60;
            freqHPF2.Value = new decimal(new int[] { 80, 0, 0, 0 });
            freqHPF2.Name = "freqHPF2";
            freqHPF2.ValueChanged += HPFInput2_ValueChanged;
            // 
            // chBoxAttenuator2
            // 
            chBoxAttenuator2.AutoSize = true;
            chBoxAttenuator2.Location = new System.Drawing.Point(266, 236);
            chBoxAttenuator2.TabIndex = 61;
            chBoxAttenuator2.Text = "Attenuator";
            chBoxAttenuator2.UseVisualStyleBackColor = true;
            chBoxAttenuator2.Name = "chBoxAttenuator2";
            chBoxAttenuator2.Click += chBoxAttenuator2_Click;
            // 
            // chBoxBoost2
            // 
            chBoxBoost2.AutoSize = true;
            chBoxBoost2.Location = new System.Drawing.Point(350, 236);
            chBoxBoost2.TabIndex = 62;
            chBoxBoost2.Text = "Boost (dB):";
            chBoxBoost2.UseVisualStyleBackColor = true;
            chBoxBoost2.Name = "chBoxBoost2";
            chBoxBoost2.Click += chBoxBoost2_Click;
            // 
            // numBoost2
            // 
            numBoost2.Enabled = false;
            numBoost2.Location = new System.Drawing.Point(440, 234);
            numBoost2.Size = new System.Drawing.Size(56, 22);
            numBoost2.TabIndex = 63;
            numBoost2.Name = "numBoost2";
            numBoost2.ValueChanged += numBoost2_ValueChanged;
            // 
            // labelLevelDetector2
            // 
            labelLevelDetector2.AutoSize = false;
            labelLevelDetector2.Location = new System.Drawing.Point(66, 264);
            labelLevelDetector2.Size = new System.Drawing.Size(200, 14);
            labelLevelDetector2.TabIndex = 64;
            labelLevelDetector2.Text = "Level detector";
            labelLevelDetector2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            labelLevelDetector2.Name = "labelLevelDetector2";
            // 
            // meldarelNumControlRms2
            // 
            meldarelNumControlRms2.EditModeActive = true;
            meldarelNumControlRms2.Location = new System.Drawing.Point(66, 282);
            meldarelNumControlRms2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlRms2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlRms2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlRms2.Size = new System.Drawing.Size(108, 23);
            meldarelNumControlRms2.TabIndex = 65;
            meldarelNumControlRms2.TitleText = "RMS (ms):";
            meldarelNumControlRms2.TitleWidth = 56;
            meldarelNumControlRms2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlRms2.Name = "meldarelNumControlRms2";
            meldarelNumControlRms2.ValueChanged += LevelDetectorInput2_ValueChanged;
            // 
            // meldarelNumControlHold2
            // 
            meldarelNumControlHold2.EditModeActive = true;
            meldarelNumControlHold2.Location = new System.Drawing.Point(174, 282);
            meldarelNumControlHold2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlHold2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlHold2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlHold2.Size = new System.Drawing.Size(108, 23);
            meldarelNumControlHold2.TabIndex = 66;
            meldarelNumControlHold2.TitleText = "Hold (ms):";
            meldarelNumControlHold2.TitleWidth = 56;
            meldarelNumControlHold2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlHold2.Name = "meldarelNumControlHold2";
            meldarelNumControlHold2.ValueChanged += LevelDetectorInput2_ValueChanged;
            // 
            // meldarelNumControlDecay2
            // 
            meldarelNumControlDecay2.EditModeActive = true;
            meldarelNumControlDecay2.Location = new System.Drawing.Point(282, 282);
            meldarelNumControlDecay2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlDecay2.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            meldarelNumControlDecay2.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlDecay2.Size = new System.Drawing.Size(112, 23);
            meldarelNumControlDecay2.TabIndex = 67;
            meldarelNumControlDecay2.TitleText = "Decay (ms):";
            meldarelNumControlDecay2.TitleWidth = 62;
            meldarelNumControlDecay2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlDecay2.Name = "meldarelNumControlDecay2";
            meldarelNumControlDecay2.ValueChanged += LevelDetectorInput2_ValueChanged;
            // 
            // meldarelNumControlThreshold2
            // 
            meldarelNumControlThreshold2.EditModeActive = true;
            meldarelNumControlThreshold2.Location = new System.Drawing.Point(394, 282);
            meldarelNumControlThreshold2.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumControlThreshold2.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlThreshold2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            meldarelNumControlThreshold2.Size = new System.Drawing.Size(106, 23);
            meldarelNumControlThreshold2.TabIndex = 68;
            meldarelNumControlThreshold2.TitleText = "Thr. (dB):";
            meldarelNumControlThreshold2.TitleWidth = 52;
            meldarelNumControlThreshold2.Value = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumControlThreshold2.Name = "meldarelNumControlThreshold2";
            meldarelNumControlThreshold2.ValueChanged += LevelDetectorInput2_ValueChanged;
            // 
            // groupOutput1
            // 
            groupOutput1.Controls.Add(labelVolumeTitle3);
            groupOutput1.Controls.Add(tbVolume3);
            groupOutput1.Controls.Add(labelVolume3);
            groupOutput1.Controls.Add(chBoxMute3);
            groupOutput1.Controls.Add(meldarelCheckControlEnableEq3);
            groupOutput1.Controls.Add(meldarelNumFrequency7);
            groupOutput1.Controls.Add(cBFilterType7);
            groupOutput1.Controls.Add(meldarelNumQ7);
            groupOutput1.Controls.Add(trackbarEq7);
            groupOutput1.Controls.Add(labelGain7);
            groupOutput1.Controls.Add(meldarelNumFrequency8);
            groupOutput1.Controls.Add(cBFilterType8);
            groupOutput1.Controls.Add(meldarelNumQ8);
            groupOutput1.Controls.Add(trackbarEq8);
            groupOutput1.Controls.Add(labelGain8);
            groupOutput1.Controls.Add(meldarelNumFrequency9);
            groupOutput1.Controls.Add(cBFilterType9);
            groupOutput1.Controls.Add(meldarelNumQ9);
            groupOutput1.Controls.Add(trackbarEq9);
            groupOutput1.Controls.Add(labelGain9);
            groupOutput1.Controls.Add(plotControlEq3);
            groupOutput1.Location = new System.Drawing.Point(6, 362);
            groupOutput1.Size = new System.Drawing.Size(508, 255);
            groupOutput1.TabIndex = 69;
            groupOutput1.TabStop = false;
            groupOutput1.Text = "Output 1: CH1 analog audio out";
            groupOutput1.Name = "groupOutput1";
            // 
            // labelVolumeTitle3
            // 
            labelVolumeTitle3.AutoSize = false;
            labelVolumeTitle3.Location = new System.Drawing.Point(6, 18);
            labelVolumeTitle3.Size = new System.Drawing.Size(56, 14);
            labelVolumeTitle3.TabIndex = 70;
            labelVolumeTitle3.Text = "Volume";
            labelVolumeTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolumeTitle3.Name = "labelVolumeTitle3";
            // 
            // tbVolume3
            // 
            tbVolume3.AutoSize = false;
            tbVolume3.LargeChange = 10;
            tbVolume3.Location = new System.Drawing.Point(14, 34);
            tbVolume3.Maximum = 10;
            tbVolume3.Minimum = -100;
            tbVolume3.Orientation = System.Windows.Forms.Orientation.Vertical;
            tbVolume3.Size = new System.Drawing.Size(40, 170);
            tbVolume3.TabIndex = 71;
            tbVolume3.TickFrequency = 10;
            tbVolume3.Name = "tbVolume3";
            tbVolume3.ValueChanged += TbVolume3_ValueChanged;
            // 
            // labelVolume3
            // 
            labelVolume3.AutoSize = false;
            labelVolume3.Location = new System.Drawing.Point(6, 206);
            labelVolume3.Size = new System.Drawing.Size(56, 14);
            labelVolume3.TabIndex = 72;
            labelVolume3.Text = "0";
            labelVolume3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolume3.Name = "labelVolume3";
            // 
            // chBoxMute3
            // 
            chBoxMute3.Checked = false;
            chBoxMute3.EditModeActive = true;
            chBoxMute3.Location = new System.Drawing.Point(2, 222);
            chBoxMute3.Margin = new System.Windows.Forms.Padding(0);
            chBoxMute3.Size = new System.Drawing.Size(60, 23);
            chBoxMute3.TabIndex = 73;
            chBoxMute3.TitleText = "Mute";
            chBoxMute3.TitleWidth = 32;
            chBoxMute3.Name = "chBoxMute3";
            // 
            // meldarelCheckControlEnableEq3
            // 
            meldarelCheckControlEnableEq3.Checked = false;
            meldarelCheckControlEnableEq3.EditModeActive = true;
            meldarelCheckControlEnableEq3.Location = new System.Drawing.Point(66, 14);
            meldarelCheckControlEnableEq3.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlEnableEq3.Size = new System.Drawing.Size(95, 23);
            meldarelCheckControlEnableEq3.TabIndex = 74;
            meldarelCheckControlEnableEq3.TitleText = "EQ enabled:";
            meldarelCheckControlEnableEq3.TitleWidth = 72;
            meldarelCheckControlEnableEq3.Name = "meldarelCheckControlEnableEq3";
            // 
            // meldarelNumFrequency7
            // 
            meldarelNumFrequency7.EditModeActive = true;
            meldarelNumFrequency7.Location = new System.Drawing.Point(66, 40);
            meldarelNumFrequency7.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency7.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency7.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency7.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency7.TabIndex = 75;
            meldarelNumFrequency7.TitleText = "Freq (Hz):";
            meldarelNumFrequency7.TitleWidth = 60;
            meldarelNumFrequency7.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency7.Name = "meldarelNumFrequency7";
            meldarelNumFrequency7.ValueChanged += EqOutput1_ValueChanged;
            // 
            // cBFilterType7
            // 
            cBFilterType7.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType7.FormattingEnabled = true;
            cBFilterType7.Location = new System.Drawing.Point(197, 41);
            cBFilterType7.Size = new System.Drawing.Size(100, 22);
            cBFilterType7.TabIndex = 76;
            cBFilterType7.Name = "cBFilterType7";
            cBFilterType7.SelectedIndexChanged += EqOutput1_ValueChanged;
            // 
            // meldarelNumQ7
            // 
            meldarelNumQ7.EditModeActive = true;
            meldarelNumQ7.Location = new System.Drawing.Point(300, 40);
            meldarelNumQ7.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ7.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ7.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ7.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ7.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ7.TabIndex = 77;
            meldarelNumQ7.TitleText = "Q:";
            meldarelNumQ7.TitleWidth = 20;
            meldarelNumQ7.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ7.Name = "meldarelNumQ7";
            meldarelNumQ7.ValueChanged += EqOutput1_ValueChanged;
            // 
            // trackbarEq7
            // 
            trackbarEq7.AutoSize = false;
            trackbarEq7.LargeChange = 2;
            trackbarEq7.Location = new System.Drawing.Point(382, 39);
            trackbarEq7.Maximum = 10;
            trackbarEq7.Minimum = -10;
            trackbarEq7.Size = new System.Drawing.Size(88, 26);
            trackbarEq7.TabIndex = 78;
            trackbarEq7.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq7.Name = "trackbarEq7";
            trackbarEq7.ValueChanged += trackbarEq3_Scroll;
            // 
            // labelGain7
            // 
            labelGain7.AutoSize = false;
            labelGain7.Location = new System.Drawing.Point(472, 44);
            labelGain7.Size = new System.Drawing.Size(30, 14);
            labelGain7.TabIndex = 79;
            labelGain7.Text = "0";
            labelGain7.Name = "labelGain7";
            // 
            // meldarelNumFrequency8
            // 
            meldarelNumFrequency8.EditModeActive = true;
            meldarelNumFrequency8.Location = new System.Drawing.Point(66, 68);
            meldarelNumFrequency8.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency8.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency8.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency8.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency8.TabIndex = 80;
            meldarelNumFrequency8.TitleText = "Freq (Hz):";
            meldarelNumFrequency8.TitleWidth = 60;
            meldarelNumFrequency8.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency8.Name = "meldarelNumFrequency8";
            meldarelNumFrequency8.ValueChanged += EqOutput1_ValueChanged;
            // 
            // cBFilterType8
            // 
            cBFilterType8.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType8.FormattingEnabled = true;
            cBFilterType8.Location = new System.Drawing.Point(197, 69);
            cBFilterType8.Size = new System.Drawing.Size(100, 22);
            cBFilterType8.TabIndex = 81;
            cBFilterType8.Name = "cBFilterType8";
            cBFilterType8.SelectedIndexChanged += EqOutput1_ValueChanged;
            // 
            // meldarelNumQ8
            // 
            meldarelNumQ8.EditModeActive = true;
            meldarelNumQ8.Location = new System.Drawing.Point(300, 68);
            meldarelNumQ8.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ8.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ8.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ8.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ8.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ8.TabIndex = 82;
            meldarelNumQ8.TitleText = "Q:";
            meldarelNumQ8.TitleWidth = 20;
            meldarelNumQ8.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ8.Name = "meldarelNumQ8";
            meldarelNumQ8.ValueChanged += EqOutput1_ValueChanged;
            // 
            // trackbarEq8
            // 
            trackbarEq8.AutoSize = false;
            trackbarEq8.LargeChange = 2;
            trackbarEq8.Location = new System.Drawing.Point(382, 67);
            trackbarEq8.Maximum = 10;
            trackbarEq8.Minimum = -10;
            trackbarEq8.Size = new System.Drawing.Size(88, 26);
            trackbarEq8.TabIndex = 83;
            trackbarEq8.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq8.Name = "trackbarEq8";
            trackbarEq8.ValueChanged += trackbarEq3_Scroll;
            // 
            // labelGain8
            // 
            labelGain8.AutoSize = false;
            labelGain8.Location = new System.Drawing.Point(472, 72);
            labelGain8.Size = new System.Drawing.Size(30, 14);
            labelGain8.TabIndex = 84;
            labelGain8.Text = "0";
            labelGain8.Name = "labelGain8";
            // 
            // meldarelNumFrequency9
            // 
            meldarelNumFrequency9.EditModeActive = true;
            meldarelNumFrequency9.Location = new System.Drawing.Point(66, 96);
            meldarelNumFrequency9.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency9.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency9.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency9.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency9.TabIndex = 85;
            meldarelNumFrequency9.TitleText = "Freq (Hz):";
            meldarelNumFrequency9.TitleWidth = 60;
            meldarelNumFrequency9.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency9.Name = "meldarelNumFrequency9";
            meldarelNumFrequency9.ValueChanged += EqOutput1_ValueChanged;
            // 
            // cBFilterType9
            // 
            cBFilterType9.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType9.FormattingEnabled = true;
            cBFilterType9.Location = new System.Drawing.Point(197, 97);
            cBFilterType9.Size = new System.Drawing.Size(100, 22);
            cBFilterType9.TabIndex = 86;
            cBFilterType9.Name = "cBFilterType9";
            cBFilterType9.SelectedIndexChanged += EqOutput1_ValueChanged;
            // 
            // meldarelNumQ9
            // 
            meldarelNumQ9.EditModeActive = true;
            meldarelNumQ9.Location = new System.Drawing.Point(300, 96);
            meldarelNumQ9.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ9.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ9.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ9.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ9.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ9.TabIndex = 87;
            meldarelNumQ9.TitleText = "Q:";
            meldarelNumQ9.TitleWidth = 20;
            meldarelNumQ9.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ9.Name = "meldarelNumQ9";
            meldarelNumQ9.ValueChanged += EqOutput1_ValueChanged;
            // 
            // trackbarEq9
            // 
            trackbarEq9.AutoSize = false;
            trackbarEq9.LargeChange = 2;
            trackbarEq9.Location = new System.Drawing.Point(382, 95);
            trackbarEq9.Maximum = 10;
            trackbarEq9.Minimum = -10;
            trackbarEq9.Size = new System.Drawing.Size(88, 26);
            trackbarEq9.TabIndex = 88;
            trackbarEq9.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq9.Name = "trackbarEq9";
            trackbarEq9.ValueChanged += trackbarEq3_Scroll;
            // 
            // labelGain9
            // 
            labelGain9.AutoSize = false;
            labelGain9.Location = new System.Drawing.Point(472, 100);
            labelGain9.Size = new System.Drawing.Size(30, 14);
            labelGain9.TabIndex = 89;
            labelGain9.Text = "0";
            labelGain9.Name = "labelGain9";
            // 
            // plotControlEq3
            // 
            plotControlEq3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plotControlEq3.Location = new System.Drawing.Point(66, 126);
            plotControlEq3.Size = new System.Drawing.Size(434, 120);
            plotControlEq3.TabIndex = 90;
            plotControlEq3.Name = "plotControlEq3";
            // 
            // groupOutput2
            // 
            groupOutput2.Controls.Add(labelVolumeTitle4);
            groupOutput2.Controls.Add(tbVolume4);
            groupOutput2.Controls.Add(labelVolume4);
            groupOutput2.Controls.Add(chBoxMute4);
            groupOutput2.Controls.Add(meldarelCheckControlEnableEq4);
            groupOutput2.Controls.Add(labelAcsiOutput);
            groupOutput2.Controls.Add(meldarelNumFrequency10);
            groupOutput2.Controls.Add(cBFilterType10);
            groupOutput2.Controls.Add(meldarelNumQ10);
            groupOutput2.Controls.Add(trackbarEq10);
            groupOutput2.Controls.Add(labelGain10);
            groupOutput2.Controls.Add(meldarelNumFrequency11);
            groupOutput2.Controls.Add(cBFilterType11);
            groupOutput2.Controls.Add(meldarelNumQ11);
            groupOutput2.Controls.Add(trackbarEq11);
            groupOutput2.Controls.Add(labelGain11);
            groupOutput2.Controls.Add(meldarelNumFrequency12);
            groupOutput2.Controls.Add(cBFilterType12);
            groupOutput2.Controls.Add(meldarelNumQ12);
            groupOutput2.Controls.Add(trackbarEq12);
            groupOutput2.Controls.Add(labelGain12);
            groupOutput2.Controls.Add(plotControlEq4);
            groupOutput2.Location = new System.Drawing.Point(520, 362);
            groupOutput2.Size = new System.Drawing.Size(508, 255);
            groupOutput2.TabIndex = 91;
            groupOutput2.TabStop = false;
            groupOutput2.Text = "Output 2: ACSI bus analog audio out";
            groupOutput2.Name = "groupOutput2";
            // 
            // labelVolumeTitle4
            // 
            labelVolumeTitle4.AutoSize = false;
            labelVolumeTitle4.Location = new System.Drawing.Point(6, 18);
            labelVolumeTitle4.Size = new System.Drawing.Size(56, 14);
            labelVolumeTitle4.TabIndex = 92;
            labelVolumeTitle4.Text = "Volume";
            labelVolumeTitle4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolumeTitle4.Name = "labelVolumeTitle4";
            // 
            // tbVolume4
            // 
            tbVolume4.AutoSize = false;
            tbVolume4.LargeChange = 10;
            tbVolume4.Location = new System.Drawing.Point(14, 34);
            tbVolume4.Maximum = 10;
            tbVolume4.Minimum = -100;
            tbVolume4.Orientation = System.Windows.Forms.Orientation.Vertical;
            tbVolume4.Size = new System.Drawing.Size(40, 170);
            tbVolume4.TabIndex = 93;
            tbVolume4.TickFrequency = 10;
            tbVolume4.Name = "tbVolume4";
            tbVolume4.ValueChanged += TbVolume4_ValueChanged;
            // 
            // labelVolume4
            // 
            labelVolume4.AutoSize = false;
            labelVolume4.Location = new System.Drawing.Point(6, 206);
            labelVolume4.Size = new System.Drawing.Size(56, 14);
            labelVolume4.TabIndex = 94;
            labelVolume4.Text = "0";
            labelVolume4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelVolume4.Name = "labelVolume4";
            // 
            // chBoxMute4
            // 
            chBoxMute4.Checked = false;
            chBoxMute4.EditModeActive = true;
            chBoxMute4.Location = new System.Drawing.Point(2, 222);
            chBoxMute4.Margin = new System.Windows.Forms.Padding(0);
            chBoxMute4.Size = new System.Drawing.Size(60, 23);
            chBoxMute4.TabIndex = 95;
            chBoxMute4.TitleText = "Mute";
            chBoxMute4.TitleWidth = 32;
            chBoxMute4.Name = "chBoxMute4";
            // 
            // meldarelCheckControlEnableEq4
            // 
            meldarelCheckControlEnableEq4.Checked = false;
            meldarelCheckControlEnableEq4.EditModeActive = true;
            meldarelCheckControlEnableEq4.Location = new System.Drawing.Point(66, 14);
            meldarelCheckControlEnableEq4.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckControlEnableEq4.Size = new System.Drawing.Size(95, 23);
            meldarelCheckControlEnableEq4.TabIndex = 96;
            meldarelCheckControlEnableEq4.TitleText = "EQ enabled:";
            meldarelCheckControlEnableEq4.TitleWidth = 72;
            meldarelCheckControlEnableEq4.Name = "meldarelCheckControlEnableEq4";
            // 
            // labelAcsiOutput
            // 
            labelAcsiOutput.AutoSize = false;
            labelAcsiOutput.Location = new System.Drawing.Point(412, 18);
            labelAcsiOutput.Size = new System.Drawing.Size(90, 14);
            labelAcsiOutput.TabIndex = 97;
            labelAcsiOutput.Text = "(Port ACSI 2)";
            labelAcsiOutput.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Italic);
            labelAcsiOutput.ForeColor = System.Drawing.Color.DimGray;
            labelAcsiOutput.Name = "labelAcsiOutput";
            // 
            // meldarelNumFrequency10
            // 
            meldarelNumFrequency10.EditModeActive = true;
            meldarelNumFrequency10.Location = new System.Drawing.Point(66, 40);
            meldarelNumFrequency10.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency10.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency10.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency10.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency10.TabIndex = 98;
            meldarelNumFrequency10.TitleText = "Freq (Hz):";
            meldarelNumFrequency10.TitleWidth = 60;
            meldarelNumFrequency10.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency10.Name = "meldarelNumFrequency10";
            meldarelNumFrequency10.ValueChanged += EqOutput2_ValueChanged;
            // 
            // cBFilterType10
            // 
            cBFilterType10.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType10.FormattingEnabled = true;
            cBFilterType10.Location = new System.Drawing.Point(197, 41);
            cBFilterType10.Size = new System.Drawing.Size(100, 22);
            cBFilterType10.TabIndex = 99;
            cBFilterType10.Name = "cBFilterType10";
            cBFilterType10.SelectedIndexChanged += EqOutput2_ValueChanged;
            // 
            // meldarelNumQ10
            // 
            meldarelNumQ10.EditModeActive = true;
            meldarelNumQ10.Location = new System.Drawing.Point(300, 40);
            meldarelNumQ10.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ10.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ10.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ10.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ10.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ10.TabIndex = 100;
            meldarelNumQ10.TitleText = "Q:";
            meldarelNumQ10.TitleWidth = 20;
            meldarelNumQ10.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ10.Name = "meldarelNumQ10";
            meldarelNumQ10.ValueChanged += EqOutput2_ValueChanged;
            // 
            // trackbarEq10
            // 
            trackbarEq10.AutoSize = false;
            trackbarEq10.LargeChange = 2;
            trackbarEq10.Location = new System.Drawing.Point(382, 39);
            trackbarEq10.Maximum = 10;
            trackbarEq10.Minimum = -10;
            trackbarEq10.Size = new System.Drawing.Size(88, 26);
            trackbarEq10.TabIndex = 101;
            trackbarEq10.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq10.Name = "trackbarEq10";
            trackbarEq10.ValueChanged += trackbarEq4_Scroll;
            // 
            // labelGain10
            // 
            labelGain10.AutoSize = false;
            labelGain10.Location = new System.Drawing.Point(472, 44);
            labelGain10.Size = new System.Drawing.Size(30, 14);
            labelGain10.TabIndex = 102;
            labelGain10.Text = "0";
            labelGain10.Name = "labelGain10";
            // 
            // meldarelNumFrequency11
            // 
            meldarelNumFrequency11.EditModeActive = true;
            meldarelNumFrequency11.Location = new System.Drawing.Point(66, 68);
            meldarelNumFrequency11.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency11.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency11.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency11.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency11.TabIndex = 103;
            meldarelNumFrequency11.TitleText = "Freq (Hz):";
            meldarelNumFrequency11.TitleWidth = 60;
            meldarelNumFrequency11.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency11.Name = "meldarelNumFrequency11";
            meldarelNumFrequency11.ValueChanged += EqOutput2_ValueChanged;
            // 
            // cBFilterType11
            // 
            cBFilterType11.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType11.FormattingEnabled = true;
            cBFilterType11.Location = new System.Drawing.Point(197, 69);
            cBFilterType11.Size = new System.Drawing.Size(100, 22);
            cBFilterType11.TabIndex = 104;
            cBFilterType11.Name = "cBFilterType11";
            cBFilterType11.SelectedIndexChanged += EqOutput2_ValueChanged;
            // 
            // meldarelNumQ11
            // 
            meldarelNumQ11.EditModeActive = true;
            meldarelNumQ11.Location = new System.Drawing.Point(300, 68);
            meldarelNumQ11.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ11.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ11.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ11.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ11.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ11.TabIndex = 105;
            meldarelNumQ11.TitleText = "Q:";
            meldarelNumQ11.TitleWidth = 20;
            meldarelNumQ11.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ11.Name = "meldarelNumQ11";
            meldarelNumQ11.ValueChanged += EqOutput2_ValueChanged;
            // 
            // trackbarEq11
            // 
            trackbarEq11.AutoSize = false;
            trackbarEq11.LargeChange = 2;
            trackbarEq11.Location = new System.Drawing.Point(382, 67);
            trackbarEq11.Maximum = 10;
            trackbarEq11.Minimum = -10;
            trackbarEq11.Size = new System.Drawing.Size(88, 26);
            trackbarEq11.TabIndex = 106;
            trackbarEq11.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq11.Name = "trackbarEq11";
            trackbarEq11.ValueChanged += trackbarEq4_Scroll;
            // 
            // labelGain11
            // 
            labelGain11.AutoSize = false;
            labelGain11.Location = new System.Drawing.Point(472, 72);
            labelGain11.Size = new System.Drawing.Size(30, 14);
            labelGain11.TabIndex = 107;
            labelGain11.Text = "0";
            labelGain11.Name = "labelGain11";
            // 
            // meldarelNumFrequency12
            // 
            meldarelNumFrequency12.EditModeActive = true;
            meldarelNumFrequency12.Location = new System.Drawing.Point(66, 96);
            meldarelNumFrequency12.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumFrequency12.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            meldarelNumFrequency12.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            meldarelNumFrequency12.Size = new System.Drawing.Size(128, 23);
            meldarelNumFrequency12.TabIndex = 108;
            meldarelNumFrequency12.TitleText = "Freq (Hz):";
            meldarelNumFrequency12.TitleWidth = 60;
            meldarelNumFrequency12.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            meldarelNumFrequency12.Name = "meldarelNumFrequency12";
            meldarelNumFrequency12.ValueChanged += EqOutput2_ValueChanged;
            // 
            // cBFilterType12
            // 
            cBFilterType12.Items.AddRange(new object[] { "Peaking", "Shelving LP", "Shelving HP", "Low Pass", "High Pass", "Parametric", "Butterworth LP", "Butterworth HP" });
            cBFilterType12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cBFilterType12.FormattingEnabled = true;
            cBFilterType12.Location = new System.Drawing.Point(197, 97);
            cBFilterType12.Size = new System.Drawing.Size(100, 22);
            cBFilterType12.TabIndex = 109;
            cBFilterType12.Name = "cBFilterType12";
            cBFilterType12.SelectedIndexChanged += EqOutput2_ValueChanged;
            // 
            // meldarelNumQ12
            // 
            meldarelNumQ12.EditModeActive = true;
            meldarelNumQ12.Location = new System.Drawing.Point(300, 96);
            meldarelNumQ12.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumQ12.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            meldarelNumQ12.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ12.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            meldarelNumQ12.Size = new System.Drawing.Size(80, 23);
            meldarelNumQ12.TabIndex = 110;
            meldarelNumQ12.TitleText = "Q:";
            meldarelNumQ12.TitleWidth = 20;
            meldarelNumQ12.Value = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumQ12.Name = "meldarelNumQ12";
            meldarelNumQ12.ValueChanged += EqOutput2_ValueChanged;
            // 
            // trackbarEq12
            // 
            trackbarEq12.AutoSize = false;
            trackbarEq12.LargeChange = 2;
            trackbarEq12.Location = new System.Drawing.Point(382, 95);
            trackbarEq12.Maximum = 10;
            trackbarEq12.Minimum = -10;
            trackbarEq12.Size = new System.Drawing.Size(88, 26);
            trackbarEq12.TabIndex = 111;
            trackbarEq12.TickStyle = System.Windows.Forms.TickStyle.None;
            trackbarEq12.Name = "trackbarEq12";
            trackbarEq12.ValueChanged += trackbarEq4_Scroll;
            // 
            // labelGain12
            // 
            labelGain12.AutoSize = false;
            labelGain12.Location = new System.Drawing.Point(472, 100);
            labelGain12.Size = new System.Drawing.Size(30, 14);
            labelGain12.TabIndex = 112;
            labelGain12.Text = "0";
            labelGain12.Name = "labelGain12";
            // 
            // plotControlEq4
            // 
            plotControlEq4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            plotControlEq4.Location = new System.Drawing.Point(66, 126);
            plotControlEq4.Size = new System.Drawing.Size(434, 120);
            plotControlEq4.TabIndex = 113;
            plotControlEq4.Name = "plotControlEq4";
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 100;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // formDSPConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(1034, 625);
            Controls.Add(groupInput1);
            Controls.Add(groupInput2);
            Controls.Add(groupOutput1);
            Controls.Add(groupOutput2);
            Controls.Add(btnDiscard);
            Controls.Add(btnSave);
            Controls.Add(labelAudioRuntime);
            Name = "formDSPConfig";
            Text = "DSP Configuration";
            FormClosing += formDSPConfig_FormClosing;
            Load += formDSPConfig_Load;
            groupInput1.ResumeLayout(false);
            groupInput1.PerformLayout();
            groupInput2.ResumeLayout(false);
            groupInput2.PerformLayout();
            groupOutput1.ResumeLayout(false);
            groupOutput1.PerformLayout();
            groupOutput2.ResumeLayout(false);
            groupOutput2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
