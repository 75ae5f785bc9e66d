namespace TellaLia.SubForms
{
    partial class formFactoryTools
    {
        private System.ComponentModel.IContainer components = null;
        private meldarelEditBar meldarelEditBarFactory;
        private System.Windows.Forms.GroupBox groupBoxPwrOut;
        private System.Windows.Forms.Label labelPwrOutHeader;
        private System.Windows.Forms.Label labelPwrEnableHeader;
        private System.Windows.Forms.Label labelPwrStatusHeader;
        private System.Windows.Forms.GroupBox groupBoxTests;
        private System.Windows.Forms.Button btnReadTests;
        private System.Windows.Forms.Label labelTestStart;
        private System.Windows.Forms.Label labelTestFinish;
        private System.Windows.Forms.Label labelTestResult;
        private System.Windows.Forms.GroupBox groupBoxFilesys;
        private System.Windows.Forms.ComboBox comboFsOperation;
        private System.Windows.Forms.ComboBox comboFsDrive;
        private System.Windows.Forms.Button btnRunFsOperation;
        private System.Windows.Forms.Label labelFsStatus;
        private System.Windows.Forms.Timer timerRefresco;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timerRefresco = new System.Windows.Forms.Timer(components);
            meldarelEditBarFactory = new meldarelEditBar();
            groupBoxPwrOut = new System.Windows.Forms.GroupBox();
            labelPwrOutHeader = new System.Windows.Forms.Label();
            labelPwrEnableHeader = new System.Windows.Forms.Label();
            labelPwrStatusHeader = new System.Windows.Forms.Label();
            groupBoxTests = new System.Windows.Forms.GroupBox();
            btnReadTests = new System.Windows.Forms.Button();
            labelTestStart = new System.Windows.Forms.Label();
            labelTestFinish = new System.Windows.Forms.Label();
            labelTestResult = new System.Windows.Forms.Label();
            groupBoxFilesys = new System.Windows.Forms.GroupBox();
            comboFsOperation = new System.Windows.Forms.ComboBox();
            comboFsDrive = new System.Windows.Forms.ComboBox();
            btnRunFsOperation = new System.Windows.Forms.Button();
            labelFsStatus = new System.Windows.Forms.Label();
            groupBoxPwrOut.SuspendLayout();
            groupBoxTests.SuspendLayout();
            groupBoxFilesys.SuspendLayout();
            SuspendLayout();
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // meldarelEditBarFactory
            // 
            meldarelEditBarFactory.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBarFactory.Dock = System.Windows.Forms.DockStyle.Top;
            meldarelEditBarFactory.EditModeActive = false;
            meldarelEditBarFactory.Location = new System.Drawing.Point(0, 0);
            meldarelEditBarFactory.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBarFactory.MaximumSize = new System.Drawing.Size(3674, 29);
            meldarelEditBarFactory.MinimumSize = new System.Drawing.Size(37, 29);
            meldarelEditBarFactory.Name = "meldarelEditBarFactory";
            meldarelEditBarFactory.Size = new System.Drawing.Size(560, 29);
            meldarelEditBarFactory.TabIndex = 0;
            meldarelEditBarFactory.EditModeChanged += meldarelEditBarFactory_EditModeChanged;
            // 
            // groupBoxPwrOut
            // 
            groupBoxPwrOut.Controls.Add(labelPwrOutHeader);
            groupBoxPwrOut.Controls.Add(labelPwrEnableHeader);
            groupBoxPwrOut.Controls.Add(labelPwrStatusHeader);
            groupBoxPwrOut.Location = new System.Drawing.Point(12, 38);
            groupBoxPwrOut.Name = "groupBoxPwrOut";
            groupBoxPwrOut.Size = new System.Drawing.Size(536, 154);
            groupBoxPwrOut.TabIndex = 1;
            groupBoxPwrOut.TabStop = false;
            groupBoxPwrOut.Text = "Power Output Switches";
            BuildPwrOutRows();
            // 
            // labelPwrOutHeader
            // 
            labelPwrOutHeader.AutoSize = true;
            labelPwrOutHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelPwrOutHeader.Location = new System.Drawing.Point(15, 22);
            labelPwrOutHeader.Name = "labelPwrOutHeader";
            labelPwrOutHeader.Text = "Power Output";
            // 
            // labelPwrEnableHeader
            // 
            labelPwrEnableHeader.AutoSize = true;
            labelPwrEnableHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelPwrEnableHeader.Location = new System.Drawing.Point(170, 22);
            labelPwrEnableHeader.Name = "labelPwrEnableHeader";
            labelPwrEnableHeader.Text = "Enabled";
            // 
            // labelPwrStatusHeader
            // 
            labelPwrStatusHeader.AutoSize = true;
            labelPwrStatusHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            labelPwrStatusHeader.Location = new System.Drawing.Point(280, 22);
            labelPwrStatusHeader.Name = "labelPwrStatusHeader";
            labelPwrStatusHeader.Text = "Measure";
            // 
            // groupBoxTests
            // 
            groupBoxTests.Controls.Add(btnReadTests);
            groupBoxTests.Controls.Add(labelTestStart);
            groupBoxTests.Controls.Add(labelTestFinish);
            groupBoxTests.Controls.Add(labelTestResult);
            groupBoxTests.Location = new System.Drawing.Point(12, 200);
            groupBoxTests.Name = "groupBoxTests";
            groupBoxTests.Size = new System.Drawing.Size(536, 104);
            groupBoxTests.TabIndex = 2;
            groupBoxTests.TabStop = false;
            groupBoxTests.Text = "Manufacturing Test Results";
            // 
            // btnReadTests
            // 
            btnReadTests.Location = new System.Drawing.Point(15, 21);
            btnReadTests.Name = "btnReadTests";
            btnReadTests.Size = new System.Drawing.Size(115, 24);
            btnReadTests.TabIndex = 0;
            btnReadTests.Text = "Read Results";
            btnReadTests.UseVisualStyleBackColor = true;
            btnReadTests.Click += btnReadTests_Click;
            // 
            // labelTestStart
            // 
            labelTestStart.AutoSize = true;
            labelTestStart.Location = new System.Drawing.Point(150, 26);
            labelTestStart.Name = "labelTestStart";
            labelTestStart.Text = "Start: -";
            // 
            // labelTestFinish
            // 
            labelTestFinish.AutoSize = true;
            labelTestFinish.Location = new System.Drawing.Point(150, 48);
            labelTestFinish.Name = "labelTestFinish";
            labelTestFinish.Text = "Finish: -";
            // 
            // labelTestResult
            // 
            labelTestResult.AutoSize = true;
            labelTestResult.Location = new System.Drawing.Point(150, 70);
            labelTestResult.Name = "labelTestResult";
            labelTestResult.Text = "Result: -";
            // 
            // groupBoxFilesys
            // 
            groupBoxFilesys.Controls.Add(comboFsOperation);
            groupBoxFilesys.Controls.Add(comboFsDrive);
            groupBoxFilesys.Controls.Add(btnRunFsOperation);
            groupBoxFilesys.Controls.Add(labelFsStatus);
            groupBoxFilesys.Location = new System.Drawing.Point(12, 312);
            groupBoxFilesys.Name = "groupBoxFilesys";
            groupBoxFilesys.Size = new System.Drawing.Size(536, 82);
            groupBoxFilesys.TabIndex = 3;
            groupBoxFilesys.TabStop = false;
            groupBoxFilesys.Text = "File System";
            // 
            // comboFsOperation
            // 
            comboFsOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboFsOperation.Items.AddRange(new object[] { "Mount", "Unmount" });
            comboFsOperation.Location = new System.Drawing.Point(15, 22);
            comboFsOperation.Name = "comboFsOperation";
            comboFsOperation.Size = new System.Drawing.Size(100, 22);
            comboFsOperation.TabIndex = 0;
            // 
            // comboFsDrive
            // 
            comboFsDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboFsDrive.Items.AddRange(new object[] { "SD Card", "USB Disk" });
            comboFsDrive.Location = new System.Drawing.Point(125, 22);
            comboFsDrive.Name = "comboFsDrive";
            comboFsDrive.Size = new System.Drawing.Size(100, 22);
            comboFsDrive.TabIndex = 1;
            // 
            // btnRunFsOperation
            // 
            btnRunFsOperation.Location = new System.Drawing.Point(235, 21);
            btnRunFsOperation.Name = "btnRunFsOperation";
            btnRunFsOperation.Size = new System.Drawing.Size(90, 24);
            btnRunFsOperation.TabIndex = 2;
            btnRunFsOperation.Text = "Run";
            btnRunFsOperation.UseVisualStyleBackColor = true;
            btnRunFsOperation.Click += btnRunFsOperation_Click;
            // 
            // labelFsStatus
            // 
            labelFsStatus.AutoSize = true;
            labelFsStatus.Location = new System.Drawing.Point(15, 54);
            labelFsStatus.Name = "labelFsStatus";
            labelFsStatus.Text = "-";
            // 
            // formFactoryTools
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Silver;
            ClientSize = new System.Drawing.Size(560, 406);
            Controls.Add(groupBoxFilesys);
            Controls.Add(groupBoxTests);
            Controls.Add(groupBoxPwrOut);
            Controls.Add(meldarelEditBarFactory);
            Name = "formFactoryTools";
            Text = "Factory Tools";
            groupBoxPwrOut.ResumeLayout(false);
            groupBoxPwrOut.PerformLayout();
            groupBoxTests.ResumeLayout(false);
            groupBoxTests.PerformLayout();
            groupBoxFilesys.ResumeLayout(false);
            groupBoxFilesys.PerformLayout();
            ResumeLayout(false);
        }
    }
}
