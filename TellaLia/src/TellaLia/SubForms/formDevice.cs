/*
 * Shows a connected device's identity, network and date-time settings, lets the user edit and send
 * them, runs firmware updates, factory reset and error reset, and lists live errors. The device's
 * update events only raise the updatePending and updateLiveErrorsPending flags; timer1_Tick (every
 * 250 ms) reads these flags and redraws the controls. TimerGetDateTime_Tick (every 500 ms) shows
 * the last received date-time and asks for the next one. The edit bar switches edit mode: while it
 * is on, redraws are held back, and on confirm the changed settings are sent and lastSetCommand is
 * stamped so the redraw waits drawDelayMs. The constructor subscribes to four device events, and
 * formDevice_FormClosing removes the same four.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using System.ComponentModel.Design;

namespace TellaLia.SubForms
{
    public class formDevice : BaseForm
    {

        //============================================================
        // Subform constructor & private members

        public formDevice(ref BelraRo.callavia_device nexoObj, byte openingAccessLevel, bool fwVersionNotCompatible = false)
        {
            // A null device disposes the form before InitializeComponent runs, so no controls,
            // timers or event subscriptions are created.
            if ( nexoObj == null )
            {
                this.Dispose();
                return;
            }

            InitializeComponent();

            accessLevel = openingAccessLevel;
            nexo = nexoObj; // save pointer to NEXO device
            // Each subscription here must have a matching unsubscribe in formDevice_FormClosing,
            // or the device object keeps a reference to the closed form through its handlers.
            nexo.OnDateEvent += OnDateEventHandler; // subscribe on NEXO update events
            nexo.DateTimeReceivedEvent += DateTimeReceivedEventHandler; // subscribe on DateTimeReceivedEvent
            nexo.FirmwareUpdateDoneEvent += FirmwareUpdateDoneEventHandler;
            nexo.RuntimeStatusFlagsChangedEvent += OnNexoRuntimeStatusFlagsChangedEvent;

            // Only shows the warning panel; every other control stays usable.
            if(fwVersionNotCompatible == true)
            {
                panelNotCompatible.Visible = true;
            }

        }

        /// <summary>
        /// Device object shared with formCustomTime by ref; every handler checks it for null before
        /// use.
        /// </summary>
        BelraRo.callavia_device nexo = null;
        /// <summary>
        /// Starts true so the first tick after Shown fills the controls; OnDateEventHandler and
        /// edit-mode changes set it again, and timer1_Tick clears it after a redraw.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Raised by device data and status-flag events; cleared in timer1_Tick just before the
        /// error list is rebuilt.
        /// </summary>
        private bool updateLiveErrorsPending = true;
        /// <summary>
        /// While true, timer1_Tick skips the value redraw so that values the user is typing are not
        /// overwritten.
        /// </summary>
        private bool editModeActive = false;
        /// <summary>
        /// Serial number editing and sending need a level of 4 or more (see UpdateEditModeOnForm
        /// and the send step).
        /// </summary>
        byte accessLevel = 0x3;
        /// <summary>
        /// Holds DateTime.MinValue until the first DateTimeReceivedEvent, and that value is
        /// displayed until a reply arrives.
        /// </summary>
        DateTime dateTimeFromNexo = DateTime.MinValue;
        /// <summary>
        /// DateTime.MinValue means no recent set command, so the redraw delay is already over.
        /// </summary>
        DateTime lastSetCommand = DateTime.MinValue;
        UInt16 dateTimeRequests = 0;
        /// <summary>
        /// Example: a set sent at 10:00:00.200 holds back redraws on ticks before 10:00:01.200.
        /// </summary>
        const int drawDelayMs = 1000;


        public override bool EditModeActive { get => editModeActive; }

        #region Designer fomething

        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private meldarelEditBar meldarelEditBar1;
        private meldarelTextControl meldarelTextModel;
        private meldarelTextControl meldarelTextFW;
        private meldarelTextControl meldarelTextBL;
        private meldarelTextControl meldarelTextSerial;
        private meldarelTextControl meldarelTextLocation;
        private System.Windows.Forms.Button btnFactoryReset;
        private System.Windows.Forms.CheckBox checkKeepNetwork;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private meldarelTextControl meldarelTextMAC;
        private meldarelTextControl meldarelTextGateway;
        private meldarelTextControl meldarelTextMask;
        private meldarelTextControl meldarelTextIP;
        private meldarelNumControl meldarelNumVlanControl;
        private meldarelNumControl meldarelNumVlanAudio;
        private meldarelCheckControl meldarelCheckVlanMode;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnFwUpdate;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label labelFwUpdate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListBox listBoxErrors;
        private System.Windows.Forms.GroupBox groupBox6;
        private meldarelTextControl meldarelTextControl1;
        private System.Windows.Forms.Button btnUpdateDateTime;
        internal System.Windows.Forms.Timer TimerGetDateTime;
        private meldarelTextControl meldarelTextDateTime;
        private meldarelCheckControl meldarelCheckDateTimeSupervision;
        private meldarelTextControl meldarelTextMcuRev;
        private meldarelTextControl meldarelTextUid;
        private System.Windows.Forms.Button btnCustomTime;
        private System.Windows.Forms.Panel panelNotCompatible;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linklabel1;
        private System.Windows.Forms.SplitContainer warning;
        private System.Windows.Forms.Button btnResetErrors;

        /// <summary>
        /// The components container owns both timers, so disposing it stops them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Both timers are enabled here, so they tick from creation onward. The
        /// date-time buttons start hidden and disabled until edit mode turns them on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            timer1 = new System.Windows.Forms.Timer(components);
            meldarelEditBar1 = new meldarelEditBar();
            meldarelTextModel = new meldarelTextControl();
            meldarelTextFW = new meldarelTextControl();
            meldarelTextBL = new meldarelTextControl();
            meldarelTextSerial = new meldarelTextControl();
            meldarelTextLocation = new meldarelTextControl();
            btnFactoryReset = new System.Windows.Forms.Button();
            checkKeepNetwork = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            meldarelTextUid = new meldarelTextControl();
            meldarelTextMcuRev = new meldarelTextControl();
            btnFwUpdate = new System.Windows.Forms.Button();
            groupBox3 = new System.Windows.Forms.GroupBox();
            meldarelCheckVlanMode = new meldarelCheckControl();
            meldarelNumVlanAudio = new meldarelNumControl();
            meldarelNumVlanControl = new meldarelNumControl();
            meldarelTextMAC = new meldarelTextControl();
            meldarelTextGateway = new meldarelTextControl();
            meldarelTextMask = new meldarelTextControl();
            meldarelTextIP = new meldarelTextControl();
            groupBox4 = new System.Windows.Forms.GroupBox();
            labelFwUpdate = new System.Windows.Forms.Label();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            groupBox1 = new System.Windows.Forms.GroupBox();
            listBoxErrors = new System.Windows.Forms.ListBox();
            groupBox6 = new System.Windows.Forms.GroupBox();
            meldarelCheckDateTimeSupervision = new meldarelCheckControl();
            btnUpdateDateTime = new System.Windows.Forms.Button();
            btnCustomTime = new System.Windows.Forms.Button();
            meldarelTextDateTime = new meldarelTextControl();
            panelNotCompatible = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            linklabel1 = new System.Windows.Forms.LinkLabel();
            label4 = new System.Windows.Forms.Label();
            TimerGetDateTime = new System.Windows.Forms.Timer(components);
            btnResetErrors = new System.Windows.Forms.Button();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox6.SuspendLayout();
            panelNotCompatible.SuspendLayout();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 250;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // meldarelEditBar1
            // 
            meldarelEditBar1.BackColor = System.Drawing.Color.Transparent;
            meldarelEditBar1.Dock = System.Windows.Forms.DockStyle.Top;
            meldarelEditBar1.EditModeActive = false;
            meldarelEditBar1.Location = new System.Drawing.Point(0, 0);
            meldarelEditBar1.Margin = new System.Windows.Forms.Padding(0);
            meldarelEditBar1.MaximumSize = new System.Drawing.Size(3674, 29);
            meldarelEditBar1.MinimumSize = new System.Drawing.Size(37, 27);
            meldarelEditBar1.Name = "meldarelEditBar1";
            meldarelEditBar1.Size = new System.Drawing.Size(1384, 29);
            meldarelEditBar1.TabIndex = 0;
            meldarelEditBar1.EditModeChanged += new EditModeChangedEventHandler(meldarelEditBar1_EditModeChanged);
            // 
            // meldarelTextModel
            // 
            meldarelTextModel.EditModeActive = false;
            meldarelTextModel.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextModel.Location = new System.Drawing.Point(26, 16);
            meldarelTextModel.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextModel.MaxLength = 32767;
            meldarelTextModel.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextModel.Name = "meldarelTextModel";
            meldarelTextModel.ReadOnly = true;
            meldarelTextModel.Size = new System.Drawing.Size(190, 20);
            meldarelTextModel.TabIndex = 1;
            meldarelTextModel.TabStop = false;
            meldarelTextModel.TitleText = "Model:";
            meldarelTextModel.TitleWidth = 88;
            meldarelTextModel.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextModel.ValueText = "NEXO";
            // 
            // meldarelTextFW
            // 
            meldarelTextFW.EditModeActive = false;
            meldarelTextFW.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextFW.Location = new System.Drawing.Point(26, 56);
            meldarelTextFW.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextFW.MaxLength = 32767;
            meldarelTextFW.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextFW.Name = "meldarelTextFW";
            meldarelTextFW.ReadOnly = true;
            meldarelTextFW.Size = new System.Drawing.Size(190, 20);
            meldarelTextFW.TabIndex = 2;
            meldarelTextFW.TabStop = false;
            meldarelTextFW.TitleText = "FW version:";
            meldarelTextFW.TitleWidth = 88;
            meldarelTextFW.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextFW.ValueText = "v00.00.00.00";
            // 
            // meldarelTextBL
            // 
            meldarelTextBL.EditModeActive = false;
            meldarelTextBL.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextBL.Location = new System.Drawing.Point(26, 76);
            meldarelTextBL.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextBL.MaxLength = 32767;
            meldarelTextBL.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextBL.Name = "meldarelTextBL";
            meldarelTextBL.ReadOnly = true;
            meldarelTextBL.Size = new System.Drawing.Size(190, 20);
            meldarelTextBL.TabIndex = 3;
            meldarelTextBL.TabStop = false;
            meldarelTextBL.TitleText = "BL version:";
            meldarelTextBL.TitleWidth = 88;
            meldarelTextBL.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextBL.ValueText = "v00.00";
            // 
            // meldarelTextSerial
            // 
            meldarelTextSerial.EditModeActive = false;
            meldarelTextSerial.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextSerial.Location = new System.Drawing.Point(26, 36);
            meldarelTextSerial.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextSerial.MaxLength = 8;
            meldarelTextSerial.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextSerial.Name = "meldarelTextSerial";
            meldarelTextSerial.ReadOnly = false;
            meldarelTextSerial.Size = new System.Drawing.Size(190, 20);
            meldarelTextSerial.TabIndex = 1;
            meldarelTextSerial.TitleText = "Serial num:";
            meldarelTextSerial.TitleWidth = 88;
            meldarelTextSerial.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextSerial.ValueText = "00000000";
            // 
            // meldarelTextLocation
            // 
            meldarelTextLocation.EditModeActive = false;
            meldarelTextLocation.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextLocation.Location = new System.Drawing.Point(26, 136);
            meldarelTextLocation.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextLocation.MaxLength = 32;
            meldarelTextLocation.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextLocation.Name = "meldarelTextLocation";
            meldarelTextLocation.ReadOnly = false;
            meldarelTextLocation.Size = new System.Drawing.Size(270, 20);
            meldarelTextLocation.TabIndex = 5;
            meldarelTextLocation.TitleText = "Location:";
            meldarelTextLocation.TitleWidth = 88;
            meldarelTextLocation.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextLocation.ValueText = "ExampleCo";
            // 
            // btnFactoryReset
            // 
            btnFactoryReset.BackColor = System.Drawing.SystemColors.Control;
            btnFactoryReset.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnFactoryReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFactoryReset.Location = new System.Drawing.Point(71, 74);
            btnFactoryReset.Name = "btnFactoryReset";
            btnFactoryReset.Size = new System.Drawing.Size(119, 23);
            btnFactoryReset.TabIndex = 2;
            btnFactoryReset.Text = "Factory Reset";
            btnFactoryReset.UseVisualStyleBackColor = false;
            btnFactoryReset.Click += new System.EventHandler(btnFactoryReset_Click);
            // 
            // checkKeepNetwork
            // 
            checkKeepNetwork.AutoSize = true;
            checkKeepNetwork.Checked = true;
            checkKeepNetwork.CheckState = System.Windows.Forms.CheckState.Checked;
            checkKeepNetwork.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            checkKeepNetwork.Location = new System.Drawing.Point(69, 98);
            checkKeepNetwork.Name = "checkKeepNetwork";
            checkKeepNetwork.Size = new System.Drawing.Size(126, 18);
            checkKeepNetwork.TabIndex = 3;
            checkKeepNetwork.Text = "Keep Network Config";
            checkKeepNetwork.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(meldarelTextModel);
            groupBox2.Controls.Add(meldarelTextSerial);
            groupBox2.Controls.Add(meldarelTextFW);
            groupBox2.Controls.Add(meldarelTextBL);
            groupBox2.Controls.Add(meldarelTextMcuRev);
            groupBox2.Controls.Add(meldarelTextUid);
            groupBox2.Controls.Add(meldarelTextLocation);
            groupBox2.Location = new System.Drawing.Point(12, 35);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(375, 168);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Device Info";
            // 
            // meldarelTextMcuRev
            // 
            meldarelTextMcuRev.EditModeActive = false;
            meldarelTextMcuRev.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextMcuRev.Location = new System.Drawing.Point(26, 96);
            meldarelTextMcuRev.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextMcuRev.MaxLength = 32;
            meldarelTextMcuRev.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextMcuRev.Name = "meldarelTextMcuRev";
            meldarelTextMcuRev.ReadOnly = true;
            meldarelTextMcuRev.Size = new System.Drawing.Size(190, 20);
            meldarelTextMcuRev.TabIndex = 5;
            meldarelTextMcuRev.TabStop = false;
            meldarelTextMcuRev.TitleText = "MCU version:";
            meldarelTextMcuRev.TitleWidth = 88;
            meldarelTextMcuRev.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextMcuRev.ValueText = "N/A";
            // 
            // meldarelTextUid
            // 
            meldarelTextUid.EditModeActive = false;
            meldarelTextUid.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextUid.Location = new System.Drawing.Point(26, 116);
            meldarelTextUid.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextUid.MaxLength = 32;
            meldarelTextUid.MinimumSize = new System.Drawing.Size(33, 16);
            meldarelTextUid.Name = "meldarelTextUid";
            meldarelTextUid.ReadOnly = false;
            meldarelTextUid.Size = new System.Drawing.Size(190, 20);
            meldarelTextUid.TabIndex = 4;
            meldarelTextUid.TabStop = false;
            meldarelTextUid.TitleText = "Device UID:";
            meldarelTextUid.TitleWidth = 88;
            meldarelTextUid.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextUid.ValueText = "00000000";
            // 
            // btnFwUpdate
            // 
            btnFwUpdate.AllowDrop = true;
            btnFwUpdate.BackColor = System.Drawing.SystemColors.Control;
            btnFwUpdate.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnFwUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnFwUpdate.Location = new System.Drawing.Point(71, 38);
            btnFwUpdate.Name = "btnFwUpdate";
            btnFwUpdate.Size = new System.Drawing.Size(119, 23);
            btnFwUpdate.TabIndex = 1;
            btnFwUpdate.Text = "FW Update";
            btnFwUpdate.UseVisualStyleBackColor = false;
            btnFwUpdate.Click += new System.EventHandler(btnFwUpdate_Click);
            btnFwUpdate.DragDrop += new System.Windows.Forms.DragEventHandler(btnFwUpdate_DragDrop);
            btnFwUpdate.DragEnter += new System.Windows.Forms.DragEventHandler(btnFwUpdate_DragEnter);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(meldarelCheckVlanMode);
            groupBox3.Controls.Add(meldarelNumVlanAudio);
            groupBox3.Controls.Add(meldarelNumVlanControl);
            groupBox3.Controls.Add(meldarelTextMAC);
            groupBox3.Controls.Add(meldarelTextGateway);
            groupBox3.Controls.Add(meldarelTextMask);
            groupBox3.Controls.Add(meldarelTextIP);
            groupBox3.Location = new System.Drawing.Point(12, 214);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(375, 179);
            groupBox3.TabIndex = 2;
            groupBox3.TabStop = false;
            groupBox3.Text = "Network";
            // 
            // meldarelCheckVlanMode
            // 
            meldarelCheckVlanMode.Checked = false;
            meldarelCheckVlanMode.EditModeActive = false;
            meldarelCheckVlanMode.Location = new System.Drawing.Point(5, 100);
            meldarelCheckVlanMode.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckVlanMode.MinimumSize = new System.Drawing.Size(51, 18);
            meldarelCheckVlanMode.Name = "meldarelCheckVlanMode";
            meldarelCheckVlanMode.ReadOnly = false;
            meldarelCheckVlanMode.Size = new System.Drawing.Size(154, 20);
            meldarelCheckVlanMode.TabIndex = 4;
            meldarelCheckVlanMode.TitleText = "Flexnet Mode (VLANs):";
            meldarelCheckVlanMode.TitleWidth = 130;
            // 
            // meldarelNumVlanAudio
            // 
            meldarelNumVlanAudio.EditModeActive = false;
            meldarelNumVlanAudio.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanAudio.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumVlanAudio.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanAudio.Location = new System.Drawing.Point(5, 140);
            meldarelNumVlanAudio.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumVlanAudio.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            meldarelNumVlanAudio.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumVlanAudio.MinimumSize = new System.Drawing.Size(51, 18);
            meldarelNumVlanAudio.Name = "meldarelNumVlanAudio";
            meldarelNumVlanAudio.ReadOnly = false;
            meldarelNumVlanAudio.Size = new System.Drawing.Size(183, 20);
            meldarelNumVlanAudio.TabIndex = 6;
            meldarelNumVlanAudio.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumVlanAudio.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanAudio.TitleText = "Flexnet Audio VLAN:";
            meldarelNumVlanAudio.TitleWidth = 130;
            meldarelNumVlanAudio.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // meldarelNumVlanControl
            // 
            meldarelNumVlanControl.EditModeActive = false;
            meldarelNumVlanControl.ForeColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanControl.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            meldarelNumVlanControl.LabelValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanControl.Location = new System.Drawing.Point(5, 120);
            meldarelNumVlanControl.Margin = new System.Windows.Forms.Padding(0);
            meldarelNumVlanControl.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            meldarelNumVlanControl.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            meldarelNumVlanControl.MinimumSize = new System.Drawing.Size(51, 18);
            meldarelNumVlanControl.Name = "meldarelNumVlanControl";
            meldarelNumVlanControl.ReadOnly = false;
            meldarelNumVlanControl.Size = new System.Drawing.Size(183, 20);
            meldarelNumVlanControl.TabIndex = 5;
            meldarelNumVlanControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            meldarelNumVlanControl.TextValueColor = System.Drawing.SystemColors.WindowText;
            meldarelNumVlanControl.TitleText = "Flexnet Control VLAN:";
            meldarelNumVlanControl.TitleWidth = 130;
            meldarelNumVlanControl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // meldarelTextMAC
            // 
            meldarelTextMAC.EditModeActive = false;
            meldarelTextMAC.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextMAC.Location = new System.Drawing.Point(5, 80);
            meldarelTextMAC.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextMAC.MaxLength = 32;
            meldarelTextMAC.MinimumSize = new System.Drawing.Size(38, 18);
            meldarelTextMAC.Name = "meldarelTextMAC";
            meldarelTextMAC.ReadOnly = true;
            meldarelTextMAC.Size = new System.Drawing.Size(210, 20);
            meldarelTextMAC.TabIndex = 3;
            meldarelTextMAC.TabStop = false;
            meldarelTextMAC.TitleText = "MAC Addr:";
            meldarelTextMAC.TitleWidth = 90;
            meldarelTextMAC.Validation = meldarelTextControl.ValidationMode.None;
            meldarelTextMAC.ValueText = "11:22:33:44:55:66";
            // 
            // meldarelTextGateway
            // 
            meldarelTextGateway.EditModeActive = false;
            meldarelTextGateway.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextGateway.Location = new System.Drawing.Point(5, 60);
            meldarelTextGateway.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextGateway.MaxLength = 16;
            meldarelTextGateway.MinimumSize = new System.Drawing.Size(38, 18);
            meldarelTextGateway.Name = "meldarelTextGateway";
            meldarelTextGateway.ReadOnly = false;
            meldarelTextGateway.Size = new System.Drawing.Size(210, 20);
            meldarelTextGateway.TabIndex = 2;
            meldarelTextGateway.TitleText = "Gateway:";
            meldarelTextGateway.TitleWidth = 90;
            meldarelTextGateway.Validation = meldarelTextControl.ValidationMode.IpAddress;
            meldarelTextGateway.ValueText = "192.168.0.100";
            // 
            // meldarelTextMask
            // 
            meldarelTextMask.EditModeActive = false;
            meldarelTextMask.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextMask.Location = new System.Drawing.Point(5, 40);
            meldarelTextMask.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextMask.MaxLength = 16;
            meldarelTextMask.MinimumSize = new System.Drawing.Size(38, 18);
            meldarelTextMask.Name = "meldarelTextMask";
            meldarelTextMask.ReadOnly = false;
            meldarelTextMask.Size = new System.Drawing.Size(210, 20);
            meldarelTextMask.TabIndex = 1;
            meldarelTextMask.TitleText = "Mask:";
            meldarelTextMask.TitleWidth = 90;
            meldarelTextMask.Validation = meldarelTextControl.ValidationMode.IpAddress;
            meldarelTextMask.ValueText = "255.255.255.0";
            // 
            // meldarelTextIP
            // 
            meldarelTextIP.EditModeActive = false;
            meldarelTextIP.LabelValueColor = System.Drawing.SystemColors.ControlText;
            meldarelTextIP.Location = new System.Drawing.Point(5, 20);
            meldarelTextIP.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextIP.MaxLength = 16;
            meldarelTextIP.MinimumSize = new System.Drawing.Size(38, 18);
            meldarelTextIP.Name = "meldarelTextIP";
            meldarelTextIP.ReadOnly = false;
            meldarelTextIP.Size = new System.Drawing.Size(210, 20);
            meldarelTextIP.TabIndex = 0;
            meldarelTextIP.TitleText = "IP Addr:";
            meldarelTextIP.TitleWidth = 90;
            meldarelTextIP.Validation = meldarelTextControl.ValidationMode.IpAddress;
            meldarelTextIP.ValueText = "192.168.0.9";
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(labelFwUpdate);
            groupBox4.Controls.Add(btnFwUpdate);
            groupBox4.Controls.Add(progressBar1);
            groupBox4.Controls.Add(checkKeepNetwork);
            groupBox4.Controls.Add(btnFactoryReset);
            groupBox4.Location = new System.Drawing.Point(405, 35);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(260, 168);
            groupBox4.TabIndex = 3;
            groupBox4.TabStop = false;
            groupBox4.Text = "Tools";
            // 
            // labelFwUpdate
            // 
            labelFwUpdate.BackColor = System.Drawing.Color.Silver;
            labelFwUpdate.ForeColor = System.Drawing.Color.DimGray;
            labelFwUpdate.Location = new System.Drawing.Point(40, 24);
            labelFwUpdate.Name = "labelFwUpdate";
            labelFwUpdate.Size = new System.Drawing.Size(180, 15);
            labelFwUpdate.TabIndex = 0;
            labelFwUpdate.Text = "Sending: NEXO_v00.00.00.00.bin";
            labelFwUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            labelFwUpdate.Visible = false;
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(73, 43);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(115, 21);
            progressBar1.TabIndex = 5;
            progressBar1.Visible = false;
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(btnResetErrors);
            groupBox1.Controls.Add(listBoxErrors);
            groupBox1.Location = new System.Drawing.Point(405, 214);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(260, 275);
            groupBox1.TabIndex = 5;
            groupBox1.TabStop = false;
            groupBox1.Text = "Live Errors Monitor";
            // 
            // listBoxErrors
            // 
            listBoxErrors.FormattingEnabled = true;
            listBoxErrors.HorizontalScrollbar = true;
            listBoxErrors.ItemHeight = 14;
            listBoxErrors.Location = new System.Drawing.Point(24, 20);
            listBoxErrors.Name = "listBoxErrors";
            listBoxErrors.Size = new System.Drawing.Size(212, 214);
            listBoxErrors.TabIndex = 0;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(meldarelCheckDateTimeSupervision);
            groupBox6.Controls.Add(btnUpdateDateTime);
            groupBox6.Controls.Add(btnCustomTime);
            groupBox6.Controls.Add(meldarelTextDateTime);
            groupBox6.Location = new System.Drawing.Point(12, 399);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(375, 90);
            groupBox6.TabIndex = 3;
            groupBox6.TabStop = false;
            groupBox6.Text = "Device Date && Time";
            // 
            // meldarelCheckDateTimeSupervision
            // 
            meldarelCheckDateTimeSupervision.Checked = false;
            meldarelCheckDateTimeSupervision.EditModeActive = false;
            meldarelCheckDateTimeSupervision.Location = new System.Drawing.Point(12, 48);
            meldarelCheckDateTimeSupervision.Margin = new System.Windows.Forms.Padding(0);
            meldarelCheckDateTimeSupervision.MinimumSize = new System.Drawing.Size(51, 18);
            meldarelCheckDateTimeSupervision.Name = "meldarelCheckDateTimeSupervision";
            meldarelCheckDateTimeSupervision.ReadOnly = false;
            meldarelCheckDateTimeSupervision.Size = new System.Drawing.Size(200, 20);
            meldarelCheckDateTimeSupervision.TabIndex = 2;
            meldarelCheckDateTimeSupervision.TitleText = "Enable date-time supervision:";
            meldarelCheckDateTimeSupervision.TitleWidth = 160;
            // 
            // btnUpdateDateTime
            // 
            btnUpdateDateTime.BackColor = System.Drawing.SystemColors.Control;
            btnUpdateDateTime.Enabled = false;
            btnUpdateDateTime.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnUpdateDateTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUpdateDateTime.Location = new System.Drawing.Point(228, 19);
            btnUpdateDateTime.Name = "btnUpdateDateTime";
            btnUpdateDateTime.Size = new System.Drawing.Size(139, 23);
            btnUpdateDateTime.TabIndex = 1;
            btnUpdateDateTime.Text = "Update With Local Time";
            btnUpdateDateTime.UseVisualStyleBackColor = false;
            btnUpdateDateTime.Visible = false;
            btnUpdateDateTime.Click += new System.EventHandler(btnUpdateDateTime_Click);
            // 
            // btnCustomTime
            // 
            btnCustomTime.BackColor = System.Drawing.SystemColors.Control;
            btnCustomTime.Enabled = false;
            btnCustomTime.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnCustomTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCustomTime.Location = new System.Drawing.Point(228, 48);
            btnCustomTime.Name = "btnCustomTime";
            btnCustomTime.Size = new System.Drawing.Size(139, 23);
            btnCustomTime.TabIndex = 3;
            btnCustomTime.Text = "Update With Custom Time";
            btnCustomTime.UseVisualStyleBackColor = false;
            btnCustomTime.Visible = false;
            btnCustomTime.Click += new System.EventHandler(btnCustomTime_Click);
            // 
            // meldarelTextDateTime
            // 
            meldarelTextDateTime.EditModeActive = false;
            meldarelTextDateTime.ForeColor = System.Drawing.Color.Black;
            meldarelTextDateTime.LabelValueColor = System.Drawing.Color.Black;
            meldarelTextDateTime.Location = new System.Drawing.Point(15, 24);
            meldarelTextDateTime.Margin = new System.Windows.Forms.Padding(0);
            meldarelTextDateTime.MaxLength = 16;
            meldarelTextDateTime.MinimumSize = new System.Drawing.Size(37, 18);
            meldarelTextDateTime.Name = "meldarelTextDateTime";
            meldarelTextDateTime.ReadOnly = true;
            meldarelTextDateTime.Size = new System.Drawing.Size(228, 20);
            meldarelTextDateTime.TabIndex = 0;
            meldarelTextDateTime.TabStop = false;
            meldarelTextDateTime.TitleText = "Current date-time:";
            meldarelTextDateTime.TitleWidth = 100;
            meldarelTextDateTime.Validation = meldarelTextControl.ValidationMode.IpAddress;
            meldarelTextDateTime.ValueText = "01/01/2000 00:00:00";
            // 
            // panelNotCompatible
            // 
            panelNotCompatible.BackColor = System.Drawing.Color.DarkGray;
            panelNotCompatible.Controls.Add(label3);
            panelNotCompatible.Controls.Add(label2);
            panelNotCompatible.Controls.Add(linklabel1);
            panelNotCompatible.Controls.Add(label4);
            panelNotCompatible.Location = new System.Drawing.Point(12, 495);
            panelNotCompatible.Name = "panelNotCompatible";
            panelNotCompatible.Size = new System.Drawing.Size(653, 133);
            panelNotCompatible.TabIndex = 6;
            panelNotCompatible.Visible = false;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.DarkGray;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            label3.ForeColor = System.Drawing.SystemColors.ControlText;
            label3.Location = new System.Drawing.Point(121, 29);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(394, 52);
            label3.TabIndex = 1;
            label3.Text = ToolConfig.GetBrandedText("The connected NEXO device has a newer firmware version that is not compatible with this version of NEXO Config Tool.");
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.DarkGray;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            label2.ForeColor = System.Drawing.Color.DarkRed;
            label2.Location = new System.Drawing.Point(167, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(302, 17);
            label2.TabIndex = 0;
            label2.Text = "FIRMWARE VERSION NOT COMPATIBLE";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linklabel1
            // 
            linklabel1.BackColor = System.Drawing.Color.DarkGray;
            linklabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            linklabel1.ForeColor = System.Drawing.SystemColors.ControlText;
            linklabel1.Location = new System.Drawing.Point(289, 97);
            linklabel1.Name = "linklabel1";
            linklabel1.Size = new System.Drawing.Size(223, 17);
            linklabel1.TabIndex = 3;
            linklabel1.TabStop = true;
            linklabel1.Text = "https://support.exampleco.example/:";
            linklabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            linklabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(LinkLabel1_LinkClicked);
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.DarkGray;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(124, 71);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(394, 52);
            label4.TabIndex = 2;
            label4.Text = ToolConfig.GetBrandedText("You can download the latest release of NEXO Config Tool from our support website:");
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TimerGetDateTime
            // 
            TimerGetDateTime.Enabled = true;
            TimerGetDateTime.Interval = 500;
            TimerGetDateTime.Tick += new System.EventHandler(TimerGetDateTime_Tick);
            // 
            // btnResetErrors
            // 
            btnResetErrors.BackColor = System.Drawing.SystemColors.Control;
            btnResetErrors.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnResetErrors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnResetErrors.Location = new System.Drawing.Point(69, 240);
            btnResetErrors.Name = "btnResetErrors";
            btnResetErrors.Size = new System.Drawing.Size(119, 23);
            btnResetErrors.TabIndex = 3;
            btnResetErrors.Text = "Reset Errors";
            btnResetErrors.UseVisualStyleBackColor = false;
            btnResetErrors.Click += new System.EventHandler(btnResetErrors_Click);
            // 
            // formDevice
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1384, 628);
            Controls.Add(panelNotCompatible);
            Controls.Add(groupBox6);
            Controls.Add(groupBox1);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(meldarelEditBar1);
            Name = "formDevice";
            Text = "formDevice";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(formDevice_FormClosing);
            Shown += new System.EventHandler(formDevice_Shown);
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            panelNotCompatible.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion


        //============================================================
        // Form implementation

        private void formDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (nexo != null)
            {
                nexo.OnDateEvent -= OnDateEventHandler; // unsubscribe on NEXO update events
                nexo.DateTimeReceivedEvent -= DateTimeReceivedEventHandler; // unsubscribe from DateTimeReceivedEvent
                nexo.FirmwareUpdateDoneEvent -= FirmwareUpdateDoneEventHandler;
                nexo.RuntimeStatusFlagsChangedEvent -= OnNexoRuntimeStatusFlagsChangedEvent;
            }
        }

        private void formDevice_Shown(object sender, EventArgs e)
        {
            // Runs one tick right away so data appear without waiting the first 250 ms interval.
            timer1_Tick(sender, e);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // update NEXO device on form when:
            //   - editMode not active
            //   - updatePending is true
            //   - nexo.OnDate is true (nexo.Config.device.deviceId != 0)

            if (nexo == null)
                return;

            // With the connection closed nothing is touched, including the progress bar, so
            // controls keep their last values.
            if (!nexo.ConnectionOpen)
                return;

            // always update progress bar
            if (nexo.FirmwareUpdateStatus.active)
            {
                // progress must lie in the bar's default 0–100 range, because an out-of-range
                // Value makes ProgressBar throw.
                progressBar1.Value = nexo.FirmwareUpdateStatus.progress;
                labelFwUpdate.Text = System.IO.Path.GetFileName(nexo.FirmwareUpdateStatus.filepath);
            }
            // The same button starts and cancels an update; btnFwUpdate_Click branches on the same
            // active flag.
            btnFwUpdate.Text = nexo.FirmwareUpdateStatus.active ? "Cancel Update" : "FW Update";
            progressBar1.Visible = nexo.FirmwareUpdateStatus.active;
            labelFwUpdate.Visible = nexo.FirmwareUpdateStatus.active;


            // The list is rebuilt only after runtime info is current. The flag is cleared first,
            // so a later event raises it again.
            if (updateLiveErrorsPending && nexo.CheckItemOnDate(BelraRo.callavia_device.CallaviaDataVersions.DataVersion_NexoRuntimeInfo))
            {
                updateLiveErrorsPending = false;
                UpdateLiveErrorsOnForm();
            }

            // if editMode not active,
            // updatePending is true and nexo.OnDate is true,
            // we can update nexo device parameters on local variables and refresh form data
            if ( updatePending && !editModeActive && nexo.OnDate)
            {
                // skip update on form during the first drawDelayMs interval after we just sent a SET command
                // otherwise update parameters now
                if ((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
                {
                    // Cleared before the controls are written; an OnDate event arriving afterwards
                    // raises it again for the next tick.
                    updatePending = false;

                    meldarelTextModel.ValueText = ToolConfig.GetBrandedText(nexo.Config.device.model);
                    meldarelTextFW.ValueText = nexo.Config.device.fwVersion;
                    // Formats as eight uppercase hex digits, e.g. 0x1A2B gives "00001A2B".
                    meldarelTextUid.ValueText = nexo.Config.device.deviceId.ToString("X8");;
                    meldarelTextBL.ValueText = nexo.Config.device.blVersion;
                    meldarelTextMcuRev.ValueText = BelraRo.callavia_device.DeviceInfo_t.FormatMcuRevision( nexo.Config.device.mcuRevision );
                    meldarelTextSerial.ValueText = nexo.Config.device.serialNumber;
                    meldarelTextLocation.ValueText = nexo.Config.device.location;

                    meldarelTextIP.ValueText = nexo.Config.network.ipAddr;
                    meldarelTextMask.ValueText = nexo.Config.network.mask;
                    meldarelTextGateway.ValueText = nexo.Config.network.gateway;
                    meldarelTextMAC.ValueText = nexo.Config.network.macAddr;
                    meldarelCheckVlanMode.Checked = nexo.Config.network.vlanEnabled;
                    meldarelNumVlanControl.Value = nexo.Config.network.vlanControl;  
                    meldarelNumVlanAudio.Value = nexo.Config.network.vlanAudio;  

                    meldarelCheckDateTimeSupervision.Checked = nexo.Config.device.dateTimeSupervision;

                } // if ((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)

            } // if ( updatePending && !editModeActive && nexo.OnDate)

        } // private void timer1_Tick(object sender, EventArgs e)

        private void TimerGetDateTime_Tick(object sender, EventArgs e)
        {
            if (nexo == null)
                return;

            if (!nexo.ConnectionOpen)
                return;

            // Displays the reply to the previous tick's request and then sends a new request, so
            // the shown time trails the device by about one 500 ms interval.
            meldarelTextDateTime.ValueText = dateTimeFromNexo.ToString();
            nexo?.RequestDeviceDateTime();               
                
        }

        //============================================================
        // UI helper functions

        private void UpdateLiveErrorsOnForm()
        {
            // On every rebuild the list is cleared first, so entries never pile up between
            // refreshes.
            listBoxErrors.Items.Clear();

            // The placeholder appears only when the error list is empty by any of the three checks
            // and the system fault flag is clear. A null device makes errors == null true and
            // sys_flt fall back to false, so it also shows the placeholder. A system fault with
            // zero errors skips this branch.
            if( (nexo?.Runtime.liveErrors.errorsCount <= 0 || nexo?.Runtime.liveErrors.errors == null || nexo?.Runtime.liveErrors.errors.Length == 0)
                && !(nexo?.Runtime.statusFlags.sys_flt ?? false)
                )
            {
                listBoxErrors.ForeColor = Color.DimGray;
                listBoxErrors.Items.Add("<no errors active>");
                return;
            }

            listBoxErrors.ForeColor = Color.Black;
            // Iterates the errors array itself, not errorsCount, and uses an empty array when it
            // is null. With a system fault and no errors, only the system line is added below.
            foreach ( var e in nexo?.Runtime.liveErrors.errors ?? Array.Empty<BelraRo.callavia_device.LiveErrorStatus_t.LiveErrorInfo_t>() )
            {
                listBoxErrors.Items.Add( e.errorName );
            }

            if ( nexo?.Runtime.statusFlags.sys_flt == true )
                listBoxErrors.Items.Add( "Error on PA/VA System" );

        }


        private void UpdateEditModeOnForm()
        {
            // The serial field becomes editable only at access level above 3, matching the
            // accessLevel >= 4 check before SetSerialNumber.
            meldarelTextSerial.EditModeActive = ( editModeActive && accessLevel>3 );
            meldarelTextLocation.EditModeActive = editModeActive;

            meldarelTextIP.EditModeActive = editModeActive;
            meldarelTextGateway.EditModeActive = editModeActive;
            meldarelTextMask.EditModeActive = editModeActive;
            meldarelNumVlanControl.EditModeActive = editModeActive;
            meldarelNumVlanAudio.EditModeActive = editModeActive;
            meldarelCheckVlanMode.EditModeActive = editModeActive;

            meldarelCheckDateTimeSupervision.EditModeActive = editModeActive;
            // The date-time buttons are visible and enabled only in edit mode.
            btnUpdateDateTime.Visible = editModeActive;
            btnUpdateDateTime.Enabled = editModeActive;
            btnCustomTime.Visible = editModeActive;
            btnCustomTime.Enabled = editModeActive;            
        }


        //============================================================
        // Callback functions

        private void OnDateEventHandler(object sender, EventArgs e)
        {
            // These handlers touch no controls; timer1_Tick picks up the flags and does the
            // drawing.
            updatePending = true;
            updateLiveErrorsPending = true;
        }

        private void OnNexoRuntimeStatusFlagsChangedEvent(object sender, EventArgs e)
        {
            updateLiveErrorsPending = true;
        }

        /// <summary>
        /// Unlike the other event handlers, this one shows a message box directly from the handler.
        /// Any result other than NEXO_RES_OK is reported with its name.
        /// </summary>
        private void FirmwareUpdateDoneEventHandler(BelraRo.callavia_device.ResultCode res)
        {
            if ( res == BelraRo.callavia_device.ResultCode.NEXO_RES_OK )
            {
                MessageBox.Show("Firmware update file sent successfully.\r\n\r\nDevice should restart now.", "Firmware transfer done"
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Information);
            } 
            else
            {
                MessageBox.Show($"Firmware file transfer error occurred.\r\n\r\nError type: {res}", "Firmware transfer error"
                                                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void DateTimeReceivedEventHandler(DateTime obj)
        {
            // Only stored here; TimerGetDateTime_Tick displays it on its next tick.
            dateTimeFromNexo = obj;
        }


        //============================================================
        // Controls Callback

        private void meldarelEditBar1_EditModeChanged(bool newEditMode, bool confirmChanges)
        {
            // build newConfig struct with updated fields from text boxes in edit mode
            // and network status changed flag
            BelraRo.callavia_device.DeviceInfo_t newDeviceConfig = new BelraRo.callavia_device.DeviceInfo_t();
            // On confirm, the network settings are first read from the controls and compared with
            // the current config. If they differ, the user is warned and may back out before
            // anything is sent. After that, edit mode is applied, a cancel refreshes the form, and
            // a confirm sends device info, serial number and network config in that order.
            // updatePending is raised at the end.
            BelraRo.callavia_device.NetworkConfig_t newNetworkConfig = new BelraRo.callavia_device.NetworkConfig_t();
            BelraRo.callavia_device.PtpConfig_t newPtpConfig = new BelraRo.callavia_device.PtpConfig_t();
            bool sendNetworkConfigFlag = false;
            string message = string.Empty;

            // user confirmed changes, save to nexo device
            if (!newEditMode && confirmChanges)
            {
                // copy config fields from form

                newNetworkConfig.macAddr = nexo.Config.network.macAddr; // copy unchanged MAC addr
                newNetworkConfig.ipAddr = meldarelTextIP.ValueText;
                newNetworkConfig.gateway = meldarelTextGateway.ValueText;
                newNetworkConfig.mask = meldarelTextMask.ValueText;
                newNetworkConfig.vlanEnabled = meldarelCheckVlanMode.Checked;
                newNetworkConfig.vlanControl = (ushort)meldarelNumVlanControl.Value;
                newNetworkConfig.vlanAudio = (ushort)meldarelNumVlanAudio.Value;

                // macAddr is copied from the current config above, so the comparison only reflects
                // fields that are editable on this form.
                if (nexo.Config.network.Equals(newNetworkConfig) == false)
                {
                    // network config changed
                    message = $"Warning: editing network configuration could cause a loss of connection with the device.";

                    // Adds the extra note only when VLAN mode is on and the two IDs differ, e.g.
                    // control 10 and audio 20.
                    if ( meldarelCheckVlanMode.Checked == true && meldarelNumVlanControl.Value != meldarelNumVlanAudio.Value )
                    {
                        message += $"{Environment.NewLine}{Environment.NewLine}Important note: be aware that using separated VLAN for audio and control should only be done when NEXO is connected inside the loop of a NEO+ system.";
                    }
                    if (MessageBox.Show($"{message}{Environment.NewLine}{Environment.NewLine}Continue anyway?", "Network configuration change"
                                                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK)
                    {
                        // change not confirmed
                        editModeActive = true; // restore to editModeon
                        // Restores both the field and the edit bar so they agree. The early return
                        // skips every send and leaves the user's edits in the controls.
                        meldarelEditBar1.EditModeActive = true; // restore to editModeon
                        return;
                    }
                    sendNetworkConfigFlag = true;
                }
            }

            // confirm edit mode change
            editModeActive = newEditMode;
            // This must come after the confirmation prompt, because a refused prompt has to leave
            // edit mode unchanged.
            UpdateEditModeOnForm(); // update widgets activation

            // if exiting from edit mode with cancel operation, refresh UI now
            if (!newEditMode && !confirmChanges)
            {
                // Refreshes the progress bar at once and, if a redraw is pending and the device
                // data are current, the values too. Resetting lastSetCommand and setting
                // updatePending below let the next tick redraw without the delay.
                timer1_Tick(null, null);
                lastSetCommand = DateTime.MinValue;
            }


            // user confirmed changes, save to nexo device
            if (!newEditMode && confirmChanges)
            {
                // copy config fields from form

                if ( meldarelTextLocation.GotChanges || meldarelCheckDateTimeSupervision.GotChanges )
                {
                    // Unedited fields are copied from the current config so the device info set
                    // carries them unchanged; the serial number is taken from its control.
                    newDeviceConfig.modelCode = nexo.Config.device.modelCode;
                    newDeviceConfig.model = nexo.Config.device.model;
                    newDeviceConfig.fwVersion = nexo.Config.device.fwVersion;
                    newDeviceConfig.blVersion = nexo.Config.device.blVersion;
                    newDeviceConfig.serialNumber = meldarelTextSerial.ValueText;
                    newDeviceConfig.location = meldarelTextLocation.ValueText;
                    newDeviceConfig.deviceId = nexo.Config.device.deviceId;
                    newDeviceConfig.dateTimeSupervision = meldarelCheckDateTimeSupervision.Checked;
                    nexo?.SetDeviceInfo(newDeviceConfig);
                }

                // The serial number is sent separately and only at access level 4 or above, even
                // if the field shows changes.
                if ( meldarelTextSerial.GotChanges && accessLevel >= 4 )
                {

                    nexo?.SetSerialNumber(meldarelTextSerial.ValueText);
                } 

                // The network config goes last, after a 50 ms pause that blocks the UI thread.
                if (sendNetworkConfigFlag)
                {
                    // wait for a short interval before sending network config
                    Thread.Sleep(50);
                    nexo?.SetNetworkConfig(newNetworkConfig);
                }

                // Stamped on every confirm, even with nothing sent, so redraws wait drawDelayMs
                // for the device to report the new values.
                lastSetCommand = DateTime.Now;

            } // if ( !newEditMode && confirmChanges)

            // force update of form data
            updatePending = true;

        } // meldarelEditBar1_EditModeChanged


        private void btnFactoryReset_Click(object sender, EventArgs e)
        {
            // The device is reset only after OK; the Keep Network Config checkbox, checked by
            // default, decides what the reset keeps.
            if ( MessageBox.Show("Device configuration will be reset to default\r\nand current parameters will be lost.\r\n\r\nAre you sure to continue?", "Warning"
                        , MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK )
            {
                nexo?.SetFactoryReset(checkKeepNetwork.Checked);
            }

        }

        private void btnFwUpdate_Click(object sender, EventArgs e)
        {
            if (nexo == null)
                return;

            // While an update is active the button cancels it instead of opening the file dialog.
            if (nexo.FirmwareUpdateStatus.active)
            {
                // abort and reset
                nexo.CancelFirmwareUpdate();
                return;
            }


            openFileDialog1.Title = "Select firmware file";
            openFileDialog1.Filter = "firmware files (*.bin)|*.bin|All files (*.*)|*.*";
            openFileDialog1.FileName = "update.bin";

            // Cancelling the dialog sends nothing.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                TrySendFirmwareUpdate(openFileDialog1.FileName);
            }
        }

        private void btnFwUpdate_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // Only file drops get the Copy effect; any other data is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void btnFwUpdate_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data == null)
                return;

            var items = (string[]?)e.Data.GetData(DataFormats.FileDrop);
            if (items != null && items.Length > 0)
            {
                // Only the first dropped file is used; any others are ignored.
                TrySendFirmwareUpdate(items[0]);
            }
        }

        private void TrySendFirmwareUpdate(string filepath)
        {
            if (nexo == null)
                return;

            // The device object validates the file first. Its error text is shown when given,
            // otherwise a generic message, and nothing is sent.
            if (!nexo.CanApplyFirmwareFile(filepath, out var validationError))
            {
                MessageBox.Show(validationError ?? ToolConfig.GetBrandedText("File is not valid for Nexo update."), "Firmware update",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            nexo.SendFirmwareUpdate(filepath);
        }

        private void btnUpdateDateTime_Click(object sender, EventArgs e)
        {
            if (nexo == null)
            {
                return;
            }

            if (!nexo.ConnectionOpen)
                return;

            // Sends the PC's local time as it is at the moment of the click.
            nexo?.SetDeviceDateTime(DateTime.Now);
        }

        private void btnCustomTime_Click(object sender, EventArgs e)
        {
            if(nexo == null)
            {
                return;
            }

            if (!nexo.ConnectionOpen)
                return;

            // Modal dialog sharing the same device object; ShowDialog does not dispose the form on
            // close, hence the explicit Dispose.
            formCustomTime formCustomTime = new formCustomTime(ref nexo);
            formCustomTime.ShowDialog();
            formCustomTime.Dispose();
        }


        /// <summary>
        /// Opens the support page through the shell, so it starts in the default browser.
        /// </summary>
        private void LinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //open support download page
            Process.Start(new ProcessStartInfo { FileName = "https://support.exampleco.example/", UseShellExecute = true });
        }

        private void btnResetErrors_Click(object sender, EventArgs e)
        {
            if (nexo == null)
                return;
            if (!nexo.ConnectionOpen)
                return;

            // The error list is not cleared here; it changes when the device reports new runtime
            // data through the subscribed events.
            nexo?.SetResetErrors();
        }


    } // public class formDevice : BaseForm

} // namespace TellaLia.SubForms
