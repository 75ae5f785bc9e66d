namespace TellaLia.SubForms
{
    partial class formIO
    {
        private System.ComponentModel.IContainer components = null;
        private meldarelEditBar meldarelEditBarIO;
        private System.Windows.Forms.GroupBox groupBoxGpio;
        private System.Windows.Forms.Label labelPinHeader;
        private System.Windows.Forms.Label labelOutputHeader;
        private System.Windows.Forms.Label labelValueHeader;
        private System.Windows.Forms.Label labelLiveHeader;
        private System.Windows.Forms.Label labelUsedByHeader;
        private System.Windows.Forms.GroupBox groupBoxGpioRuntime;
        private System.Windows.Forms.ComboBox comboRuntimePin;
        private System.Windows.Forms.ComboBox comboRuntimeValue;
        private System.Windows.Forms.Button btnSetPin;
        private System.Windows.Forms.Button btnClearPin;
        private System.Windows.Forms.GroupBox groupBoxSerial;
        private meldarelCheckControl checkSerialEnable;
        private System.Windows.Forms.Label labelBaudrate;
        private System.Windows.Forms.ComboBox comboBaudrate;
        private System.Windows.Forms.Label labelParity;
        private System.Windows.Forms.ComboBox comboParity;
        private System.Windows.Forms.Label labelStopBits;
        private System.Windows.Forms.ComboBox comboStopBits;
        private System.Windows.Forms.Label labelSerialPins;
        private System.Windows.Forms.GroupBox groupBoxSerialTests;
        private System.Windows.Forms.Button btnSerialTest;
        private System.Windows.Forms.Button btnSerialTest2A;
        private System.Windows.Forms.Button btnSerialTest2B;
        private System.Windows.Forms.Button btnSerialTestLoop;
        private System.Windows.Forms.Timer timerRefresco;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timerRefresco = new System.Windows.Forms.Timer(components);
            meldarelEditBarIO = new meldarelEditBar();
            groupBoxGpio = new System.Windows.Forms.GroupBox();
            labelPinHeader = new System.Windows.Forms.Label();
            labelOutputHeader = new System.Windows.Forms.Label();
            labelValueHeader = new System.Windows.Forms.Label();
            labelLiveHeader = new System.Windows.Forms.Label();
            labelUsedByHeader = new System.Windows.Forms.Label();
            groupBoxGpioRuntime = new System.Windows.Forms.GroupBox();
            comboRuntimePin = new System.Windows.Forms.ComboBox();
            comboRuntimeValue = new System.Windows.Forms.ComboBox();
            btnSetPin = new System.Windows.Forms.Button();
            btnClearPin = new System.Windows.Forms.Button();
            groupBoxSerial = new System.Windows.Forms.GroupBox();
            checkSerialEnable = new meldarelCheckControl();
            labelBaudrate = new System.Windows.Forms.Label();
            comboBaudrate = new System.Windows.Forms.ComboBox();
            labelParity = new System.Windows.Forms.Label();
            comboParity = new System.Windows.Forms.ComboBox();
            labelStopBits = new System.Windows.Forms.Label();
            comboStopBits = new System.Windows.Forms.ComboBox();
            labelSerialPins = new System.Windows.Forms.Label();
            groupBoxSerialTests = new System.Windows.Forms.GroupBox();
            btnSerialTest = new System.Windows.Forms.Button();
            btnSerialTest2A = new System.Windows.Forms.Button();
            btnSerialTest2B = new System.Windows.Forms.Button();
            btnSerialTestLoop = new System.Windows.Forms.Button();
            groupBoxGpio.SuspendLayout();
            groupBoxGpioRuntime.SuspendLayout();
            groupBoxSerial.SuspendLayout();
            groupBoxSerialTests.SuspendLayout();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // meldarelEditBarIO
            // 
            meldarelEditBarIO.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBarIO.Dock = System.Windows.Forms.DockStyle.Top;
            meldarelEditBarIO.EditModeActive = false;
            meldarelEditBarIO.Location = new System.Drawing.Point(0, 0);
            meldarelEditBarIO.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBarIO.MaximumSize = new System.Drawing.Size(3674, 29);
            meldarelEditBarIO.MinimumSize = new System.Drawing.Size(37, 29);
            meldarelEditBarIO.Name = "meldarelEditBarIO";
            meldarelEditBarIO.Size = new System.Drawing.Size(560, 29);
            meldarelEditBarIO.TabIndex = 0;
            meldarelEditBarIO.EditModeChanged += meldarelEditBarIO_EditModeChanged;
            // 
            // groupBoxGpio
            // 
            groupBoxGpio.Controls.Add(labelPinHeader);
            groupBoxGpio.Controls.Add(labelOutputHeader);
            groupBoxGpio.Controls.Add(labelValueHeader);
            groupBoxGpio.Controls.Add(labelLiveHeader);
            groupBoxGpio.Controls.Add(labelUsedByHeader);
            groupBoxGpio.Location = new System.Drawing.Point(12, 38);
            groupBoxGpio.Name = "groupBoxGpio";
            groupBoxGpio.Size = new System.Drawing.Size(536, 262);
            groupBoxGpio.TabIndex = 1;
            groupBoxGpio.TabStop = false;
            groupBoxGpio.Text = "GPIO Port Configuration";
            BuildGpioRows();
            // 
            // labelPinHeader
            // 
            labelPinHeader.AutoSize = true;
            labelPinHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelPinHeader.Location = new System.Drawing.Point(15, 22);
            labelPinHeader.Name = "labelPinHeader";
            labelPinHeader.Text = "Pin";
            // 
            // labelOutputHeader
            // 
            labelOutputHeader.AutoSize = true;
            labelOutputHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelOutputHeader.Location = new System.Drawing.Point(80, 22);
            labelOutputHeader.Name = "labelOutputHeader";
            labelOutputHeader.Text = "Output";
            // 
            // labelValueHeader
            // 
            labelValueHeader.AutoSize = true;
            labelValueHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelValueHeader.Location = new System.Drawing.Point(140, 22);
            labelValueHeader.Name = "labelValueHeader";
            labelValueHeader.Text = "Output High";
            // 
            // labelLiveHeader
            // 
            labelLiveHeader.AutoSize = true;
            labelLiveHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelLiveHeader.Location = new System.Drawing.Point(250, 22);
            labelLiveHeader.Name = "labelLiveHeader";
            labelLiveHeader.Text = "Live Status";
            // 
            // labelUsedByHeader
            // 
            labelUsedByHeader.AutoSize = true;
            labelUsedByHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelUsedByHeader.Location = new System.Drawing.Point(380, 22);
            labelUsedByHeader.Name = "labelUsedByHeader";
            labelUsedByHeader.Text = "Used By";
            // 
            // groupBoxGpioRuntime
            // 
            groupBoxGpioRuntime.Controls.Add(comboRuntimePin);
            groupBoxGpioRuntime.Controls.Add(comboRuntimeValue);
            groupBoxGpioRuntime.Controls.Add(btnSetPin);
            groupBoxGpioRuntime.Controls.Add(btnClearPin);
            groupBoxGpioRuntime.Location = new System.Drawing.Point(12, 308);
            groupBoxGpioRuntime.Name = "groupBoxGpioRuntime";
            groupBoxGpioRuntime.Size = new System.Drawing.Size(536, 56);
            groupBoxGpioRuntime.TabIndex = 2;
            groupBoxGpioRuntime.TabStop = false;
            groupBoxGpioRuntime.Text = "GPIO Runtime Control";
            // 
            // comboRuntimePin
            // 
            comboRuntimePin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboRuntimePin.Items.AddRange(new object[] { "GPIO 1", "GPIO 2", "GPIO 3", "GPIO 4", "GPIO 5", "GPIO 6", "GPIO 7", "GPIO 8" });
            comboRuntimePin.Location = new System.Drawing.Point(15, 22);
            comboRuntimePin.Name = "comboRuntimePin";
            comboRuntimePin.Size = new System.Drawing.Size(100, 22);
            comboRuntimePin.TabIndex = 0;
            // 
            // comboRuntimeValue
            // 
            comboRuntimeValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboRuntimeValue.Items.AddRange(new object[] { "Low", "High" });
            comboRuntimeValue.Location = new System.Drawing.Point(125, 22);
            comboRuntimeValue.Name = "comboRuntimeValue";
            comboRuntimeValue.Size = new System.Drawing.Size(80, 22);
            comboRuntimeValue.TabIndex = 1;
            // 
            // btnSetPin
            // 
            btnSetPin.Location = new System.Drawing.Point(215, 21);
            btnSetPin.Name = "btnSetPin";
            btnSetPin.Size = new System.Drawing.Size(90, 24);
            btnSetPin.TabIndex = 2;
            btnSetPin.Text = "Set Pin";
            btnSetPin.UseVisualStyleBackColor = true;
            btnSetPin.Click += btnSetPin_Click;
            // 
            // btnClearPin
            // 
            btnClearPin.Location = new System.Drawing.Point(315, 21);
            btnClearPin.Name = "btnClearPin";
            btnClearPin.Size = new System.Drawing.Size(90, 24);
            btnClearPin.TabIndex = 3;
            btnClearPin.Text = "Clear Pin";
            btnClearPin.UseVisualStyleBackColor = true;
            btnClearPin.Click += btnClearPin_Click;
            // 
            // groupBoxSerial
            // 
            groupBoxSerial.Controls.Add(checkSerialEnable);
            groupBoxSerial.Controls.Add(labelBaudrate);
            groupBoxSerial.Controls.Add(comboBaudrate);
            groupBoxSerial.Controls.Add(labelParity);
            groupBoxSerial.Controls.Add(comboParity);
            groupBoxSerial.Controls.Add(labelStopBits);
            groupBoxSerial.Controls.Add(comboStopBits);
            groupBoxSerial.Controls.Add(labelSerialPins);
            groupBoxSerial.Location = new System.Drawing.Point(12, 372);
            groupBoxSerial.Name = "groupBoxSerial";
            groupBoxSerial.Size = new System.Drawing.Size(536, 84);
            groupBoxSerial.TabIndex = 3;
            groupBoxSerial.TabStop = false;
            groupBoxSerial.Text = "RS232 Serial Port";
            // 
            // checkSerialEnable
            // 
            checkSerialEnable.Checked = false;
            checkSerialEnable.EditModeActive = false;
            checkSerialEnable.Location = new System.Drawing.Point(15, 22);
            checkSerialEnable.Margin = new System.Windows.Forms.Padding(0);
            checkSerialEnable.MinimumSize = new System.Drawing.Size(18, 20);
            checkSerialEnable.Name = "checkSerialEnable";
            checkSerialEnable.ReadOnly = false;
            checkSerialEnable.Size = new System.Drawing.Size(80, 23);
            checkSerialEnable.TabIndex = 0;
            checkSerialEnable.TitleText = "Enable";
            checkSerialEnable.TitleWidth = 50;
            // 
            // labelBaudrate
            // 
            labelBaudrate.AutoSize = true;
            labelBaudrate.Location = new System.Drawing.Point(105, 26);
            labelBaudrate.Name = "labelBaudrate";
            labelBaudrate.Text = "Baud rate";
            // 
            // comboBaudrate
            // 
            comboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBaudrate.Enabled = false;
            comboBaudrate.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "14400", "19200", "38400", "57600", "115200", "230400" });
            comboBaudrate.Location = new System.Drawing.Point(165, 22);
            comboBaudrate.Name = "comboBaudrate";
            comboBaudrate.Size = new System.Drawing.Size(90, 22);
            comboBaudrate.TabIndex = 1;
            // 
            // labelParity
            // 
            labelParity.AutoSize = true;
            labelParity.Location = new System.Drawing.Point(270, 26);
            labelParity.Name = "labelParity";
            labelParity.Text = "Parity";
            // 
            // comboParity
            // 
            comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboParity.Enabled = false;
            comboParity.Items.AddRange(new object[] { "None", "Even", "Odd", "Zero", "One" });
            comboParity.Location = new System.Drawing.Point(310, 22);
            comboParity.Name = "comboParity";
            comboParity.Size = new System.Drawing.Size(70, 22);
            comboParity.TabIndex = 2;
            // 
            // labelStopBits
            // 
            labelStopBits.AutoSize = true;
            labelStopBits.Location = new System.Drawing.Point(395, 26);
            labelStopBits.Name = "labelStopBits";
            labelStopBits.Text = "Stop bits";
            // 
            // comboStopBits
            // 
            comboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboStopBits.Enabled = false;
            comboStopBits.Items.AddRange(new object[] { "1", "2" });
            comboStopBits.Location = new System.Drawing.Point(455, 22);
            comboStopBits.Name = "comboStopBits";
            comboStopBits.Size = new System.Drawing.Size(60, 22);
            comboStopBits.TabIndex = 3;
            // 
            // labelSerialPins
            // 
            labelSerialPins.AutoSize = true;
            labelSerialPins.ForeColor = TelteTor.UiColors.MutedGrayText;
            labelSerialPins.Location = new System.Drawing.Point(15, 56);
            labelSerialPins.Name = "labelSerialPins";
            labelSerialPins.Text = "While the port is enabled it uses GPIO 7 (TX) and GPIO 8 (RX).";
            // 
            // groupBoxSerialTests
            // 
            groupBoxSerialTests.Controls.Add(btnSerialTest);
            groupBoxSerialTests.Controls.Add(btnSerialTest2A);
            groupBoxSerialTests.Controls.Add(btnSerialTest2B);
            groupBoxSerialTests.Controls.Add(btnSerialTestLoop);
            groupBoxSerialTests.Location = new System.Drawing.Point(12, 464);
            groupBoxSerialTests.Name = "groupBoxSerialTests";
            groupBoxSerialTests.Size = new System.Drawing.Size(536, 56);
            groupBoxSerialTests.TabIndex = 4;
            groupBoxSerialTests.TabStop = false;
            groupBoxSerialTests.Text = "Serial Port Tests [L5]";
            // 
            // btnSerialTest
            // 
            btnSerialTest.Location = new System.Drawing.Point(15, 21);
            btnSerialTest.Name = "btnSerialTest";
            btnSerialTest.Size = new System.Drawing.Size(115, 24);
            btnSerialTest.TabIndex = 0;
            btnSerialTest.Text = "Serial Test";
            btnSerialTest.UseVisualStyleBackColor = true;
            btnSerialTest.Click += btnSerialTest_Click;
            // 
            // btnSerialTest2A
            // 
            btnSerialTest2A.Location = new System.Drawing.Point(140, 21);
            btnSerialTest2A.Name = "btnSerialTest2A";
            btnSerialTest2A.Size = new System.Drawing.Size(115, 24);
            btnSerialTest2A.TabIndex = 1;
            btnSerialTest2A.Text = "Serial Test 2A";
            btnSerialTest2A.UseVisualStyleBackColor = true;
            btnSerialTest2A.Click += btnSerialTest_Click;
            // 
            // btnSerialTest2B
            // 
            btnSerialTest2B.Location = new System.Drawing.Point(265, 21);
            btnSerialTest2B.Name = "btnSerialTest2B";
            btnSerialTest2B.Size = new System.Drawing.Size(115, 24);
            btnSerialTest2B.TabIndex = 2;
            btnSerialTest2B.Text = "Serial Test 2B";
            btnSerialTest2B.UseVisualStyleBackColor = true;
            btnSerialTest2B.Click += btnSerialTest_Click;
            // 
            // btnSerialTestLoop
            // 
            btnSerialTestLoop.Location = new System.Drawing.Point(390, 21);
            btnSerialTestLoop.Name = "btnSerialTestLoop";
            btnSerialTestLoop.Size = new System.Drawing.Size(115, 24);
            btnSerialTestLoop.TabIndex = 3;
            btnSerialTestLoop.Text = "Serial Test Loop";
            btnSerialTestLoop.UseVisualStyleBackColor = true;
            btnSerialTestLoop.Click += btnSerialTest_Click;
            // 
            // formIO
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(560, 532);
            Controls.Add(groupBoxSerialTests);
            Controls.Add(groupBoxSerial);
            Controls.Add(groupBoxGpioRuntime);
            Controls.Add(groupBoxGpio);
            Controls.Add(meldarelEditBarIO);
            Name = "formIO";
            Text = "I/O Ports";
            FormClosing += formIO_FormClosing;
            groupBoxGpio.ResumeLayout(false);
            groupBoxGpio.PerformLayout();
            groupBoxGpioRuntime.ResumeLayout(false);
            groupBoxSerial.ResumeLayout(false);
            groupBoxSerial.PerformLayout();
            groupBoxSerialTests.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
