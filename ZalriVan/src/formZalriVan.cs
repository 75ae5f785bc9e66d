/*
 * Windows Forms dialog that finds devices on the network through a MELDAREL.Tools.ZalriVan object
 * and lets the user act on one selected device. A 500 ms timer, or the Discover button when Auto
 * is off, calls Discover and reads GetFoundDevices. Each device is merged into the grid by MAC,
 * serial and model and stamped with a Last Seen time, which the timer later colors red once it is
 * more than 5 seconds old. Selecting a row enables the Tools group (Identify, Change IP, Factory
 * Reset), which sends that row's MAC to the discovery object, with an optional unicast flag taken
 * from the checkbox. The discovery object is rebuilt whenever the UDP port changes and disposed
 * when the form closes. When opened with openFromNeoApp, choosing a device whose model contains
 * NEXO stores its IP in DirectConnectIp and closes the form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using MELDAREL.Tools;
using System.Reflection;

namespace ZalriVan
{
    [DesignerGenerated()]
    public class formZalriVan : Form
    {
        /// <summary>
        /// Container that owns the timer, tooltip and context menu created in InitializeComponent,
        /// so Dispose releases them together with the form.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Each control lives in a backing field that is reached only through the matching property
        /// below, whose setter moves the event handlers when the control is replaced.
        /// </summary>
        [AccessedThroughProperty("btnBack")]
        private Button _btnBack;

        [AccessedThroughProperty("Timer1")]
        private System.Windows.Forms.Timer _Timer1;

        [AccessedThroughProperty("btnDiscover")]
        private Button _btnDiscover;

        [AccessedThroughProperty("GroupBox1")]
        private GroupBox _GroupBox1;

        [AccessedThroughProperty("numUDPPort")]
        private NumericUpDown _numUDPPort;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("textIP")]
        private TextBox _textIP;

        [AccessedThroughProperty("GroupBoxDevices")]
        private GroupBox _GroupBoxDevices;

        [AccessedThroughProperty("dgDevices")]
        private DataGridView _dgDevices;

        [AccessedThroughProperty("btnIdentify")]
        private Button _btnIdentify;

        [AccessedThroughProperty("btnFactoryReset")]
        private Button _btnFactoryReset;

        [AccessedThroughProperty("btnSetIP")]
        private Button _btnSetIP;

        [AccessedThroughProperty("textNewIP")]
        private TextBox _textNewIP;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("checkUnicastResponse")]
        private CheckBox _checkUnicastResponse;

        [AccessedThroughProperty("checkUnicastSend")]
        private CheckBox _checkUnicastSend;

        [AccessedThroughProperty("numIdDuration")]
        private NumericUpDown _numIdDuration;

        [AccessedThroughProperty("Label3")]
        private Label _Label3;

        [AccessedThroughProperty("GroupTools")]
        private GroupBox _GroupTools;

        [AccessedThroughProperty("chkAutoDiscover")]
        private CheckBox _chkAutoDiscover;

        [AccessedThroughProperty("DataGridViewTextBoxColumn13")]
        private DataGridViewTextBoxColumn _DataGridViewTextBoxColumn13;

        [AccessedThroughProperty("Column4")]
        private DataGridViewTextBoxColumn _Column4;

        [AccessedThroughProperty("Column5")]
        private DataGridViewTextBoxColumn _Column5;

        [AccessedThroughProperty("DataGridViewTextBoxColumn16")]
        private DataGridViewTextBoxColumn _DataGridViewTextBoxColumn16;

        [AccessedThroughProperty("Column12")]
        private DataGridViewTextBoxColumn _Column12;

        [AccessedThroughProperty("Column1")]
        private DataGridViewTextBoxColumn _Column1;

        [AccessedThroughProperty("ToolTip1")]
        private ToolTip _ToolTip1;

        [AccessedThroughProperty("ContextMenuStrip1")]
        private ContextMenuStrip _ContextMenuStrip1;

        [AccessedThroughProperty("ToolStripMenuItemIdentify")]
        private ToolStripMenuItem _ToolStripMenuItemIdentify;

        [AccessedThroughProperty("ToolStripMenuItemConnect")]
        private ToolStripMenuItem _ToolStripMenuItemConnect;

        [AccessedThroughProperty("btnConnect")]
        private Button _btnConnect;

        [AccessedThroughProperty("Panel1")]
        private Panel _Panel1;

        /// <summary>
        /// Discovery object used by every device action; created in the constructor from the UDP
        /// port value and 60000, replaced in numUDPPort_ValueChanged and disposed in Form_Closing.
        /// </summary>
        private MELDAREL.Tools.ZalriVan meldarelDisc;

        /// <summary>
        /// False until the constructor finishes; handlers raised while InitializeComponent sets
        /// initial values check it so they neither rebuild nor use meldarelDisc before it exists.
        /// </summary>
        private bool Iniciado;

        /// <summary>
        /// Cell indexes into each grid row; they must follow the column order given to
        /// dgDevices.Columns.AddRange: Model, Serial Num, MAC, IP, Fw Ver, Last Seen.
        /// </summary>
        private const byte CELL_MODEL = 0;

        private const byte CELL_SERIAL = 1;

        private const byte CELL_MAC = 2;

        private const byte CELL_IP = 3;

        private const byte CELL_FWVER = 4;

        private const byte CELL_LASTSEEN = 5;

        /// <summary>
        /// Substring searched for in the upper-cased Model cell to decide whether a device may be
        /// connected, so lower-case or mixed-case model text also qualifies.
        /// </summary>
        private const string VALID_CONNECT_MODEL = "NEXO";

        /// <summary>
        /// Starts empty and is set only by btnConnect_Click, so a caller reading DirectConnectIp
        /// after the form closes gets an empty string when no device was chosen.
        /// </summary>
        private string connectIp;

        /// <summary>
        /// Counts timer passes that found rows; on the fourth such pass the Last Seen colors are
        /// refreshed and the count resets to 0, so it never exceeds 4.
        /// </summary>
        private byte refreshCount;

        /// <summary>
        /// Releases the components container first, and the finally block makes the base Dispose
        /// run even if that throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds and lays out all controls. Each control is assigned through its property, which
        /// attaches its handlers first, so the value assignments that follow already run those
        /// handlers (for example setting chkAutoDiscover.Checked runs
        /// chkAutoDiscover_CheckedChanged, and setting textIP.Text runs textIP_TextChanged while
        /// meldarelDisc is still null).
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formZalriVan));
            this.btnBack = new Button();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnDiscover = new Button();
            this.GroupBox1 = new GroupBox();
            this.textIP = new TextBox();
            this.checkUnicastResponse = new CheckBox();
            this.checkUnicastSend = new CheckBox();
            this.numUDPPort = new NumericUpDown();
            this.Label2 = new Label();
            this.GroupBoxDevices = new GroupBox();
            this.dgDevices = new DataGridView();
            this.DataGridViewTextBoxColumn13 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn16 = new DataGridViewTextBoxColumn();
            this.Column12 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.ContextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemConnect = new ToolStripMenuItem();
            this.ToolStripMenuItemIdentify = new ToolStripMenuItem();
            this.btnIdentify = new Button();
            this.btnFactoryReset = new Button();
            this.btnSetIP = new Button();
            this.textNewIP = new TextBox();
            this.Label1 = new Label();
            this.numIdDuration = new NumericUpDown();
            this.Label3 = new Label();
            this.GroupTools = new GroupBox();
            this.chkAutoDiscover = new CheckBox();
            this.ToolTip1 = new ToolTip(this.components);
            this.btnConnect = new Button();
            this.Panel1 = new Panel();

            this.GroupBox1.SuspendLayout();
            ((ISupportInitialize)this.numUDPPort).BeginInit();
            this.GroupBoxDevices.SuspendLayout();
            ((ISupportInitialize)this.dgDevices).BeginInit();
            this.ContextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.numIdDuration).BeginInit();
            this.GroupTools.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();

            this.btnBack.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnBack.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.ForeColor = Color.Red;
            this.btnBack.Location = new Point(618, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(83, 21);
            this.btnBack.TabIndex = 19;
            this.btnBack.Text = "EXIT";
            this.btnBack.UseVisualStyleBackColor = true;

            this.Timer1.Enabled = true;
            this.Timer1.Interval = 500;

            this.btnDiscover.Enabled = false;
            this.btnDiscover.Location = new Point(13, 10);
            this.btnDiscover.Name = "btnDiscover";
            this.btnDiscover.Size = new Size(83, 21);
            this.btnDiscover.TabIndex = 20;
            this.btnDiscover.Text = "Discover";
            this.btnDiscover.UseVisualStyleBackColor = true;

            this.GroupBox1.Controls.Add(this.textIP);
            this.GroupBox1.Controls.Add(this.checkUnicastResponse);
            this.GroupBox1.Controls.Add(this.checkUnicastSend);
            this.GroupBox1.Controls.Add(this.numUDPPort);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new Point(12, 12);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(245, 119);
            this.GroupBox1.TabIndex = 21;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Advanced Config";

            this.textIP.Enabled = false;
            this.textIP.Location = new Point(144, 57);
            this.textIP.MaxLength = 16;
            this.textIP.Name = "textIP";
            this.textIP.Size = new Size(77, 20);
            this.textIP.TabIndex = 1;
            this.textIP.Text = "192.168.0.3";
            this.textIP.TextAlign = HorizontalAlignment.Center;

            this.checkUnicastResponse.AutoSize = true;
            this.checkUnicastResponse.Location = new Point(25, 87);
            this.checkUnicastResponse.Name = "checkUnicastResponse";
            this.checkUnicastResponse.Size = new Size(156, 17);
            this.checkUnicastResponse.TabIndex = 5;
            this.checkUnicastResponse.Text = "Request Unicast Response";
            this.checkUnicastResponse.UseVisualStyleBackColor = true;

            this.checkUnicastSend.AutoSize = true;
            this.checkUnicastSend.Location = new Point(25, 60);
            this.checkUnicastSend.Name = "checkUnicastSend";
            this.checkUnicastSend.Size = new Size(121, 17);
            this.checkUnicastSend.TabIndex = 4;
            this.checkUnicastSend.Text = "Unicast Send To -->";
            this.checkUnicastSend.UseVisualStyleBackColor = true;

            this.numUDPPort.Enabled = false;
            this.numUDPPort.Location = new Point(80, 28);
            this.numUDPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numUDPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUDPPort.Name = "numUDPPort";
            this.numUDPPort.Size = new Size(72, 20);
            this.numUDPPort.TabIndex = 0;
            this.numUDPPort.TextAlign = HorizontalAlignment.Center;
            this.numUDPPort.Value = new decimal(new int[] { 60000, 0, 0, 0 });

            this.Label2.AutoSize = true;
            this.Label2.Location = new Point(22, 32);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(52, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "UDP Port";

            this.GroupBoxDevices.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left));
            this.GroupBoxDevices.Controls.Add(this.dgDevices);
            this.GroupBoxDevices.Location = new Point(12, 137);
            this.GroupBoxDevices.Name = "GroupBoxDevices";
            this.GroupBoxDevices.Padding = new Padding(3, 8, 3, 3);
            this.GroupBoxDevices.Size = new Size(710, 519);
            this.GroupBoxDevices.TabIndex = 23;
            this.GroupBoxDevices.TabStop = false;
            this.GroupBoxDevices.Text = "Found Devices";

            this.dgDevices.AllowUserToAddRows = false;
            this.dgDevices.AllowUserToDeleteRows = false;
            this.dgDevices.AllowUserToResizeRows = false;
            this.dgDevices.BackgroundColor = Color.Silver;
            this.dgDevices.BorderStyle = BorderStyle.None;
            this.dgDevices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgDevices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDevices.Columns.AddRange(new DataGridViewColumn[] { this.DataGridViewTextBoxColumn13, this.Column4, this.Column5, this.DataGridViewTextBoxColumn16, this.Column12, this.Column1 });
            this.dgDevices.ContextMenuStrip = this.ContextMenuStrip1;
            this.dgDevices.Dock = DockStyle.Fill;
            this.dgDevices.Location = new Point(3, 21);
            this.dgDevices.Margin = new Padding(0);
            this.dgDevices.MultiSelect = false;
            this.dgDevices.Name = "dgDevices";
            this.dgDevices.ReadOnly = true;
            this.dgDevices.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgDevices.RowHeadersVisible = false;
            this.dgDevices.RowTemplate.Height = 18;
            this.dgDevices.RowTemplate.ReadOnly = true;
            this.dgDevices.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dgDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgDevices.ShowCellToolTips = false;
            this.dgDevices.ShowEditingIcon = false;
            this.dgDevices.Size = new Size(704, 495);
            this.dgDevices.TabIndex = 24;

            this.DataGridViewTextBoxColumn13.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.DataGridViewTextBoxColumn13.HeaderText = "Model";
            this.DataGridViewTextBoxColumn13.MinimumWidth = 80;
            this.DataGridViewTextBoxColumn13.Name = "DataGridViewTextBoxColumn13";
            this.DataGridViewTextBoxColumn13.ReadOnly = true;
            this.DataGridViewTextBoxColumn13.Width = 80;

            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column4.HeaderText = "Serial Num";
            this.Column4.MinimumWidth = 80;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;

            this.Column5.HeaderText = "MAC";
            this.Column5.MinimumWidth = 130;
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 130;

            this.DataGridViewTextBoxColumn16.HeaderText = "IP";
            this.DataGridViewTextBoxColumn16.MinimumWidth = 110;
            this.DataGridViewTextBoxColumn16.Name = "DataGridViewTextBoxColumn16";
            this.DataGridViewTextBoxColumn16.ReadOnly = true;
            this.DataGridViewTextBoxColumn16.Width = 110;

            this.Column12.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column12.HeaderText = "Fw Ver";
            this.Column12.MinimumWidth = 100;
            this.Column12.Name = "Column12";
            this.Column12.ReadOnly = true;

            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column1.HeaderText = "Last Seen";
            this.Column1.MinimumWidth = 50;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;

            this.ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.ToolStripMenuItemConnect, this.ToolStripMenuItemIdentify });
            this.ContextMenuStrip1.Name = "ContextMenuStrip1";
            this.ContextMenuStrip1.Size = new Size(183, 48);

            this.ToolStripMenuItemConnect.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.ToolStripMenuItemConnect.Name = "ToolStripMenuItemConnect";
            this.ToolStripMenuItemConnect.Size = new Size(182, 22);
            this.ToolStripMenuItemConnect.Text = "Connect in NEOApp";

            this.ToolStripMenuItemIdentify.Name = "ToolStripMenuItemIdentify";
            this.ToolStripMenuItemIdentify.Size = new Size(182, 22);
            this.ToolStripMenuItemIdentify.Text = "Identify";

            this.btnIdentify.Location = new Point(37, 68);
            this.btnIdentify.Name = "btnIdentify";
            this.btnIdentify.Size = new Size(83, 21);
            this.btnIdentify.TabIndex = 20;
            this.btnIdentify.Text = "Identify";
            this.ToolTip1.SetToolTip(this.btnIdentify, "Selected device leds will blink during selected time in order to identify itself");
            this.btnIdentify.UseVisualStyleBackColor = true;

            this.btnFactoryReset.Location = new Point(291, 68);
            this.btnFactoryReset.Name = "btnFactoryReset";
            this.btnFactoryReset.Size = new Size(83, 21);
            this.btnFactoryReset.TabIndex = 20;
            this.btnFactoryReset.Text = "Factory Reset";
            this.ToolTip1.SetToolTip(this.btnFactoryReset, "Selected device settings will be overriden to factory default values");
            this.btnFactoryReset.UseVisualStyleBackColor = true;

            this.btnSetIP.Location = new Point(164, 68);
            this.btnSetIP.Name = "btnSetIP";
            this.btnSetIP.Size = new Size(83, 21);
            this.btnSetIP.TabIndex = 20;
            this.btnSetIP.Text = "Change IP";
            this.ToolTip1.SetToolTip(this.btnSetIP, "Selected device IP will be changed");
            this.btnSetIP.UseVisualStyleBackColor = true;

            this.textNewIP.Location = new Point(164, 45);
            this.textNewIP.MaxLength = 16;
            this.textNewIP.Name = "textNewIP";
            this.textNewIP.Size = new Size(83, 20);
            this.textNewIP.TabIndex = 1;
            this.textNewIP.Text = "192.168.0.3";
            this.textNewIP.TextAlign = HorizontalAlignment.Center;

            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(164, 28);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(42, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "New IP";

            this.numIdDuration.Location = new Point(37, 45);
            this.numIdDuration.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numIdDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numIdDuration.Name = "numIdDuration";
            this.numIdDuration.Size = new Size(83, 20);
            this.numIdDuration.TabIndex = 21;
            this.numIdDuration.TextAlign = HorizontalAlignment.Center;
            this.numIdDuration.Value = new decimal(new int[] { 30, 0, 0, 0 });

            this.Label3.AutoSize = true;
            this.Label3.Location = new Point(37, 28);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(73, 13);
            this.Label3.TabIndex = 22;
            this.Label3.Text = "Duration [sec]";

            this.GroupTools.Controls.Add(this.Label1);
            this.GroupTools.Controls.Add(this.btnSetIP);
            this.GroupTools.Controls.Add(this.textNewIP);
            this.GroupTools.Controls.Add(this.Label3);
            this.GroupTools.Controls.Add(this.btnIdentify);
            this.GroupTools.Controls.Add(this.btnFactoryReset);
            this.GroupTools.Controls.Add(this.numIdDuration);
            this.GroupTools.Enabled = false;
            this.GroupTools.Location = new Point(264, 12);
            this.GroupTools.Name = "GroupTools";
            this.GroupTools.Size = new Size(458, 119);
            this.GroupTools.TabIndex = 25;
            this.GroupTools.TabStop = false;
            this.GroupTools.Text = "Tools";

            this.chkAutoDiscover.AutoSize = true;
            this.chkAutoDiscover.Checked = true;
            this.chkAutoDiscover.CheckState = CheckState.Checked;
            this.chkAutoDiscover.Location = new Point(102, 12);
            this.chkAutoDiscover.Name = "chkAutoDiscover";
            this.chkAutoDiscover.Size = new Size(48, 17);
            this.chkAutoDiscover.TabIndex = 26;
            this.chkAutoDiscover.Text = "Auto";
            this.chkAutoDiscover.UseVisualStyleBackColor = true;

            this.btnConnect.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.btnConnect.Enabled = false;
            this.btnConnect.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnConnect.ForeColor = Color.Black;
            this.btnConnect.Location = new Point(514, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(102, 21);
            this.btnConnect.TabIndex = 19;
            this.btnConnect.Text = "Exit && Connect";
            this.btnConnect.UseVisualStyleBackColor = true;

            this.Panel1.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.Panel1.Controls.Add(this.chkAutoDiscover);
            this.Panel1.Controls.Add(this.btnDiscover);
            this.Panel1.Controls.Add(this.btnConnect);
            this.Panel1.Controls.Add(this.btnBack);
            this.Panel1.Location = new Point(12, 662);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new Size(710, 37);
            this.Panel1.TabIndex = 27;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Silver;
            this.ClientSize = new Size(734, 711);
            this.Controls.Add(this.Panel1);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupTools);
            this.Controls.Add(this.GroupBoxDevices);
            this.DoubleBuffered = true;
            this.ForeColor = Color.Black;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new Size(2048, 2048);
            this.MinimumSize = new Size(750, 750);
            this.Name = "formZalriVan";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MELDAREL Discover Tool v1.0";

            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((ISupportInitialize)this.numUDPPort).EndInit();
            this.GroupBoxDevices.ResumeLayout(false);
            ((ISupportInitialize)this.dgDevices).EndInit();
            this.ContextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.numIdDuration).EndInit();
            this.GroupTools.ResumeLayout(false);
            this.GroupTools.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every control property that has handlers uses this setter shape: detach the handlers
        /// from the control currently stored, store the new one, then attach them to it. A null on
        /// either side is skipped, so assigning null simply unwires the old control.
        /// </summary>
        internal virtual Button btnBack
        {
            get { return this._btnBack; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnBack_Click);
                Button temp = this._btnBack;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnBack = value;
                temp = this._btnBack;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual System.Windows.Forms.Timer Timer1
        {
            get { return this._Timer1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.Timer1_Tick);
                System.Windows.Forms.Timer temp = this._Timer1;
                if (temp != null)
                {
                    temp.Tick -= eventHandler;
                }
                this._Timer1 = value;
                temp = this._Timer1;
                if (temp != null)
                {
                    temp.Tick += eventHandler;
                }
            }
        }

        internal virtual Button btnDiscover
        {
            get { return this._btnDiscover; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnDiscover_Click);
                Button temp = this._btnDiscover;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnDiscover = value;
                temp = this._btnDiscover;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        /// <summary>
        /// Controls that have no handlers only store the value.
        /// </summary>
        internal virtual GroupBox GroupBox1
        {
            get { return this._GroupBox1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBox1 = value;
            }
        }

        internal virtual NumericUpDown numUDPPort
        {
            get { return this._numUDPPort; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.numUDPPort_ValueChanged);
                NumericUpDown temp = this._numUDPPort;
                if (temp != null)
                {
                    temp.ValueChanged -= eventHandler;
                }
                this._numUDPPort = value;
                temp = this._numUDPPort;
                if (temp != null)
                {
                    temp.ValueChanged += eventHandler;
                }
            }
        }

        internal virtual Label Label2
        {
            get { return this._Label2; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label2 = value;
            }
        }

        internal virtual TextBox textIP
        {
            get { return this._textIP; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.textIP_TextChanged);
                TextBox temp = this._textIP;
                if (temp != null)
                {
                    temp.TextChanged -= eventHandler;
                }
                this._textIP = value;
                temp = this._textIP;
                if (temp != null)
                {
                    temp.TextChanged += eventHandler;
                }
            }
        }

        internal virtual GroupBox GroupBoxDevices
        {
            get { return this._GroupBoxDevices; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupBoxDevices = value;
            }
        }

        /// <summary>
        /// The grid has two handlers that are always moved together: SelectionChanged drives the
        /// button states and CellDoubleClick drives quick connect.
        /// </summary>
        internal virtual DataGridView dgDevices
        {
            get { return this._dgDevices; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.dgDevices_SelectionChanged);
                DataGridViewCellEventHandler eventHandler2 = new DataGridViewCellEventHandler(this.dgDevices_CellDoubleClick);
                DataGridView temp = this._dgDevices;
                if (temp != null)
                {
                    temp.SelectionChanged -= eventHandler;
                    temp.CellDoubleClick -= eventHandler2;
                }
                this._dgDevices = value;
                temp = this._dgDevices;
                if (temp != null)
                {
                    temp.SelectionChanged += eventHandler;
                    temp.CellDoubleClick += eventHandler2;
                }
            }
        }

        internal virtual Button btnIdentify
        {
            get { return this._btnIdentify; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnIdentify_Click);
                Button temp = this._btnIdentify;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnIdentify = value;
                temp = this._btnIdentify;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual Button btnFactoryReset
        {
            get { return this._btnFactoryReset; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The Factory Reset button is wired to btnHardReset_Click.
                EventHandler eventHandler = new EventHandler(this.btnHardReset_Click);
                Button temp = this._btnFactoryReset;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnFactoryReset = value;
                temp = this._btnFactoryReset;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual Button btnSetIP
        {
            get { return this._btnSetIP; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnSetIP_Click);
                Button temp = this._btnSetIP;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnSetIP = value;
                temp = this._btnSetIP;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual TextBox textNewIP
        {
            get { return this._textNewIP; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.textNewIP_TextChanged);
                TextBox temp = this._textNewIP;
                if (temp != null)
                {
                    temp.TextChanged -= eventHandler;
                }
                this._textNewIP = value;
                temp = this._textNewIP;
                if (temp != null)
                {
                    temp.TextChanged += eventHandler;
                }
            }
        }

        internal virtual Label Label1
        {
            get { return this._Label1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        internal virtual CheckBox checkUnicastResponse
        {
            get { return this._checkUnicastResponse; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._checkUnicastResponse = value;
            }
        }

        internal virtual CheckBox checkUnicastSend
        {
            get { return this._checkUnicastSend; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.checkUnicastSend_CheckedChanged);
                CheckBox temp = this._checkUnicastSend;
                if (temp != null)
                {
                    temp.CheckedChanged -= eventHandler;
                }
                this._checkUnicastSend = value;
                temp = this._checkUnicastSend;
                if (temp != null)
                {
                    temp.CheckedChanged += eventHandler;
                }
            }
        }

        internal virtual NumericUpDown numIdDuration
        {
            get { return this._numIdDuration; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._numIdDuration = value;
            }
        }

        internal virtual Label Label3
        {
            get { return this._Label3; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label3 = value;
            }
        }

        internal virtual GroupBox GroupTools
        {
            get { return this._GroupTools; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._GroupTools = value;
            }
        }

        internal virtual CheckBox chkAutoDiscover
        {
            get { return this._chkAutoDiscover; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.chkAutoDiscover_CheckedChanged);
                CheckBox temp = this._chkAutoDiscover;
                if (temp != null)
                {
                    temp.CheckedChanged -= eventHandler;
                }
                this._chkAutoDiscover = value;
                temp = this._chkAutoDiscover;
                if (temp != null)
                {
                    temp.CheckedChanged += eventHandler;
                }
            }
        }

        internal virtual DataGridViewTextBoxColumn DataGridViewTextBoxColumn13
        {
            get { return this._DataGridViewTextBoxColumn13; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._DataGridViewTextBoxColumn13 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Column4
        {
            get { return this._Column4; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column4 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Column5
        {
            get { return this._Column5; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column5 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn DataGridViewTextBoxColumn16
        {
            get { return this._DataGridViewTextBoxColumn16; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._DataGridViewTextBoxColumn16 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Column12
        {
            get { return this._Column12; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column12 = value;
            }
        }

        internal virtual DataGridViewTextBoxColumn Column1
        {
            get { return this._Column1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Column1 = value;
            }
        }

        internal virtual ToolTip ToolTip1
        {
            get { return this._ToolTip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._ToolTip1 = value;
            }
        }

        internal virtual ContextMenuStrip ContextMenuStrip1
        {
            get { return this._ContextMenuStrip1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The Opening handler may cancel the menu, which is why it uses a
                // CancelEventHandler.
                CancelEventHandler eventHandler = new CancelEventHandler(this.ContextMenuStrip1_Opening);
                ContextMenuStrip temp = this._ContextMenuStrip1;
                if (temp != null)
                {
                    temp.Opening -= eventHandler;
                }
                this._ContextMenuStrip1 = value;
                temp = this._ContextMenuStrip1;
                if (temp != null)
                {
                    temp.Opening += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ToolStripMenuItemIdentify
        {
            get { return this._ToolStripMenuItemIdentify; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.ToolStripMenuItemIdentify_Click);
                ToolStripMenuItem temp = this._ToolStripMenuItemIdentify;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._ToolStripMenuItemIdentify = value;
                temp = this._ToolStripMenuItemIdentify;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual ToolStripMenuItem ToolStripMenuItemConnect
        {
            get { return this._ToolStripMenuItemConnect; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.ToolStripMenuItemConnect_Click);
                ToolStripMenuItem temp = this._ToolStripMenuItemConnect;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._ToolStripMenuItemConnect = value;
                temp = this._ToolStripMenuItemConnect;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual Button btnConnect
        {
            get { return this._btnConnect; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = new EventHandler(this.btnConnect_Click);
                Button temp = this._btnConnect;
                if (temp != null)
                {
                    temp.Click -= eventHandler;
                }
                this._btnConnect = value;
                temp = this._btnConnect;
                if (temp != null)
                {
                    temp.Click += eventHandler;
                }
            }
        }

        internal virtual Panel Panel1
        {
            get { return this._Panel1; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Panel1 = value;
            }
        }

        /// <summary>
        /// Read-only view of connectIp for whatever code opened the form.
        /// </summary>
        public string DirectConnectIp
        {
            get
            {
                return this.connectIp;
            }
        }

        /// <summary>
        /// Order matters here. InitializeComponent runs while Iniciado is false, so the port change
        /// it makes is ignored. Next, meldarelDisc is built from the port control's value, and
        /// SetUnicastConfig is called explicitly because the textIP change made inside
        /// InitializeComponent found meldarelDisc still null.
        /// </summary>
        public formZalriVan(bool openFromNeoApp = false)
        {
            base.Load += new EventHandler(this.formZalriVan_Load);
            base.KeyDown += new KeyEventHandler(this.form_KeyDown);
            base.Closing += new CancelEventHandler(this.Form_Closing);
            this.Iniciado = false;
            this.connectIp = string.Empty;
            this.InitializeComponent();
            // The second argument is always the fixed 60000, whatever the port control holds.
            this.meldarelDisc = new MELDAREL.Tools.ZalriVan(decimal.ToInt32(this.numUDPPort.Value), 60000);
            this.SetUnicastConfig();
            // The connect menu item and the Exit & Connect button exist in every case but are
            // shown only when openFromNeoApp is true; double-click connect depends on the same
            // setting through the menu item's Available state.
            this.ToolStripMenuItemConnect.Visible = openFromNeoApp;
            this.btnConnect.Visible = openFromNeoApp;
            if (openFromNeoApp)
            {
                // The double-click hint is appended only when that path can work.
                this.GroupBoxDevices.Text = this.GroupBoxDevices.Text + "  (double click to quick connect on NEOApp)  ";
            }
            this.Iniciado = true;
        }

        /// <summary>
        /// Turns on double buffering for the grid, where it is a protected property, then centers
        /// the form on its parent and brings it to the front.
        /// </summary>
        private void formZalriVan_Load(object sender, EventArgs e)
        {
            this.ControlEnableDoubleBuffered(this.dgDevices);
            base.CenterToParent();
            base.BringToFront();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Accepts only exactly one selected row whose Model contains NEXO after upper-casing; it
        /// copies that row's IP cell into connectIp and closes. Any other selection leaves
        /// connectIp unchanged and the form open.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (this.dgDevices.SelectedRows != null && this.dgDevices.SelectedRows.Count == 1 && this.dgDevices.SelectedRows[0].Cells[CELL_MODEL].Value.ToString().ToUpper().Contains(VALID_CONNECT_MODEL))
            {
                this.connectIp = this.dgDevices.SelectedRows[0].Cells[CELL_IP].Value.ToString();
                base.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler and closes the form even when a child
        /// control has focus.
        /// </summary>
        private void form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Every way of closing the form, whether EXIT, Escape, connect or the window frame, passes
        /// through here and releases the discovery object.
        /// </summary>
        private void Form_Closing(object sender, CancelEventArgs e)
        {
            if (this.meldarelDisc != null)
            {
                this.meldarelDisc.Dispose();
            }
        }

        /// <summary>
        /// numUDPPort starts disabled; the caller of the form uses this to let the user change the
        /// port.
        /// </summary>
        public void EnablePortConfiguration()
        {
            this.numUDPPort.Enabled = true;
        }

        /// <summary>
        /// textIP is editable only while unicast send is checked; the config is pushed again so
        /// meldarelDisc holds the current address and port.
        /// </summary>
        private void checkUnicastSend_CheckedChanged(object sender, EventArgs e)
        {
            this.textIP.Enabled = this.checkUnicastSend.Checked;
            this.SetUnicastConfig();
        }

        /// <summary>
        /// A port change replaces the discovery object entirely: the old one is disposed first and
        /// a new one is built with the new port. The unicast address and port are then sent again,
        /// because they had been given only to the old object.
        /// </summary>
        private void numUDPPort_ValueChanged(object sender, EventArgs e)
        {
            if (this.Iniciado)
            {
                if (this.meldarelDisc != null)
                {
                    this.meldarelDisc.Dispose();
                }
                this.meldarelDisc = new MELDAREL.Tools.ZalriVan(decimal.ToInt32(this.numUDPPort.Value), 60000);
                this.SetUnicastConfig();
            }
        }

        /// <summary>
        /// btnSetIP_Click checks ValidNewIp again, so the disabled button is not the only guard
        /// against an address that does not parse.
        /// </summary>
        private void textNewIP_TextChanged(object sender, EventArgs e)
        {
            if (this.ValidNewIp())
            {
                this.btnSetIP.Enabled = true;
                this.textNewIP.ForeColor = Color.Black;
                return;
            }
            this.btnSetIP.Enabled = false;
            this.textNewIP.ForeColor = Color.Red;
        }

        /// <summary>
        /// Only an address that parses is passed to SetUnicastConfig; while the text is invalid,
        /// meldarelDisc keeps the last valid setting and the text turns red.
        /// </summary>
        private void textIP_TextChanged(object sender, EventArgs e)
        {
            if (this.ValidUnicastIp())
            {
                this.textIP.ForeColor = Color.Black;
                this.SetUnicastConfig();
                return;
            }
            this.textIP.ForeColor = Color.Red;
        }

        /// <summary>
        /// Tools are enabled for any selected row, while Exit &amp; Connect also needs a Model cell
        /// containing NEXO.
        /// </summary>
        private void dgDevices_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dgDevices.SelectedRows == null)
            {
                this.GroupTools.Enabled = false;
                this.btnConnect.Enabled = false;
                return;
            }
            if (this.dgDevices.SelectedRows.Count <= 0)
            {
                this.GroupTools.Enabled = false;
                this.btnConnect.Enabled = false;
                return;
            }
            this.GroupTools.Enabled = true;
            // A row just appended by devTable_Add has a null Model until its cells are filled, so
            // this check must come before ToString.
            if (this.dgDevices.SelectedRows[0].Cells[CELL_MODEL].Value == null)
            {
                this.btnConnect.Enabled = false;
                return;
            }
            this.btnConnect.Enabled = this.dgDevices.SelectedRows[0].Cells[CELL_MODEL].Value.ToString().ToUpper().Contains(VALID_CONNECT_MODEL);
        }

        /// <summary>
        /// Auto and the Discover button exclude each other. Turning Auto on empties the grid and
        /// starts the timer, and turning it off only stops the timer, so the listed rows stay.
        /// </summary>
        private void chkAutoDiscover_CheckedChanged(object sender, EventArgs e)
        {
            this.btnDiscover.Enabled = !this.chkAutoDiscover.Checked;
            if (this.chkAutoDiscover.Checked)
            {
                this.dgDevices.Rows.Clear();
                this.Timer1.Start();
                return;
            }
            this.Timer1.Stop();
        }

        /// <summary>
        /// Runs one discovery pass and also serves as the timer's work, called with null arguments.
        /// When unicast send is checked, textIP must parse or nothing is sent.
        /// </summary>
        private void btnDiscover_Click(object sender, EventArgs e)
        {
            if (this.Iniciado && this.meldarelDisc != null && (!this.checkUnicastSend.Checked || this.ValidUnicastIp()))
            {
                this.meldarelDisc.Discover(this.checkUnicastSend.Checked, this.checkUnicastResponse.Checked);
                // Manual passes list only the devices found in that pass. In Auto mode rows build
                // up and are updated in place, so a device that stops answering stays listed with
                // an aging Last Seen time.
                if (!this.chkAutoDiscover.Checked)
                {
                    this.dgDevices.Rows.Clear();
                }
                // A null result adds nothing; each device that was found is merged by
                // devTable_Add.
                MELDAREL.Tools.ZalriVan.sMELDAREL_DEVICE[] foundDevices = this.meldarelDisc.GetFoundDevices();
                if (foundDevices != null)
                {
                    MELDAREL.Tools.ZalriVan.sMELDAREL_DEVICE[] array = foundDevices;
                    for (int i = 0; i < array.Length; i = checked(i + 1))
                    {
                        MELDAREL.Tools.ZalriVan.sMELDAREL_DEVICE dev = array[i];
                        this.devTable_Add(dev);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the selected row's MAC, the value of numIdDuration (1 to 10000, default 30,
        /// labelled in seconds) and the unicast flag.
        /// </summary>
        private void btnIdentify_Click(object sender, EventArgs e)
        {
            if (this.Iniciado && this.meldarelDisc != null && this.dgDevices.SelectedRows != null && (!this.checkUnicastSend.Checked || this.ValidUnicastIp()))
            {
                string mac = Conversions.ToString(this.dgDevices.SelectedRows[0].Cells[CELL_MAC].Value);
                this.meldarelDisc.Identify(decimal.ToInt32(this.numIdDuration.Value), mac, this.checkUnicastSend.Checked);
            }
        }

        /// <summary>
        /// The reset is sent for the selected row's MAC only after the user presses OK in the
        /// confirmation box; Cancel sends nothing.
        /// </summary>
        private void btnHardReset_Click(object sender, EventArgs e)
        {
            if (this.Iniciado && this.meldarelDisc != null && this.dgDevices.SelectedRows != null && (!this.checkUnicastSend.Checked || this.ValidUnicastIp()))
            {
                string mac = Conversions.ToString(this.dgDevices.SelectedRows[0].Cells[CELL_MAC].Value);
                if (MessageBox.Show("This action will clear all device configuration and load its factory default values. Confirm?", "Factory Reset", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    this.meldarelDisc.HardReset(mac, this.checkUnicastSend.Checked);
                }
            }
        }

        /// <summary>
        /// Needs two valid addresses: the unicast target when unicast send is checked, and the new
        /// address in textNewIP, which is passed exactly as typed.
        /// </summary>
        private void btnSetIP_Click(object sender, EventArgs e)
        {
            if (this.Iniciado && this.meldarelDisc != null && this.dgDevices.SelectedRows != null && (!this.checkUnicastSend.Checked || this.ValidUnicastIp()) && this.ValidNewIp())
            {
                string mac = Conversions.ToString(this.dgDevices.SelectedRows[0].Cells[CELL_MAC].Value);
                string newIp = this.textNewIP.Text;
                this.meldarelDisc.SetIP(mac, newIp, this.checkUnicastSend.Checked);
            }
        }

        /// <summary>
        /// True when textIP parses with IPAddress.TryParse, and the parsed value is discarded.
        /// TryParse also accepts IPv6 text and shortened IPv4 forms, so "10.1" passes as 10.0.0.1.
        /// </summary>
        private bool ValidUnicastIp()
        {
            bool result;
            IPAddress iPAddress = null;
            if (this.textIP.Text != null && IPAddress.TryParse(this.textIP.Text, out iPAddress))
            {
                iPAddress = null;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same check as ValidUnicastIp, applied to textNewIP.
        /// </summary>
        private bool ValidNewIp()
        {
            bool result;
            IPAddress iPAddress = null;
            if (this.textNewIP.Text != null && IPAddress.TryParse(this.textNewIP.Text, out iPAddress))
            {
                iPAddress = null;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The address and port go to meldarelDisc whenever textIP is valid, even with unicast send
        /// unchecked; each later call passes the checkbox state as its own flag.
        /// </summary>
        private void SetUnicastConfig()
        {
            if (this.meldarelDisc != null && this.ValidUnicastIp())
            {
                this.meldarelDisc.ConfigUnicast(this.textIP.Text, decimal.ToInt32(this.numUDPPort.Value));
            }
        }

        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection; if the property
        /// is not found or setting it throws, the control is left unchanged.
        /// </summary>
        private void ControlEnableDoubleBuffered(Control ctrl)
        {
            if (ctrl != null)
            {
                try
                {
                    PropertyInfo propertyInfo = ctrl.GetType().GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (propertyInfo == null)
                    {
                        return;
                    }
                    propertyInfo.SetValue(ctrl, true, null);
                }
                catch (Exception)
                {
                }
            }
        }

        private void devTable_Add(MELDAREL.Tools.ZalriVan.sMELDAREL_DEVICE dev)
        {
            // If the device is already listed, its row is overwritten in place. Otherwise a blank
            // row is appended and filled in through the CELL_* constants, in grid column order.
            int rowIndex = this.devTable_SeekDevice(dev);
            if (rowIndex < 0)
            {
                this.dgDevices.Rows.Add();
                // Rows.Add() appends a blank row at the end, and since AllowUserToAddRows is off
                // there is no trailing placeholder row, so the new row's index is Count - 1.
                rowIndex = checked(this.dgDevices.Rows.Count - 1);
            }
            DataGridViewRow dataGridViewRow = this.dgDevices.Rows[rowIndex];
            dataGridViewRow.Cells[CELL_IP].Value = dev.ip;
            dataGridViewRow.Cells[CELL_MAC].Value = dev.mac;
            dataGridViewRow.Cells[CELL_MODEL].Value = dev.model;
            dataGridViewRow.Cells[CELL_SERIAL].Value = dev.serial;
            dataGridViewRow.Cells[CELL_FWVER].Value = dev.fwVer;
            // Stamped as HH:mm:ss; Timer1_Tick reads it back with the H:m:s pattern, which accepts
            // the same two-digit fields.
            dataGridViewRow.Cells[CELL_LASTSEEN].Value = DateTime.Now.ToString("HH:mm:ss");
            // Called directly to refresh the button states now that the row's Model cell holds a
            // value.
            this.dgDevices_SelectionChanged(null, null);
        }

        /// <summary>
        /// Linear search for the first row whose MAC, serial and model all equal the device's
        /// values (binary string comparison, since textCompare is false). It returns that row's
        /// index, or -1 when the grid is empty or nothing matches. IP and firmware are not
        /// compared, so a device with a new IP updates its existing row.
        /// </summary>
        private int devTable_SeekDevice(MELDAREL.Tools.ZalriVan.sMELDAREL_DEVICE dev)
        {
            int result;
            if (this.dgDevices.Rows == null)
            {
                result = -1;
            }
            else if (this.dgDevices.Rows.Count <= 0)
            {
                result = -1;
            }
            else
            {
                int lastRow = checked(this.dgDevices.Rows.Count - 1);
                int foundRow = 0;
                bool flag = false;
                for (int i = 0; i <= lastRow; i = checked(i + 1))
                {
                    DataGridViewRow dataGridViewRow = this.dgDevices.Rows[i];
                    if (Operators.ConditionalCompareObjectEqual(dataGridViewRow.Cells[CELL_MAC].Value, dev.mac, false) && Operators.ConditionalCompareObjectEqual(dataGridViewRow.Cells[CELL_SERIAL].Value, dev.serial, false) && Operators.ConditionalCompareObjectEqual(dataGridViewRow.Cells[CELL_MODEL].Value, dev.model, false))
                    {
                        flag = true;
                        foundRow = i;
                        break;
                    }
                }
                if (flag)
                {
                    result = foundRow;
                }
                else
                {
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Stops the timer for the length of the pass and restarts it only if Auto is still
        /// checked, so the 500 ms wait is counted from the end of the previous pass and unchecking
        /// Auto mid-pass ends the cycle. Any exception, including a Last Seen cell that does not
        /// parse, ends the pass early but still restarts the timer under the same condition.
        /// </summary>
        private void Timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                this.Timer1.Stop();
                this.btnDiscover_Click(null, null);
                if (this.dgDevices.Rows.Count > 0)
                {
                    this.refreshCount = checked((byte)(this.refreshCount + 1));
                    // Recoloring happens on every fourth pass that finds rows, which with the 500
                    // ms interval is about every 2 seconds plus the time the passes take.
                    if (this.refreshCount > 3)
                    {
                        this.refreshCount = 0;
                        ushort lastRow = checked((ushort)(this.dgDevices.Rows.Count - 1));
                        ushort row = 0;
                        while (row <= lastRow)
                        {
                            DataGridViewCell lastSeenCell = this.dgDevices.Rows[row].Cells[CELL_LASTSEEN];
                            // ParseExact with only a time gives today's date. A cell stamped
                            // 10:15:02 and checked at 10:15:08 is 6 seconds old and turns red;
                            // checked at 10:15:06 it is 4 seconds old and stays black.
                            DateTime lastSeen = DateTime.ParseExact(Conversions.ToString(lastSeenCell.Value), "H:m:s", null);
                            if ((DateTime.Now - lastSeen).TotalSeconds > 5.0)
                            {
                                lastSeenCell.Style.ForeColor = Color.Red;
                                lastSeenCell.Style.SelectionForeColor = Color.Red;
                            }
                            else
                            {
                                lastSeenCell.Style.ForeColor = Color.Black;
                                lastSeenCell.Style.SelectionForeColor = Color.Black;
                            }
                            row = checked((ushort)(row + 1));
                        }
                    }
                }
                if (this.chkAutoDiscover.Checked)
                {
                    this.Timer1.Start();
                }
            }
            catch (Exception)
            {
                if (this.chkAutoDiscover.Checked)
                {
                    this.Timer1.Start();
                }
            }
        }

        /// <summary>
        /// Cancels the menu unless exactly one row is selected. With one row, Connect is enabled
        /// only for a NEXO model, while Identify stays enabled.
        /// </summary>
        private void ContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (this.dgDevices.SelectedRows == null)
            {
                e.Cancel = true;
                return;
            }
            if (this.dgDevices.SelectedRows.Count != 1)
            {
                e.Cancel = true;
                return;
            }
            this.ToolStripMenuItemConnect.Enabled = this.dgDevices.SelectedRows[0].Cells[CELL_MODEL].Value.ToString().ToUpper().Contains(VALID_CONNECT_MODEL);
        }

        /// <summary>
        /// Delegates to btnIdentify_Click only when exactly one row is selected, so the same
        /// duration and unicast settings apply.
        /// </summary>
        private void ToolStripMenuItemIdentify_Click(object sender, EventArgs e)
        {
            if (this.dgDevices.SelectedRows != null && this.dgDevices.SelectedRows.Count == 1)
            {
                this.btnIdentify_Click(sender, e);
            }
        }

        /// <summary>
        /// Uses the same checks and close behavior as the Exit &amp; Connect button.
        /// </summary>
        private void ToolStripMenuItemConnect_Click(object sender, EventArgs e)
        {
            this.btnConnect_Click(sender, e);
        }

        /// <summary>
        /// Available is read instead of Visible because a ToolStripItem reports Visible as false
        /// while its menu is closed; Available keeps the value set from openFromNeoApp in the
        /// constructor.
        /// </summary>
        private void dgDevices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.ToolStripMenuItemConnect.Available)
            {
                this.ToolStripMenuItemConnect_Click(sender, null);
            }
        }
    }
}
