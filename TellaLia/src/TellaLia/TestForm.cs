/*
 * A Windows Forms test panel that sends single commands to a connected callavia_device and shows
 * some of the results. Most buttons make one device call, passing either a section of the device's
 * own Config or fixed literal arguments. A Zone Audio Monitor group, built in code after
 * InitializeComponent, starts, stops and queries zone audio monitoring. Its inputs and started
 * flag are copied into static fields when the form closes, so the next instance of the form
 * restores them. UpdateZoneMonitorStreamMode keeps the group's visibility and enabled states in
 * line with the stream ID, where 0 selects multicast addressing, and with the started flag.
 */
using BelraRo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TellaLia
{
    public class TestForm : TellaLia.BaseForm
    {
        /// <summary>
        /// These statics outlive each form instance. The constructor loads them into the new
        /// controls, and formTest_FormClosing writes them back. Each value must stay inside the
        /// matching NumericUpDown range set in the constructor, or assigning Value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static decimal lastZoneMonitorZoneId = 1;
        private static decimal lastZoneMonitorStreamId = 1;
        private static string lastZoneMonitorMulticastIp = "239.1.1.1";
        private static decimal lastZoneMonitorMulticastPort = 5004;
        /// <summary>
        /// Defaults to 0, which the timeout label presents as no timeout.
        /// </summary>
        private static decimal lastZoneMonitorTimeout;
        private callavia_device callavia;
        private uint lastTestExecutionTicks = 0;
        private DateTime lastTestExecutionTime = DateTime.MinValue;
        /// <summary>
        /// Set only through SetZoneMonitorStarted. A form reopened after a successful Start
        /// therefore opens with its inputs locked and Stop enabled.
        /// </summary>
        private static bool lastZoneMonitorStarted;
        private bool zoneMonitorStarted;
        private readonly NumericUpDown zoneMonitorZoneId;
        private readonly NumericUpDown zoneMonitorStreamId;
        private readonly TextBox zoneMonitorMulticastIp;
        private readonly NumericUpDown zoneMonitorMulticastPort;
        private readonly NumericUpDown zoneMonitorTimeout;
        private readonly TextBox zoneMonitorResult;
        private readonly Label zoneMonitorStreamAddressLabel;
        private readonly Label zoneMonitorStreamAddress;
        private readonly Label zoneMonitorMulticastIpLabel;
        private readonly Label zoneMonitorMulticastPortLabel;
        private readonly Button zoneMonitorStartButton;
        private readonly Button zoneMonitorStopButton;
        private IContainer components;
        private Button btnSetPtp;
        private Button button3;
        private Button button4;
        private Button SetAudio;
        private Button btnSendFile;
        private Label label3;
        private System.Windows.Forms.Timer timerRefresco;
        private Button getPwrStatusBtn;
        private Button buttonMatrix;
        private Button buttonInputVolume;
        private Button buttonOutputVolume;
        private Button buttonInputMute;
        private Button buttonOutputMute;
        private Button buttonDisableRxAes;
        private Button buttonDisableTxAes;
        private Button buttonAesSlotRx;
        private Button buttonAesSlotRxAdv;
        private Button buttonAesSlotTx;
        private Button buttonAesSlotTxAdv;
        private Button buttonClearAudioRuntime;
        private Label labelACSINetOutput4;
        private Button btnEraseConfigFlash;
        private Button button1;
        private Button btnIdentifyCluster;

        /// <summary>
        /// The readonly zone monitor controls must be assigned here, so they are created before the
        /// null check. When callaviaObj is null, the form disposes itself and returns before
        /// InitializeComponent runs, so no designer controls, timer or handlers exist.
        /// </summary>
        public TestForm(ref callavia_device callaviaObj)
        {
            zoneMonitorStarted = lastZoneMonitorStarted;
            zoneMonitorZoneId = new()
            {
                Minimum = 1,
                Maximum = 1024,
                Value = lastZoneMonitorZoneId
            };
            zoneMonitorStreamId = new()
            {
                Minimum = 0,
                Maximum = 255,
                Value = lastZoneMonitorStreamId
            };
            zoneMonitorMulticastIp = new()
            {
                Text = lastZoneMonitorMulticastIp
            };
            // Object initializers assign in the order written, so Minimum and Maximum are set
            // before Value. With Value first, 5004 would exceed NumericUpDown's default Maximum of
            // 100 and throw.
            zoneMonitorMulticastPort = new()
            {
                Minimum = 1,
                Maximum = 65535,
                Value = lastZoneMonitorMulticastPort
            };
            zoneMonitorTimeout = new()
            {
                Minimum = 0,
                Maximum = 3600,
                Value = lastZoneMonitorTimeout
            };
            zoneMonitorResult = new()
            {
                ReadOnly = true,
                Multiline = true,
                ScrollBars = ScrollBars.Vertical
            };
            zoneMonitorStreamAddressLabel = new()
            {
                AutoSize = true,
                Text = "Stream address"
            };
            zoneMonitorStreamAddress = new()
            {
                AutoSize = true
            };
            zoneMonitorMulticastIpLabel = new()
            {
                AutoSize = true,
                Text = "Multicast IP"
            };
            zoneMonitorMulticastPortLabel = new()
            {
                AutoSize = true,
                Text = "Port"
            };
            zoneMonitorStartButton = new()
            {
                Text = "Start"
            };
            zoneMonitorStopButton = new()
            {
                Text = "Stop"
            };

            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();

            this.callavia = new();
            callavia = callaviaObj;
            // Paired with the unsubscription in formTest_FormClosing.
            callavia.OnDateEvent += OnDateEventHandler;

            // Runs after zoneMonitorStarted is restored, so the first UpdateZoneMonitorStreamMode
            // call locks or unlocks inputs according to the remembered state.
            InitializeZoneAudioMonitorControls();
        }

        /// <summary>
        /// Places the group at fixed pixel positions to the right of the designer buttons. The
        /// stream-address row and the multicast IP/port row overlap at roughly y = 91–98.
        /// UpdateZoneMonitorStreamMode makes only one of these rows visible at a time.
        /// </summary>
        private void InitializeZoneAudioMonitorControls()
        {
            GroupBox group = new()
            {
                Text = "Zone Audio Monitor",
                Location = new Point(540, 135),
                Size = new Size(350, 300)
            };

            AddZoneMonitorLabel(group, "Zone ID", 16, 30);
            zoneMonitorZoneId.Location = new Point(110, 27);
            zoneMonitorZoneId.Width = 95;
            group.Controls.Add(zoneMonitorZoneId);

            AddZoneMonitorLabel(group, "Stream ID", 16, 62);
            zoneMonitorStreamId.Location = new Point(110, 59);
            zoneMonitorStreamId.Width = 95;
            // Re-evaluates which row is shown. For example, changing the stream ID from 1 to 0
            // hides the stream address and shows the multicast IP and port.
            zoneMonitorStreamId.ValueChanged += (_, _) => UpdateZoneMonitorStreamMode();
            group.Controls.Add(zoneMonitorStreamId);

            zoneMonitorStreamAddressLabel.Location = new Point(16, 98);
            group.Controls.Add(zoneMonitorStreamAddressLabel);
            zoneMonitorStreamAddress.Location = new Point(110, 98);
            group.Controls.Add(zoneMonitorStreamAddress);

            zoneMonitorMulticastIpLabel.Location = new Point(16, 98);
            group.Controls.Add(zoneMonitorMulticastIpLabel);
            zoneMonitorMulticastIp.Location = new Point(110, 91);
            zoneMonitorMulticastIp.Width = 120;
            group.Controls.Add(zoneMonitorMulticastIp);

            zoneMonitorMulticastPortLabel.Location = new Point(238, 98);
            group.Controls.Add(zoneMonitorMulticastPortLabel);
            zoneMonitorMulticastPort.Location = new Point(270, 91);
            zoneMonitorMulticastPort.Width = 65;
            group.Controls.Add(zoneMonitorMulticastPort);

            AddZoneMonitorLabel(group, "Timeout (s; 0 = none)", 16, 127);
            zoneMonitorTimeout.Location = new Point(165, 124);
            zoneMonitorTimeout.Width = 80;
            group.Controls.Add(zoneMonitorTimeout);

            zoneMonitorStartButton.Location = new Point(16, 157);
            zoneMonitorStartButton.Size = new Size(90, 25);
            zoneMonitorStartButton.Click += StartZoneMonitor_Click;
            group.Controls.Add(zoneMonitorStartButton);

            zoneMonitorStopButton.Location = new Point(112, 157);
            zoneMonitorStopButton.Size = new Size(90, 25);
            zoneMonitorStopButton.Click += StopZoneMonitor_Click;
            group.Controls.Add(zoneMonitorStopButton);

            Button statusButton = new()
            {
                Text = "Get status",
                Location = new Point(208, 157),
                Size = new Size(127, 25)
            };
            statusButton.Click += GetZoneMonitorStatus_Click;
            group.Controls.Add(statusButton);

            zoneMonitorResult.Location = new Point(16, 190);
            zoneMonitorResult.Size = new Size(319, 95);
            group.Controls.Add(zoneMonitorResult);

            Controls.Add(group);
            // Makes the initial visibility match the restored stream ID and started flag.
            UpdateZoneMonitorStreamMode();
        }

        /// <summary>
        /// Shifts each label 4 pixels below the given y so its text lines up with the input placed
        /// beside it. For example, Zone ID is drawn at y = 34 next to a spinner at y = 27.
        /// </summary>
        private static void AddZoneMonitorLabel(Control parent, string text,
            int x, int y)
        {
            parent.Controls.Add(new Label
            {
                AutoSize = true,
                Text = text,
                Location = new Point(x, y + 4)
            });
        }

        /// <summary>
        /// Shared gate for all three zone monitor handlers. It requires a non-null device with
        /// ConnectionOpen and Linked both true. Otherwise it writes a message into the result box,
        /// and the caller sends nothing.
        /// </summary>
        private bool ZoneMonitorCanRun()
        {
            if (callavia != null && callavia.ConnectionOpen && callavia.Linked)
            {
                return true;
            }

            zoneMonitorResult.Text = "Connect and link to a CALLAVIA first.";
            return false;
        }

        /// <summary>
        /// Worked example: stream ID 7 gives byMulticast false, so the address label shows
        /// ConvertStreamIdToIpAddress(7) followed by the fixed ":5004" and the multicast inputs are
        /// hidden. Stream ID 0 blanks the address and shows the multicast inputs instead. While
        /// started, every input and Start are disabled, and only Stop is enabled.
        /// </summary>
        private void UpdateZoneMonitorStreamMode()
        {
            bool byMulticast = zoneMonitorStreamId.Value == 0;
            bool idle = !zoneMonitorStarted;

            zoneMonitorStreamAddressLabel.Visible = !byMulticast;
            zoneMonitorStreamAddress.Visible = !byMulticast;
            zoneMonitorStreamAddress.Text = byMulticast
                ? string.Empty
                : $"{callavia_device.ConvertStreamIdToIpAddress((int)zoneMonitorStreamId.Value)}:5004";

            zoneMonitorMulticastIpLabel.Visible = byMulticast;
            zoneMonitorMulticastIp.Visible = byMulticast;
            zoneMonitorMulticastPortLabel.Visible = byMulticast;
            zoneMonitorMulticastPort.Visible = byMulticast;

            zoneMonitorZoneId.Enabled = idle;
            zoneMonitorStreamId.Enabled = idle;
            zoneMonitorTimeout.Enabled = idle;
            zoneMonitorMulticastIp.Enabled = byMulticast && idle;
            zoneMonitorMulticastIpLabel.Enabled = byMulticast && idle;
            zoneMonitorMulticastPort.Enabled = byMulticast && idle;
            zoneMonitorMulticastPortLabel.Enabled = byMulticast && idle;
            zoneMonitorStartButton.Enabled = idle;
            zoneMonitorStopButton.Enabled = zoneMonitorStarted;
        }

        private void StartZoneMonitor_Click(object sender, EventArgs e)
        {
            if (!ZoneMonitorCanRun())
            {
                return;
            }

            // The control's range of 0–3600 always fits in a ushort.
            ushort timeoutSeconds = (ushort)zoneMonitorTimeout.Value;
            // Raises nonzero timeouts below 30 to 30. For example, 10 becomes 30, while 0 (no
            // timeout) and 45 pass through unchanged.
            if (timeoutSeconds > 0 && timeoutSeconds < 30)
            {
                timeoutSeconds = 30;
            }

            // Stream ID 0 selects the multicast call, which receives the IP text trimmed of
            // whitespace but otherwise unparsed, plus the port. Any other stream ID selects the
            // stream-ID call.
            callavia_device.ResultCode result = zoneMonitorStreamId.Value == 0
                ? callavia.StartZoneAudioMonitorByMulticastAddress(
                    (ushort)zoneMonitorZoneId.Value,
                    zoneMonitorMulticastIp.Text.Trim(),
                    (ushort)zoneMonitorMulticastPort.Value,
                    timeoutSeconds)
                : callavia.StartZoneAudioMonitorByStreamId(
                    (ushort)zoneMonitorZoneId.Value,
                    (ushort)zoneMonitorStreamId.Value,
                    timeoutSeconds);
            // Reports the result code whether or not it is SUCCESS.
            zoneMonitorResult.Text = zoneMonitorStreamId.Value == 0
                ? $"Start queued by Multicast Address: {result}"
                : $"Start queued by Stream ID: {result}";
            if (result == callavia_device.ResultCode.SUCCESS)
            {
                // Writes the possibly raised timeout back, so the control shows the value actually
                // sent (10 becomes 30) and the next session saves it.
                zoneMonitorTimeout.Value = timeoutSeconds;
                SetZoneMonitorStarted(true);
            }
        }

        /// <summary>
        /// Only a SUCCESS result unlocks the inputs. Any other code leaves the group in the started
        /// state.
        /// </summary>
        private void StopZoneMonitor_Click(object sender, EventArgs e)
        {
            if (!ZoneMonitorCanRun())
            {
                return;
            }

            callavia_device.ResultCode result =
                callavia.StopZoneAudioMonitor();
            zoneMonitorResult.Text = $"Stop queued: {result}";
            if (result == callavia_device.ResultCode.SUCCESS)
            {
                SetZoneMonitorStarted(false);
            }
        }

        /// <summary>
        /// Updates both the instance flag and the static flag so a later form instance starts in
        /// the same state, then refreshes the controls.
        /// </summary>
        private void SetZoneMonitorStarted(bool started)
        {
            zoneMonitorStarted = started;
            lastZoneMonitorStarted = started;
            UpdateZoneMonitorStreamMode();
        }

        private void GetZoneMonitorStatus_Click(object sender, EventArgs e)
        {
            if (!ZoneMonitorCanRun())
            {
                return;
            }

            callavia_device.ResultCode result = callavia.GetZoneAudioMonitorStatus(
                out callavia_device.ZoneAudioMonitorStatus_t status);
            // The status fields are shown only on SUCCESS. Any other outcome prints just the
            // result code.
            zoneMonitorResult.Text = result ==
                callavia_device.ResultCode.SUCCESS
                ? $"Status: {status.Status}\r\n" +
                    $"Zone: {status.ZoneId}\r\n" +
                    $"RX: {status.RxStreamAddress}:{status.RxPort}\r\n" +
                    $"TX: {status.TxMulticastAddress}:{status.TxPort}\r\n" +
                    $"Uptime: {status.MonitorUptimeSeconds}s"
                : $"Get status: {result}";
        }

        /// <summary>
        /// Copies the current inputs into the statics for the next instance. The handler is
        /// attached in InitializeComponent, so it is never attached on the null-device path where
        /// that method is skipped. Unsubscribing stops the device's event from holding a reference
        /// to this closed form.
        /// </summary>
        private void formTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            lastZoneMonitorZoneId = zoneMonitorZoneId.Value;
            lastZoneMonitorStreamId = zoneMonitorStreamId.Value;
            lastZoneMonitorMulticastIp = zoneMonitorMulticastIp.Text;
            lastZoneMonitorMulticastPort = zoneMonitorMulticastPort.Value;
            lastZoneMonitorTimeout = zoneMonitorTimeout.Value;
            if (callavia != null)
            {
                callavia.OnDateEvent -= OnDateEventHandler;
            }
        }

        private void OnDateEventHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With the null-conditional call, callavia.Config is read only when callavia is non-null.
        /// When it is null, the whole call, argument evaluation included, is skipped. The handlers
        /// below rely on the same rule.
        /// </summary>
        private void btnSetPtp_Click(object sender, EventArgs e)
        {
            callavia?.SetPtpConfig(callavia.Config.ptp);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Cluster ID, User ID y User Array
            if (callavia != null)
            {
                // Sends the device's current device section of Config back to the device.
                callavia.SetDeviceInfo(callavia.Config.device);
            }
        }

        /// <summary>
        /// Only requests the data. Nothing in this form displays the reply.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            //Runtime AES67 information                
            callavia?.RequestAesRuntimeInfo();
        }


        private void SetAudio_Click(object sender, EventArgs e)
        {
            callavia?.SetAudioConfig(callavia.Config.audio);
        }

        /// <summary>
        /// Sends the file at a fixed local path as a firmware update. The user cannot choose the
        /// path here.
        /// </summary>
        private void btnSendFile_Click(object sender, EventArgs e)
        {
            callavia?.SendFirmwareUpdate("C:\\Users\\devuser\\Desktop\\TestFile.txt");
        }

        private void buttonMatrix_Click(object sender, EventArgs e)
        {
            // Fixed arguments: input 1 with 1 channel.
            byte input = 1;

            byte channels = 1;

            // Send Runtime audio matrix
            callavia?.SetRuntimeAdauMatrix(input, channels);
        }

        private void buttonInputVolume_Click(object sender, EventArgs e)
        {
            byte channel = 1;
            // Fixed at -100 dB on channel 1. The output volume handler below uses the same values.
            float volumeDb = -100;

            // Send Runtime input volume
            callavia?.SetRuntimeInputVolume(channel, volumeDb);
        }

        private void buttonOutputVolume_Click(object sender, EventArgs e)
        {
            byte channel = 1;
            float volumeDb = -100;

            // Send Runtime output volume
            callavia?.SetRuntimeOutputVolume(channel, volumeDb);
        }

        private void buttonInputMute_Click(object sender, EventArgs e)
        {
            // Mutes input channel 2, while the output mute handler below uses channel 1.
            byte channel = 2;
            bool mute = true;

            // Send Runtime input mute
            callavia?.SetRuntimeInputMute(channel, mute);
        }

        private void buttonOutputMute_Click(object sender, EventArgs e)
        {
            byte channel = 1;
            bool mute = true;

            // Send Runtime output mute
            callavia?.SetRuntimeOutputMute(channel, mute);
        }

        private void buttonDisableRxAes_Click(object sender, EventArgs e)
        {
            // Both Disable Aes handlers target channel 3.
            byte channel = 3;

            // Send Runtime AES Rx Disable
            callavia?.SetRuntimeDisableRXAes(channel);
        }

        private void buttonDisableTxAes_Click(object sender, EventArgs e)
        {
            byte channel = 3;

            // Send Runtime AES Tx Disable
            callavia?.SetRuntimeDisableTXAes(channel);
        }

        private void buttonAesSlotRx_Click(object sender, EventArgs e)
        {
            byte channel = 3;
            byte slot = 1;
            // Maps channel 3, slot 1 to stream 244 on the receive side. The transmit handler below
            // uses stream 4.
            ushort stream_id = 244;

            // Send AES outputs
            callavia?.SetRuntimeAESRx(channel, slot, stream_id);
        }

        private void buttonAesSlotTx_Click(object sender, EventArgs e)
        {
            byte channel = 3;
            byte slot = 1;
            ushort stream_id = 4;

            // Send AES inputs
            callavia?.SetRuntimeAESTx(channel, slot, stream_id);
        }

        /// <summary>
        /// The Adv variants address the AES stream by UDP port and multicast address string instead
        /// of by stream ID.
        /// </summary>
        private void buttonAesSlotRxAdv_Click(object sender, EventArgs e)
        {
            byte channel = 3;
            byte slot = 1;
            ushort udpPort = 5004;
            string multicastAddress = "239.3.208.8";

            // Send AES outputs
            callavia?.SetRuntimeAESRxAdv(channel, slot, udpPort, multicastAddress);
        }

        private void buttonAesSlotTxAdv_Click(object sender, EventArgs e)
        {
            byte channel = 3;
            byte slot = 1;
            UInt16 udpPort = 5004;
            string multicastAddress = "239.1.13.4";

            // Send AES inputs
            callavia?.SetRuntimeAESTxAdv(channel, slot, udpPort, multicastAddress);
        }

        private void buttonClearRuntimeAudioConfig_Click(object sender, EventArgs e)
        {
            callavia?.ClearRuntimeAudioConfig();
        }

        /// <summary>
        /// Called every 500 ms by timerRefresco, which InitializeComponent creates enabled. The
        /// guard returns early when no device is attached.
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null)
            {
                return; // Ensure callavia is initialized
            }

            bool cObject = callavia.ConnectionOpen;
        }

        private void getPwrStatusBtn_Click(object sender, EventArgs e)
        {
            if (callavia == null)
            {
                return; // Ensure callavia is initialized
            }

            // The handler does not display the measures it requests.
            callavia.RequestPowerRuntimeMeasures(); // Call the method to request
                                                // power and runtime measures
        }

        private void btnEraseConfigFlash_Click(object sender, EventArgs e)
        {
            if (callavia == null)
            {
                return; // Ensure callavia is initialized
            }

            // Issues the erase immediately, with no confirmation prompt.
            callavia.EraseConfigFlash(); // Call the method to erase the
                                     // configuration flash
        }

        private void btnIdentifyCluster_Click(object sender, EventArgs e)
        {
            // Uses the cluster ID from the hub section of Config. The other two arguments are the
            // fixed literals 0 and 2.
            callavia?.SetACSINetClusterRunIdentify(
                callavia.Config.hub.clusterID,
                0,
                2);
        }

        protected override void Dispose(bool disposing)
        {
            // components is null when the constructor returned before InitializeComponent.
            // Otherwise it owns timerRefresco, so disposing it also disposes the timer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the fixed buttons and the refresh timer. It wires each Click handler
        /// and FormClosing. The zone monitor group is not created here but added afterwards by
        /// InitializeZoneAudioMonitorControls.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            btnSetPtp = new System.Windows.Forms.Button();
            button3 = new System.Windows.Forms.Button();
            button4 = new System.Windows.Forms.Button();
            SetAudio = new System.Windows.Forms.Button();
            btnSendFile = new System.Windows.Forms.Button();
            timerRefresco = new System.Windows.Forms.Timer(components);
            getPwrStatusBtn = new System.Windows.Forms.Button();
            buttonMatrix = new System.Windows.Forms.Button();
            buttonInputVolume = new System.Windows.Forms.Button();
            buttonOutputVolume = new System.Windows.Forms.Button();
            buttonInputMute = new System.Windows.Forms.Button();
            buttonOutputMute = new System.Windows.Forms.Button();
            buttonDisableRxAes = new System.Windows.Forms.Button();
            buttonDisableTxAes = new System.Windows.Forms.Button();
            buttonAesSlotRx = new System.Windows.Forms.Button();
            buttonAesSlotRxAdv = new System.Windows.Forms.Button();
            buttonAesSlotTx = new System.Windows.Forms.Button();
            buttonAesSlotTxAdv = new System.Windows.Forms.Button();
            buttonClearAudioRuntime = new System.Windows.Forms.Button();
            btnEraseConfigFlash = new System.Windows.Forms.Button();
            btnIdentifyCluster = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // btnSetPtp
            // 
            btnSetPtp.BackColor = System.Drawing.SystemColors.Control;
            btnSetPtp.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnSetPtp.Location = new System.Drawing.Point(40, 40);
            btnSetPtp.Name = "btnSetPtp";
            btnSetPtp.Size = new System.Drawing.Size(95, 23);
            btnSetPtp.TabIndex = 0;
            btnSetPtp.Text = "Set Ptp";
            btnSetPtp.UseVisualStyleBackColor = true;
            btnSetPtp.Click += btnSetPtp_Click;
            // 
            // button3
            // 
            button3.BackColor = System.Drawing.SystemColors.Control;
            button3.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            button3.Location = new System.Drawing.Point(40, 70);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(95, 23);
            button3.TabIndex = 1;
            button3.Text = "Set Device Info";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // button4
            // 
            button4.BackColor = System.Drawing.SystemColors.Control;
            button4.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            button4.Location = new System.Drawing.Point(276, 40);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(95, 23);
            button4.TabIndex = 1;
            button4.Text = "AES67 Runtime";
            button4.UseVisualStyleBackColor = true;
            button4.Click += button4_Click;
            // 
            // SetAudio
            // 
            SetAudio.BackColor = System.Drawing.SystemColors.Control;
            SetAudio.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            SetAudio.Location = new System.Drawing.Point(158, 70);
            SetAudio.Name = "SetAudio";
            SetAudio.Size = new System.Drawing.Size(95, 23);
            SetAudio.TabIndex = 2;
            SetAudio.Text = "Set Audio";
            SetAudio.UseVisualStyleBackColor = true;
            SetAudio.Click += SetAudio_Click;
            // 
            // btnSendFile
            // 
            btnSendFile.BackColor = System.Drawing.SystemColors.Control;
            btnSendFile.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnSendFile.Location = new System.Drawing.Point(158, 40);
            btnSendFile.Name = "btnSendFile";
            btnSendFile.Size = new System.Drawing.Size(95, 23);
            btnSendFile.TabIndex = 3;
            btnSendFile.Text = "Send File";
            btnSendFile.UseVisualStyleBackColor = true;
            btnSendFile.Click += btnSendFile_Click;
            // 
            // timerRefresco
            // 
            timerRefresco.Enabled = true;
            timerRefresco.Interval = 500;
            timerRefresco.Tick += timerRefresco_Tick;
            // 
            // getPwrStatusBtn
            // 
            getPwrStatusBtn.BackColor = System.Drawing.SystemColors.Control;
            getPwrStatusBtn.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            getPwrStatusBtn.Location = new System.Drawing.Point(394, 40);
            getPwrStatusBtn.Name = "getPwrStatusBtn";
            getPwrStatusBtn.Size = new System.Drawing.Size(124, 23);
            getPwrStatusBtn.TabIndex = 40;
            getPwrStatusBtn.Text = "Get Power Status";
            getPwrStatusBtn.UseVisualStyleBackColor = true;
            getPwrStatusBtn.Click += getPwrStatusBtn_Click;
            // 
            // buttonMatrix
            // 
            buttonMatrix.Location = new System.Drawing.Point(40, 138);
            buttonMatrix.Name = "buttonMatrix";
            buttonMatrix.Size = new System.Drawing.Size(95, 23);
            buttonMatrix.TabIndex = 41;
            buttonMatrix.Text = "Matrix";
            buttonMatrix.UseVisualStyleBackColor = true;
            buttonMatrix.Click += buttonMatrix_Click;
            // 
            // buttonInputVolume
            // 
            buttonInputVolume.Location = new System.Drawing.Point(40, 167);
            buttonInputVolume.Name = "buttonInputVolume";
            buttonInputVolume.Size = new System.Drawing.Size(95, 23);
            buttonInputVolume.TabIndex = 42;
            buttonInputVolume.Text = "Input Volume";
            buttonInputVolume.UseVisualStyleBackColor = true;
            buttonInputVolume.Click += buttonInputVolume_Click;
            // 
            // buttonOutputVolume
            // 
            buttonOutputVolume.Location = new System.Drawing.Point(158, 166);
            buttonOutputVolume.Name = "buttonOutputVolume";
            buttonOutputVolume.Size = new System.Drawing.Size(95, 23);
            buttonOutputVolume.TabIndex = 43;
            buttonOutputVolume.Text = "Output Volume";
            buttonOutputVolume.UseVisualStyleBackColor = true;
            buttonOutputVolume.Click += buttonOutputVolume_Click;
            // 
            // buttonInputMute
            // 
            buttonInputMute.Location = new System.Drawing.Point(40, 196);
            buttonInputMute.Name = "buttonInputMute";
            buttonInputMute.Size = new System.Drawing.Size(95, 23);
            buttonInputMute.TabIndex = 44;
            buttonInputMute.Text = "Input Mute";
            buttonInputMute.UseVisualStyleBackColor = true;
            buttonInputMute.Click += buttonInputMute_Click;
            // 
            // buttonOutputMute
            // 
            buttonOutputMute.Location = new System.Drawing.Point(158, 196);
            buttonOutputMute.Name = "buttonOutputMute";
            buttonOutputMute.Size = new System.Drawing.Size(95, 23);
            buttonOutputMute.TabIndex = 45;
            buttonOutputMute.Text = "Output Mute";
            buttonOutputMute.UseVisualStyleBackColor = true;
            buttonOutputMute.Click += buttonOutputMute_Click;
            // 
            // buttonDisableRxAes
            // 
            buttonDisableRxAes.Location = new System.Drawing.Point(40, 225);
            buttonDisableRxAes.Name = "buttonDisableRxAes";
            buttonDisableRxAes.Size = new System.Drawing.Size(95, 23);
            buttonDisableRxAes.TabIndex = 46;
            buttonDisableRxAes.Text = "Disable Rx Aes";
            buttonDisableRxAes.UseVisualStyleBackColor = true;
            buttonDisableRxAes.Click += buttonDisableRxAes_Click;
            // 
            // buttonDisableTxAes
            // 
            buttonDisableTxAes.Location = new System.Drawing.Point(158, 225);
            buttonDisableTxAes.Name = "buttonDisableTxAes";
            buttonDisableTxAes.Size = new System.Drawing.Size(95, 23);
            buttonDisableTxAes.TabIndex = 47;
            buttonDisableTxAes.Text = "Disable Tx Aes";
            buttonDisableTxAes.UseVisualStyleBackColor = true;
            buttonDisableTxAes.Click += buttonDisableTxAes_Click;
            // 
            // buttonAesSlotRx
            // 
            buttonAesSlotRx.Location = new System.Drawing.Point(40, 254);
            buttonAesSlotRx.Name = "buttonAesSlotRx";
            buttonAesSlotRx.Size = new System.Drawing.Size(95, 23);
            buttonAesSlotRx.TabIndex = 48;
            buttonAesSlotRx.Text = "Aes Slot Rx";
            buttonAesSlotRx.UseVisualStyleBackColor = true;
            buttonAesSlotRx.Click += buttonAesSlotRx_Click;
            // 
            // buttonAesSlotRxAdv
            // 
            buttonAesSlotRxAdv.Location = new System.Drawing.Point(40, 283);
            buttonAesSlotRxAdv.Name = "buttonAesSlotRxAdv";
            buttonAesSlotRxAdv.Size = new System.Drawing.Size(95, 23);
            buttonAesSlotRxAdv.TabIndex = 49;
            buttonAesSlotRxAdv.Text = "Aes Slot Rx Adv";
            buttonAesSlotRxAdv.UseVisualStyleBackColor = true;
            buttonAesSlotRxAdv.Click += buttonAesSlotRxAdv_Click;
            // 
            // buttonAesSlotTx
            // 
            buttonAesSlotTx.Location = new System.Drawing.Point(158, 254);
            buttonAesSlotTx.Name = "buttonAesSlotTx";
            buttonAesSlotTx.Size = new System.Drawing.Size(95, 23);
            buttonAesSlotTx.TabIndex = 50;
            buttonAesSlotTx.Text = "Aes Slot Tx";
            buttonAesSlotTx.UseVisualStyleBackColor = true;
            buttonAesSlotTx.Click += buttonAesSlotTx_Click;
            // 
            // buttonAesSlotTxAdv
            // 
            buttonAesSlotTxAdv.Location = new System.Drawing.Point(158, 283);
            buttonAesSlotTxAdv.Name = "buttonAesSlotTxAdv";
            buttonAesSlotTxAdv.Size = new System.Drawing.Size(95, 23);
            buttonAesSlotTxAdv.TabIndex = 51;
            buttonAesSlotTxAdv.Text = "Aes Slot Tx Adv";
            buttonAesSlotTxAdv.UseVisualStyleBackColor = true;
            buttonAesSlotTxAdv.Click += buttonAesSlotTxAdv_Click;
            // 
            // buttonClearAudioRuntime
            // 
            buttonClearAudioRuntime.Location = new System.Drawing.Point(158, 137);
            buttonClearAudioRuntime.Name = "buttonClearAudioRuntime";
            buttonClearAudioRuntime.Size = new System.Drawing.Size(95, 23);
            buttonClearAudioRuntime.TabIndex = 52;
            buttonClearAudioRuntime.Text = "Clear Audio";
            buttonClearAudioRuntime.UseVisualStyleBackColor = true;
            buttonClearAudioRuntime.Click += buttonClearRuntimeAudioConfig_Click;
            // 
            // btnEraseConfigFlash
            // 
            btnEraseConfigFlash.Location = new System.Drawing.Point(394, 69);
            btnEraseConfigFlash.Name = "btnEraseConfigFlash";
            btnEraseConfigFlash.Size = new System.Drawing.Size(124, 23);
            btnEraseConfigFlash.TabIndex = 53;
            btnEraseConfigFlash.Text = "Erase Config Flash";
            btnEraseConfigFlash.UseVisualStyleBackColor = true;
            btnEraseConfigFlash.Click += btnEraseConfigFlash_Click;
            // 
            // btnIdentifyCluster
            // 
            btnIdentifyCluster.BackColor = System.Drawing.SystemColors.Control;
            btnIdentifyCluster.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            btnIdentifyCluster.Location = new System.Drawing.Point(40, 312);
            btnIdentifyCluster.Name = "btnIdentifyCluster";
            btnIdentifyCluster.Size = new System.Drawing.Size(95, 23);
            btnIdentifyCluster.TabIndex = 54;
            btnIdentifyCluster.Text = "Identify Cluster";
            btnIdentifyCluster.UseVisualStyleBackColor = true;
            btnIdentifyCluster.Click += btnIdentifyCluster_Click;
            // 
            // TestForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(906, 811);
            Controls.Add(btnIdentifyCluster);
            Controls.Add(btnEraseConfigFlash);
            Controls.Add(buttonClearAudioRuntime);
            Controls.Add(buttonAesSlotTxAdv);
            Controls.Add(buttonAesSlotTx);
            Controls.Add(buttonAesSlotRxAdv);
            Controls.Add(buttonAesSlotRx);
            Controls.Add(buttonDisableTxAes);
            Controls.Add(buttonDisableRxAes);
            Controls.Add(buttonOutputMute);
            Controls.Add(buttonInputMute);
            Controls.Add(buttonOutputVolume);
            Controls.Add(buttonInputVolume);
            Controls.Add(buttonMatrix);
            Controls.Add(getPwrStatusBtn);
            Controls.Add(btnSendFile);
            Controls.Add(SetAudio);
            Controls.Add(button4);
            Controls.Add(button3);
            Controls.Add(btnSetPtp);
            Name = "TestForm";
            Text = "TestForm";
            FormClosing += formTest_FormClosing;
            ResumeLayout(false);
        }
    }
}
