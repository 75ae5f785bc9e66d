/*
 * Runs a WinForms page that shows and edits a device's PrioNet settings and its live peer status,
 * working through the callavia_device instance passed to the constructor. A 500 ms timer drives
 * the page. It reloads the device config into the controls when a config event has marked an
 * update as pending, no edit is in progress, and at least DrawDelayMs has passed since the last
 * set. It also requests runtime info at most once per second, and the answer arrives as an event
 * that rebuilds the monitor grid. The edit bar switches edit mode: entering it unlocks controls
 * according to the enable flag and the chosen role, and leaving it with confirmation runs
 * validation (which may push GPIO direction changes to the device) before a config struct is built
 * from the controls and sent. Three 8-byte masks hold the call destinations for the RX,
 * GPIO-trigger and ACSI roles, and a modal checkbox dialog edits them.
 */
using System.Runtime.InteropServices;
using System.Numerics;
using BelraRo;
using static BelraRo.callavia_device;

#pragma warning disable CS0169

namespace TellaLia.SubForms
{
    public partial class formPrioNet : BaseForm
    {
        /// <summary>
        /// Device connection that supplies the config, receives set commands and raises the config
        /// and runtime events; it stays unset when the constructor gets null.
        /// </summary>
        private callavia_device nexo;
        /// <summary>
        /// Starts true so that the first timer tick after connecting loads the device config into
        /// the controls.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Local mirror of edit mode that the handlers read; SetEditControlsEnabled and the
        /// edit-bar handler keep it in step with the edit bar's own EditModeActive.
        /// </summary>
        private bool editModeActive = false;
        /// <summary>
        /// Time of the last SetPrioNetConfig call; MinValue means no delay applies, so a pending
        /// reload can run at once.
        /// </summary>
        private DateTime lastSetCommand = DateTime.MinValue;
        /// <summary>
        /// Minimum gap after a set before a pending config reload may overwrite the controls, so
        /// values the device reports in the meantime are not drawn too early.
        /// </summary>
        private const int DrawDelayMs = 1000;
        /// <summary>
        /// Call destination masks of 8 bytes (64 bits), one bit per destination id 1 to 64; the
        /// dialog edits them in place and BuildConfigFromUI copies them into the config.
        /// </summary>
        private readonly byte[] _rxChannelMask = new byte[8];
        private readonly byte[] _gpioChannelMask = new byte[8];
        private readonly byte[] _acsiChannelMask = new byte[8];
        /// <summary>
        /// Warning label built in code and shown over the edit bar area when the firmware is below
        /// the required version.
        /// </summary>
        private System.Windows.Forms.Label _labelFwLock;

        /// <summary>
        /// Time of the last runtime-info request, used to space requests at least RuntimePollMs
        /// apart.
        /// </summary>
        private DateTime _lastRuntimePoll = DateTime.MinValue;
        private const int RuntimePollMs = 1000;
        /// <summary>
        /// Lowest talk timeout in seconds; a stored 0 means the timeout is off, so the numeric
        /// control shows this value when the timeout is re-enabled.
        /// </summary>
        private const int TalkTimeoutMinSec = 30;
        private const int AcsiMicAddressMin = 1;
        private const int AcsiMicAddressMax = 32;
        private const int AcsiTriggerButtonIdMin = 1;
        private const int AcsiTriggerButtonIdMax = 64;
        private const int MaxDeviceCount = 64;

        /// <summary>
        /// Role byte values as stored in the config's General.Role and reported in runtime peer
        /// entries.
        /// </summary>
        private const byte RoleRx = 0;
        private const byte RoleTxGpio = 1;
        private const byte RoleTxAcsi = 2;
        /// <summary>
        /// Peer status codes from runtime entries; NoLink and Invalid both display as "No link".
        /// </summary>
        private const byte TalkingNoLink = 0;
        private const byte TalkingIdle = 1;
        private const byte TalkingTalking = 2;
        private const byte TalkingInvalid = 3;
        private const byte TalkingReceiving = 4;
        /// <summary>
        /// Offset between a combo box index and the stored audio value: index 0 is stored as 1,
        /// index 1 as 2.
        /// </summary>
        private const int AudioChannel1 = 1;
        /// <summary>
        /// Stored values of AcsiZoneSelectionMode; any other stored value leaves both zone-mode
        /// radio buttons unchecked on load.
        /// </summary>
        private const byte AcsiZoneSelectionDynamic = 0;
        private const byte AcsiZoneSelectionStatic = 1;
        /// <summary>
        /// Runtime info whose StructVer differs from this value is ignored by RefreshNetworkGrid.
        /// </summary>
        private const int RuntimeInfoStructVer = 1;

        /// <summary>
        /// Takes the device by ref, but only reads it into nexo; a null device disposes the form
        /// before any controls are created, so the caller must not show it.
        /// </summary>
        public formPrioNet(ref callavia_device nexoObj)
        {
            if (nexoObj == null)
            {
                Dispose();
                return;
            }
            // InitializeComponent must run before InitializeStaticLists and the handler hookups
            // below, because they touch the designer-created controls.
            InitializeComponent();
            InitializeStaticLists();
            // Puts the edit bar into its control-mode state, which lets it raise
            // ControlModeChanged for the basic/advanced stream mode switch.
            meldarelEditBarPrioNet.ControlModeActive = true;
            // Both talk-timeout checkboxes share one handler, which tells them apart by sender.
            checkBoxEnable.CheckedChanged += OnEnableFlagsChanged;
            checkBoxGpioTalkTimeout.CheckedChanged += OnTalkTimeoutChanged;
            checkBoxAcsiTalkTimeout.CheckedChanged += OnTalkTimeoutChanged;

            nexo = nexoObj;
            // These subscriptions are removed in formPrioNet_FormClosing, so the device does not
            // keep calling into a closed form.
            nexo.OnDateEvent += OnDateEventHandler;
            nexo.PrioNetRuntimeUpdated += OnPrioNetRuntimeUpdated;
            // The lock label is made transparent and placed at x=147 inside the edit bar strip, so
            // it reads as part of the bar when it is visible.
            _labelFwLock = new System.Windows.Forms.Label
            {
                AutoSize = false,
                BackColor = System.Drawing.Color.Transparent,
                ForeColor = TelteTor.UiColors.WarningText,
                Font = new System.Drawing.Font("Segoe UI", 8f),
                Location = new System.Drawing.Point(147, 4),
                Size = new System.Drawing.Size(400, 21),
                Padding = new System.Windows.Forms.Padding(4, 0, 4, 0),
                Text = "This feature requires firmware v01.04.xx.xx or higher.",
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Visible = false,
                Name = "labelFwLock",
            };
            // BringToFront keeps the label above the docked edit bar, which was added to Controls
            // earlier.
            Controls.Add(_labelFwLock);
            _labelFwLock.BringToFront();

            // Starts read-only; edit mode is entered only through the edit bar.
            SetEditControlsEnabled(false);
        }

        /// <summary>
        /// Runs only while editing, because LoadConfigToUI also sets these checkboxes and must not
        /// change the stored timeout values.
        /// </summary>
        private void OnTalkTimeoutChanged(object? sender, EventArgs e)
        {
            if (!editModeActive)
                return;
            // Checking the box raises a value below 30 to 30, so an enabled timeout always starts
            // in range.
            if (sender == checkBoxGpioTalkTimeout && checkBoxGpioTalkTimeout.Checked &&
                meldarelNumGpioTalkTimeout.Value < TalkTimeoutMinSec)
            {
                meldarelNumGpioTalkTimeout.Value = TalkTimeoutMinSec;
            }
            if (sender == checkBoxAcsiTalkTimeout && checkBoxAcsiTalkTimeout.Checked &&
                meldarelNumAcsiTalkTimeout.Value < TalkTimeoutMinSec)
            {
                meldarelNumAcsiTalkTimeout.Value = TalkTimeoutMinSec;
            }
            // The numeric field and the dash label swap visibility after every change, so the UI
            // is refreshed here.
            UpdateTalkTimeoutUi();
        }

        /// <summary>
        /// Each timeout numeric control is editable only when the form is editing, PrioNet is
        /// enabled, its role is selected and its box is checked; when the box is unchecked a dash
        /// is shown in place of the number.
        /// </summary>
        private void UpdateTalkTimeoutUi()
        {
            bool softEdit = editModeActive && checkBoxEnable.Checked;
            bool gpioSoftEdit = softEdit && radioRoleTxGpio.Checked;
            bool gpioAuto = checkBoxGpioTalkTimeout.Checked;
            checkBoxGpioTalkTimeout.EditModeActive = gpioSoftEdit;
            labelGpioTalkTimeoutDash.Visible = !gpioAuto;
            meldarelNumGpioTalkTimeout.Visible = gpioAuto;
            meldarelNumGpioTalkTimeout.EditModeActive = gpioSoftEdit && gpioAuto;

            bool acsiSoftEdit = softEdit && radioRoleTxAcsi.Checked;
            bool acsiAuto = checkBoxAcsiTalkTimeout.Checked;
            checkBoxAcsiTalkTimeout.EditModeActive = acsiSoftEdit;
            labelAcsiTalkTimeoutDash.Visible = !acsiAuto;
            meldarelNumAcsiTalkTimeout.Visible = acsiAuto;
            meldarelNumAcsiTalkTimeout.EditModeActive = acsiSoftEdit && acsiAuto;
        }

        /// <summary>
        /// Reacts to the Enable checkbox while editing, re-applying which sections and fields are
        /// unlocked.
        /// </summary>
        private void OnEnableFlagsChanged(object? sender, EventArgs e)
        {
            if (!editModeActive)
                return;

            if (checkBoxEnable.Checked)
            {
                // Puts a usable default port back when PrioNet is switched on with a port below 1.
                if (meldarelNumUdpPort.Value < 1)
                    meldarelNumUdpPort.Value = 63010;
                UpdateStreamModeControls();
            }

            // Turning the flag off also goes through ApplyInteractionState, which then locks every
            // field except the Enable checkbox itself.
            ApplyInteractionState();
            UpdateNetworkGridEnabled();
        }

        /// <summary>
        /// Fills the fixed combo lists. Index positions matter because LoadConfigToUI and
        /// BuildConfigFromUI convert between indexes and stored bytes directly.
        /// </summary>
        private void InitializeStaticLists()
        {
            comboBoxRxAudioOutput.Items.Clear();
            comboBoxRxAudioOutput.Items.AddRange(new object[]
            {
                "CH1 analog audio out",
                "ACSI bus analog audio out",
            });

            comboBoxRxGpioId.Items.Clear();
            // Index 0 is "None" and index n is GPIO n, so a stored RxGpioOutputId of 0 to 8 is the
            // index itself.
            comboBoxRxGpioId.Items.Add("None");
            for (int i = 1; i <= 8; i++)
                comboBoxRxGpioId.Items.Add(i.ToString());
            // Choosing "None" disables the activation-level combo, since there is no output to
            // drive.
            comboBoxRxGpioId.SelectedIndexChanged += (_, _) => UpdateRxGpioActivationEnabled();

            comboBoxTxAudioSource.Items.Clear();
            comboBoxTxAudioSource.Items.AddRange(new object[]
            {
                "CH1 analog audio in",
                "ACSI bus analog audio in",
            });

            // No "None" entry here: index 0 is GPIO 1, so the stored input id is the index plus
            // one.
            comboBoxGpioInputId.Items.Clear();
            for (int i = 1; i <= 8; i++)
                comboBoxGpioInputId.Items.Add(i.ToString());

            comboBoxRxGpioActivation.Items.Clear();
            comboBoxGpioTriggerActivation.Items.Clear();
            comboBoxRxGpioActivation.Items.AddRange(new object[] { "HIGH (5V)", "LOW (0V)" });
            comboBoxGpioTriggerActivation.Items.AddRange(new object[] { "HIGH (5V)", "LOW (0V)" });

            comboBoxAcsiMicAddress.Items.Clear();
            // Index 0 "<any>" is stored as address 0, and addresses 1 to 32 use their own index.
            comboBoxAcsiMicAddress.Items.Add("<any>");
            for (int i = AcsiMicAddressMin; i <= AcsiMicAddressMax; i++)
                comboBoxAcsiMicAddress.Items.Add(i.ToString());
            comboBoxAcsiMicAddress.SelectedIndex = 0;

            // These handlers keep the stream id, the multicast IP and the port consistent; each is
            // guarded by _autoUi so that values set by code do not start a chain of updates.
            meldarelNumStreamId.ValueChanged += (_, _) => OnStreamIdChanged();
            meldarelTextMulticastIp.TextChanged += (_, _) => OnMulticastIpChanged();
            meldarelNumUdpPort.ValueChanged += (_, _) => OnUdpPortChanged();
        }

        /// <summary>
        /// Runs one tick right away so the controls are filled without waiting for the first 500 ms
        /// timer interval.
        /// </summary>
        private void formPrioNet_Shown(object? sender, EventArgs e)
        {
            // Done before the firmware lock, so that UpdateNetworkGridEnabled inside the lock sees
            // the loaded Enable state.
            timerRefresco_Tick(sender, e);
            ApplyFirmwareVersionLock();
            SetEditControlsEnabled(false);
        }

        /// <summary>
        /// Unsubscribes from the device events; the device object outlives this form.
        /// </summary>
        private void formPrioNet_FormClosing(object? sender, FormClosingEventArgs e)
        {
            if (nexo != null)
            {
                nexo.OnDateEvent -= OnDateEventHandler;
                nexo.PrioNetRuntimeUpdated -= OnPrioNetRuntimeUpdated;
            }
        }

        /// <summary>
        /// The device may raise this event off the UI thread; BeginInvoke queues the grid rebuild
        /// onto the UI thread without blocking the caller.
        /// </summary>
        private void OnPrioNetRuntimeUpdated()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(RefreshNetworkGrid));
                return;
            }

            RefreshNetworkGrid();
        }

        /// <summary>
        /// Only marks that a reload is due; the timer decides when it is allowed to happen.
        /// </summary>
        private void OnDateEventHandler(object? sender, EventArgs e)
        {
            updatePending = true;
        }

        /// <summary>
        /// Does nothing while disconnected. Otherwise each tick updates the monitor state, may poll
        /// runtime info, and reloads the config once any pending update is allowed.
        /// </summary>
        private void timerRefresco_Tick(object? sender, EventArgs e)
        {
            if (nexo == null || !nexo.ConnectionOpen)
                return;

            UpdateNetworkGridEnabled();
            MaybeRequestPrioNetRuntime();

            // EditModeActive reads the edit bar itself, so no reload overwrites values the user is
            // editing; the pending flag stays set until editing ends.
            if (updatePending && !EditModeActive)
            {
                // With lastSetCommand at MinValue the elapsed time is huge, so the first reload is
                // never held back.
                double timeSinceLastSet = (DateTime.Now - lastSetCommand).TotalMilliseconds;
                if (timeSinceLastSet >= DrawDelayMs)
                {
                    updatePending = false;
                    LoadConfigToUI();
                }
            }
        }

        /// <summary>
        /// An unknown device counts as unlocked; otherwise the numeric firmware version is compared
        /// with a fixed threshold.
        /// </summary>
        private bool IsFirmwareVersionLocked()
        {
            if (nexo == null)
                return false;
            return nexo.Config.device.fwVersionNumeric < 1040100L;
        }

        /// <summary>
        /// A locked device keeps the whole edit bar disabled, so edit mode cannot be entered, and
        /// the lock label is shown.
        /// </summary>
        private void ApplyFirmwareVersionLock()
        {
            bool locked = IsFirmwareVersionLocked();
            meldarelEditBarPrioNet.Enabled = !locked;
            if (_labelFwLock != null)
                _labelFwLock.Visible = locked;
            UpdateNetworkGridEnabled();
        }

        /// <summary>
        /// Chooses one of three views for the monitor box: hidden and empty when disconnected or
        /// locked, an "editing" notice while editing, or the grid and disabled notice according to
        /// the Enable checkbox.
        /// </summary>
        private void UpdateNetworkGridEnabled()
        {
            // Rows are cleared in every hidden state, so stale peers never reappear when the grid
            // is shown again.
            if (nexo == null || !nexo.ConnectionOpen || IsFirmwareVersionLocked())
            {
                groupBoxNetwork.Enabled = false;
                labelPrioNetMonitorDisabled.Visible = false;
                labelPrioNetMonitorEditing.Visible = false;
                dataGridViewNetwork.Visible = false;
                dataGridViewNetwork.Rows.Clear();
                return;
            }
            groupBoxNetwork.Enabled = true;

            // Live status is hidden during edits because the Enable checkbox may show an unsaved
            // value.
            if (editModeActive)
            {
                labelPrioNetMonitorDisabled.Visible = false;
                labelPrioNetMonitorEditing.Visible = true;
                dataGridViewNetwork.Visible = false;
                dataGridViewNetwork.Rows.Clear();
                return;
            }

            // Here the Enable checkbox holds the loaded device value, because no edit is in
            // progress.
            labelPrioNetMonitorEditing.Visible = false;
            bool enabled = checkBoxEnable.Checked;
            labelPrioNetMonitorDisabled.Visible = !enabled;
            dataGridViewNetwork.Visible = enabled;

            if (!enabled)
                dataGridViewNetwork.Rows.Clear();
        }

        /// <summary>
        /// Sends a runtime-info request only when the grid could show it: connected, firmware
        /// unlocked, not editing, PrioNet enabled, and RuntimePollMs since the last request.
        /// </summary>
        private void MaybeRequestPrioNetRuntime()
        {
            if (nexo == null || !nexo.ConnectionOpen || IsFirmwareVersionLocked())
                return;

            if (editModeActive)
                return;

            if (!checkBoxEnable.Checked)
                return;

            // With a 500 ms timer and a 1000 ms gap, a request goes out at most every second tick.
            if ((DateTime.Now - _lastRuntimePoll).TotalMilliseconds < RuntimePollMs)
                return;

            _lastRuntimePoll = DateTime.Now;
            nexo.SendGetPrioNetRuntimeInfo();
        }

        private static bool IsNoIp(byte[] ip)
        {
            return ip == null || ip.Length < 4 || (ip[0] | ip[1] | ip[2] | ip[3]) == 0;
        }

        /// <summary>
        /// Adds one row whose cells follow the grid's column order (IP, Role, Status, Call
        /// Destination), which is the AddRange order, not the field order.
        /// </summary>
        private void AddMonitorRow(PrioNetRuntimePeerEntry entry, bool isLocal)
        {
            byte[] ip = entry.DeviceIpv4;
            bool unknownIp = IsNoIp(ip);
            // Only a known local address gets the "(this device)" suffix; an unknown one stays
            // plain "Unknown".
            string ipText = unknownIp ? "Unknown" : new System.Net.IPAddress(ip).ToString();
            if (isLocal && !unknownIp)
                ipText += " (this device)";
            // Unknown role or status codes are shown as their raw number instead of being dropped.
            string roleText = entry.Role switch
            {
                RoleRx => "RX",
                RoleTxGpio => "Tx (Analog Input)",
                RoleTxAcsi => "Tx (ACSI Mic)",
                _ => entry.Role.ToString()
            };
            string talkingText = entry.Talking switch
            {
                TalkingNoLink or TalkingInvalid => "No link",
                TalkingIdle => "Idle",
                TalkingTalking => "Talking",
                TalkingReceiving => "Receiving",
                _ => entry.Talking.ToString()
            };
            // The 8 mask bytes are folded into one 64-bit value, so the destination text can test
            // bit id-1 for each id.
            ulong destMask = PrioNetChannelMask.BytesToUInt64(entry.ChannelMask);
            string destText = FormatCallDestinationMask(destMask);
            dataGridViewNetwork.Rows.Add(ipText, roleText, talkingText, destText);
        }

        /// <summary>
        /// Rebuilds the grid from the device's last runtime info. Entry 0 is this device, and bit n
        /// of RemoteSlotMask marks Entry[n+1] as a live peer.
        /// </summary>
        private void RefreshNetworkGrid()
        {
            if (nexo == null || !dataGridViewNetwork.Visible)
                return;

            PrioNetRuntimeInfo info = nexo.LastPrioNetRuntimeInfo;
            // Info with an unexpected layout version is ignored and the old rows stay on screen.
            if (info.StructVer != RuntimeInfoStructVer)
                return;

            dataGridViewNetwork.Rows.Clear();
            // The configured device count, clamped to 1 to 64, sets how many rows the grid shows
            // at least.
            int deviceCount = Math.Clamp((int)nexo.Config.prionet.General.DeviceCount, 1, MaxDeviceCount);

            // The local entry is always first, even when its address is unknown.
            AddMonitorRow(info.Entry[0], true);

            int populated = 1;
            // Only 63 remote slots exist because entry 0 is taken. For example, mask 0b101 adds
            // Entry[1] and Entry[3].
            for (int slot = 0; slot < 63; slot++)
            {
                if ((info.RemoteSlotMask & (1UL << slot)) != 0)
                {
                    AddMonitorRow(info.Entry[slot + 1], false);
                    populated++;
                }
            }

            // Pads with placeholder rows up to the device count. With a count of 4 and two live
            // peers, one "Unknown" row is added; extra peers beyond the count are still shown.
            for (; populated < deviceCount; populated++)
            {
                dataGridViewNetwork.Rows.Add("Unknown", "Unknown", "No link",
                    FormatCallDestinationSummary(0));
            }

            // The grid is display only, so any selection created by adding rows is removed.
            dataGridViewNetwork.ClearSelection();
        }

        /// <summary>
        /// Clears selection on every change, so the read-only grid never shows a highlighted row.
        /// </summary>
        private void dataGridViewNetwork_SelectionChanged(object? sender, EventArgs e)
        {
            dataGridViewNetwork.ClearSelection();
        }

        /// <summary>
        /// Lets other pages force a reload; it still passes through the tick's connection, edit and
        /// delay checks.
        /// </summary>
        public void RefreshFromConfig()
        {
            updatePending = true;
            timerRefresco_Tick(null, null);
        }

        /// <summary>
        /// Handles edit-bar transitions: entering edit, leaving with confirmation (validate, then
        /// save) and leaving with cancel (reload from device). Does nothing while disconnected.
        /// </summary>
        private void meldarelEditBarPrioNet_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (nexo == null || !nexo.ConnectionOpen)
                return;

            // When validation fails, the edit bar is forced back into edit mode so the user can
            // correct the values; nothing is sent.
            if (!editMode && confirmChanges && !ValidatePrioNetConfig())
            {
                meldarelEditBarPrioNet.EditModeActive = true;
                editModeActive = true;
                SetEditControlsEnabled(true);
                return;
            }

            // Set before the branches below, because SetEditControlsEnabled and the stream
            // handlers read it.
            editModeActive = editMode;
            if (editMode)
            {
                // Each edit session starts in basic stream mode, whatever mode the device config
                // holds.
                _streamAdvanced = false;
                meldarelEditBarPrioNet.AdvancedModeSelected = false;
                UpdateStreamModeControls();
            }
            SetEditControlsEnabled(editMode);

            // On cancel, controls are reloaded from the device config so discarded edits vanish.
            if (!editMode && !confirmChanges)
            {
                updatePending = true;
                timerRefresco_Tick(null, null);
                // Reset after the tick: if that tick was held back by a recent set, the next tick
                // is no longer delayed and performs the reload.
                lastSetCommand = DateTime.MinValue;
            }

            // Save happens only after validation passed above; the grid refresh shows the last
            // runtime info again, since it was cleared during editing.
            if (!editMode && confirmChanges)
            {
                SaveConfigFromUI();
                RefreshNetworkGrid();
            }
        }

        /// <summary>
        /// Single entry point for switching controls between editable and read-only; it updates the
        /// field first because every helper it calls reads editModeActive.
        /// </summary>
        private void SetEditControlsEnabled(bool enabled)
        {
            editModeActive = enabled;
            if (!enabled)
            {
                DisableAllSections();
                UpdateNetworkGridEnabled();
                return;
            }
            ApplyInteractionState();
            UpdateNetworkGridEnabled();
        }

        /// <summary>
        /// Locks every section and custom control but still recomputes visibility, so the role
        /// panel and timeout display match the loaded values in view mode.
        /// </summary>
        private void DisableAllSections()
        {
            groupBoxGeneral.Enabled = false;
            groupBoxRx.Enabled = false;
            groupBoxTxGpio.Enabled = false;
            groupBoxTxAcsi.Enabled = false;

            checkBoxEnable.EditModeActive = false;
            checkBoxEnableSupervision.EditModeActive = false;
            checkBoxGpioTalkTimeout.EditModeActive = false;
            checkBoxAcsiTalkTimeout.EditModeActive = false;

            radioRoleRx.Enabled = false;
            radioRoleTxAcsi.Enabled = false;
            radioRoleTxGpio.Enabled = false;
            SetRxControlsEnabled(false);
            SetGpioTriggerControlsEnabled(false);
            SetAcsiTriggerControlsEnabled(false);
            UpdateTalkTimeoutUi();
            UpdateStreamModeControls();
            // Called last so that only the selected role's panel is shown after its controls are
            // locked.
            UpdateRolePanelVisibility();
        }

        /// <summary>
        /// Builds the edit-mode state. The Enable checkbox is always editable; everything else also
        /// needs Enable checked, and each role's fields need that role selected.
        /// </summary>
        private void ApplyInteractionState()
        {
            if (!editModeActive)
            {
                DisableAllSections();
                return;
            }

            // Uses the checkbox's current, possibly unsaved, state, so toggling Enable immediately
            // locks or unlocks dependent fields.
            bool enabled = checkBoxEnable.Checked;

            groupBoxGeneral.Enabled = true;
            checkBoxEnable.EditModeActive = true;
            checkBoxEnableSupervision.EditModeActive = enabled;
            radioRoleRx.Enabled = enabled;
            radioRoleTxAcsi.Enabled = enabled;
            radioRoleTxGpio.Enabled = enabled;

            UpdateStreamModeControls();
            UpdateRolePanelVisibility();

            // The group boxes themselves stay enabled; locking is done per control so that labels
            // keep their normal look.
            groupBoxRx.Enabled = true;
            SetRxControlsEnabled(enabled && radioRoleRx.Checked);

            groupBoxTxGpio.Enabled = true;
            SetGpioTriggerControlsEnabled(enabled && radioRoleTxGpio.Checked);

            groupBoxTxAcsi.Enabled = true;
            SetAcsiTriggerControlsEnabled(enabled && radioRoleTxAcsi.Checked);
            UpdateAcsiZoneModeControls();
            UpdateTalkTimeoutUi();
        }

        /// <summary>
        /// The three role panels share one location and size; the checked role's panel is made
        /// visible and brought on top, with TX GPIO as the fallback.
        /// </summary>
        private void UpdateRolePanelVisibility()
        {
            groupBoxRx.Visible = radioRoleRx.Checked;
            groupBoxTxGpio.Visible = radioRoleTxGpio.Checked;
            groupBoxTxAcsi.Visible = radioRoleTxAcsi.Checked;

            if (radioRoleRx.Checked)
            {
                groupBoxRx.BringToFront();
                return;
            }
            if (radioRoleTxAcsi.Checked)
            {
                groupBoxTxAcsi.BringToFront();
                return;
            }
            groupBoxTxGpio.BringToFront();
        }

        /// <summary>
        /// The edit button is hidden as well as disabled when the RX fields are locked.
        /// </summary>
        private void SetRxControlsEnabled(bool enabled)
        {
            btnEditRxZones.Visible = enabled;
            btnEditRxZones.Enabled = enabled;
            comboBoxRxAudioOutput.Enabled = enabled;
            comboBoxRxGpioId.Enabled = enabled;
            UpdateRxGpioActivationEnabled();
        }

        /// <summary>
        /// Derives its state from the form rather than from a parameter, because it also runs from
        /// the GPIO-id combo event.
        /// </summary>
        private void UpdateRxGpioActivationEnabled()
        {
            bool enabled = editModeActive && checkBoxEnable.Checked &&
                radioRoleRx.Checked && comboBoxRxGpioId.SelectedIndex > 0;
            comboBoxRxGpioActivation.Enabled = enabled;
            labelRxGpioAct.Enabled = enabled;
        }

        /// <summary>
        /// The zone summary label and its caption are greyed out together with the trigger fields.
        /// </summary>
        private void SetGpioTriggerControlsEnabled(bool enabled)
        {
            comboBoxTxAudioSource.Enabled = enabled;
            comboBoxGpioInputId.Enabled = enabled;
            comboBoxGpioTriggerActivation.Enabled = enabled;
            btnEditGpioZones.Visible = enabled;
            btnEditGpioZones.Enabled = enabled;
            labelGpioTriggerChannels.Enabled = enabled;
            labelGpioZoneSummary.Enabled = enabled;
        }

        private void SetAcsiTriggerControlsEnabled(bool enabled)
        {
            comboBoxAcsiMicAddress.Enabled = enabled;
            meldarelNumAcsiButtonId.EditModeActive = enabled;
            radioAcsiZoneModeDynamic.Enabled = enabled;
            radioAcsiZoneModeStatic.Enabled = enabled;
            UpdateAcsiZoneModeControls();
        }

        /// <summary>
        /// True when the stream is in advanced mode, where IP and port are typed directly; false
        /// when the stream id decides them.
        /// </summary>
        private bool _streamAdvanced;
        /// <summary>
        /// Re-entrancy guard: while true, the stream id, IP and port handlers ignore changes made
        /// by code.
        /// </summary>
        private bool _autoUi;

        /// <summary>
        /// Edit-bar switch between basic and advanced stream mode; while editing, the stream id is
        /// re-derived from the current IP in both directions.
        /// </summary>
        private void prionetStreamMode_Changed(bool advancedMode)
        {
            bool wasAdvanced = _streamAdvanced;
            _streamAdvanced = advancedMode;
            if (editModeActive)
            {
                // Going to advanced, the id follows the IP under _autoUi, so the IP the user may
                // keep editing is not rewritten.
                if (advancedMode && !wasAdvanced)
                {
                    _autoUi = true;
                    SyncStreamIdFromIp(meldarelTextMulticastIp.ValueText.Trim());
                    _autoUi = false;
                }
                else if (!advancedMode && wasAdvanced)
                {
                    // Going back to basic, the call is left unguarded so that OnStreamIdChanged
                    // can run and rewrite the IP and port from the id.
                    SyncStreamIdFromIp(meldarelTextMulticastIp.ValueText.Trim());
                }
            }
            UpdateStreamModeControls();
        }

        /// <summary>
        /// Each role change raises CheckedChanged for both the old and the new button; only the
        /// newly checked one is acted on.
        /// </summary>
        private void radioRole_CheckedChanged(object? sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.RadioButton rb && !rb.Checked)
                return;
            if (!editModeActive)
                return;
            ApplyInteractionState();
        }

        /// <summary>
        /// Refreshes the static/dynamic display once, for the newly checked zone-mode button.
        /// </summary>
        private void radioAcsiZoneMode_CheckedChanged(object? sender, EventArgs e)
        {
            if (sender is System.Windows.Forms.RadioButton rb && !rb.Checked)
                return;
            if (!editModeActive)
                return;
            UpdateAcsiZoneModeControls();
        }

        /// <summary>
        /// Device count and stream id are editable whenever PrioNet is enabled in edit mode; IP and
        /// port also require advanced mode.
        /// </summary>
        private void UpdateStreamModeControls()
        {
            bool prioNetEnabled = editModeActive && checkBoxEnable.Checked;
            meldarelNumDeviceCount.EditModeActive = prioNetEnabled;

            meldarelNumStreamId.Minimum = 0;
            meldarelNumStreamId.EditModeActive = prioNetEnabled;
            meldarelTextMulticastIp.EditModeActive = prioNetEnabled && _streamAdvanced;
            meldarelNumUdpPort.EditModeActive = prioNetEnabled && _streamAdvanced;

            // A stream id of 0 marks a custom stream set by IP and port, and is drawn grey to show
            // that the id is not in use.
            var idColor = meldarelNumStreamId.Value == 0 ? Color.Gray : Color.Black;
            meldarelNumStreamId.TextValueColor = idColor;
            labelStreamId.ForeColor = prioNetEnabled ? idColor : SystemColors.ControlText;
        }

        /// <summary>
        /// Sets the id to the standard id whose address equals the text, or 0 when there is none.
        /// </summary>
        private void SyncStreamIdFromIp(string ipText)
        {
            meldarelNumStreamId.Value = TryParseStandardStreamIdFromIp(ipText, out int sid) ? sid : 0;
        }

        private static bool TryParseStandardStreamIdFromIp(string? ipText, out int streamId)
        {
            streamId = 0;
            if (string.IsNullOrWhiteSpace(ipText))
                return false;
            string trimmed = ipText.Trim();
            if (trimmed == "0.0.0.0")
                return false;
            // A linear search over all 255 ids, comparing strings produced by the device helper.
            for (int id = 1; id <= 255; id++)
            {
                if (callavia_device.ConvertStreamIdToIpAddress(id) == trimmed)
                {
                    streamId = id;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The user changed the stream id: the IP follows the id and the port returns to its
        /// default, which turns the stream back into a standard one.
        /// </summary>
        private void OnStreamIdChanged()
        {
            if (_autoUi || !editModeActive)
                return;
            _autoUi = true;
            int sid = (int)meldarelNumStreamId.Value;
            meldarelTextMulticastIp.ValueText = callavia_device.ConvertStreamIdToIpAddress(sid);
            meldarelNumUdpPort.Value = 63010;
            _autoUi = false;
            UpdateStreamModeControls();
        }

        /// <summary>
        /// A user-typed IP no longer matches any id, so the id drops to 0, which makes the stream
        /// custom.
        /// </summary>
        private void OnMulticastIpChanged()
        {
            if (_autoUi || !editModeActive)
                return;
            _autoUi = true;
            meldarelNumStreamId.Value = 0;
            _autoUi = false;
            UpdateStreamModeControls();
        }

        /// <summary>
        /// Only in advanced mode does a port other than the default mark the stream as custom;
        /// going back to the default port leaves the id unchanged.
        /// </summary>
        private void OnUdpPortChanged()
        {
            if (_autoUi || !_streamAdvanced || !editModeActive)
                return;
            if (meldarelNumUdpPort.Value != 63010)
            {
                _autoUi = true;
                meldarelNumStreamId.Value = 0;
                _autoUi = false;
                UpdateStreamModeControls();
            }
        }

        /// <summary>
        /// In static mode the summary shows how many destinations the ACSI mask holds; in dynamic
        /// mode the buttons pick them at run time.
        /// </summary>
        private void UpdateAcsiZoneModeControls()
        {
            bool static_ = radioAcsiZoneModeStatic.Checked;
            bool editable = editModeActive && checkBoxEnable.Checked && radioRoleTxAcsi.Checked;
            labelAcsiDefaultChannels.Visible = true;
            labelAcsiZoneSummary.Text = static_
                ? FormatCallDestinationSummary(CountSelectedChannels(_acsiChannelMask))
                : "Dynamic (ACSI Mic Buttons)";
            // The edit button appears only for static mode while the ACSI role is editable.
            btnEditAcsiZones.Visible = static_ && editable;
            btnEditAcsiZones.Enabled = static_ && editable;
        }

        /// <summary>
        /// The zone dialogs edit the mask in place and return true only on OK, so a cancel leaves
        /// both the mask and the label unchanged.
        /// </summary>
        private void btnEditRxZones_Click(object? sender, EventArgs e)
        {
            if (!editModeActive)
                return;
            if (ShowChannelMaskEditorDialog("Receiver Call Destination Selection", _rxChannelMask))
                UpdateZoneSummaryLabel(labelRxZoneSummary, _rxChannelMask);
        }

        private void btnEditGpioZones_Click(object? sender, EventArgs e)
        {
            if (!editModeActive)
                return;
            if (ShowChannelMaskEditorDialog("GPIO Trigger Call Destination Selection", _gpioChannelMask))
                UpdateZoneSummaryLabel(labelGpioZoneSummary, _gpioChannelMask);
        }

        private void btnEditAcsiZones_Click(object? sender, EventArgs e)
        {
            if (!editModeActive)
                return;
            if (ShowChannelMaskEditorDialog("Edit Static Call Destination", _acsiChannelMask))
                UpdateAcsiZoneModeControls();
        }

        /// <summary>
        /// Copies the device config into the controls. Values outside a control's range are
        /// normalised or clamped, and stream fields are set under _autoUi so their change handlers
        /// stay quiet.
        /// </summary>
        private void LoadConfigToUI()
        {
            if (nexo == null)
                return;

            var cfg = nexo.Config.prionet;
            var g = cfg.General;
            var rx = cfg.Rx;
            var tx = cfg.Tx;
            var gpio = tx.Gpio;
            var acsi = tx.Acsi;

            checkBoxEnable.Checked = g.Enabled != 0;
            checkBoxEnableSupervision.Checked = g.EnableSupervision != 0;

            radioRoleRx.Checked = g.Role == RoleRx;
            radioRoleTxAcsi.Checked = g.Role == RoleTxAcsi;
            radioRoleTxGpio.Checked = g.Role == RoleTxGpio;
            // A role byte that matches no known value shows as TX GPIO.
            if (!radioRoleRx.Checked && !radioRoleTxAcsi.Checked && !radioRoleTxGpio.Checked)
                radioRoleTxGpio.Checked = true;

            meldarelNumDeviceCount.Value = Math.Clamp((int)g.DeviceCount, 1, MaxDeviceCount);

            // The device's stream mode is applied only outside edit mode, so it never overrides a
            // mode the user chose during an edit.
            if (!editModeActive)
            {
                _streamAdvanced = g.StreamMode == 1;
                meldarelEditBarPrioNet.AdvancedModeSelected = _streamAdvanced;
            }
            // The try/finally ensures _autoUi is cleared even if a value is rejected by a control.
            _autoUi = true;
            try
            {
                if (_streamAdvanced)
                {
                    meldarelNumStreamId.Value = g.StreamId;
                    meldarelTextMulticastIp.ValueText = MulticastToString(g.MulticastAddr);
                    meldarelNumUdpPort.Value = g.StreamUdpPort == 0 ? 63010 : g.StreamUdpPort;
                }
                else
                {
                    int sid = g.StreamId;
                    meldarelNumStreamId.Value = sid;
                    // In basic mode with a non-zero id, the IP shown comes from the id rather than
                    // the stored address.
                    meldarelTextMulticastIp.ValueText = sid != 0
                        ? callavia_device.ConvertStreamIdToIpAddress(sid)
                        : MulticastToString(g.MulticastAddr);
                    meldarelNumUdpPort.Value = g.StreamUdpPort == 0 ? 63010 : g.StreamUdpPort;
                }
            }
            finally
            {
                _autoUi = false;
            }
            // Mask bytes are copied rather than referenced, so dialog edits do not touch the
            // device config until save.
            CopyMaskBytes(rx.RxChannelMask, _rxChannelMask);
            UpdateZoneSummaryLabel(labelRxZoneSummary, _rxChannelMask);
            // A stored output of 1 selects index 0 and 2 selects index 1; anything else is clamped
            // into that range.
            comboBoxRxAudioOutput.SelectedIndex = Math.Clamp(rx.RxAudioOutput - AudioChannel1, 0, 1);
            comboBoxRxGpioActivation.SelectedIndex = rx.RxGpioOutputActivationValue;
            // A GPIO id above 8 falls back to index 1, which is GPIO 1.
            comboBoxRxGpioId.SelectedIndex = NormalizeGpioId(rx.RxGpioOutputId);

            comboBoxTxAudioSource.SelectedIndex = Math.Clamp(gpio.TxAudioSource - AudioChannel1, 0, 1);
            comboBoxGpioTriggerActivation.SelectedIndex = gpio.GpioTriggerActivationValue;
            // A stored input id from 1 to 8 selects index id-1; anything else selects GPIO 1.
            comboBoxGpioInputId.SelectedIndex = NormalizeTxGpioInputId(gpio.GpioTriggerInputId);
            CopyMaskBytes(gpio.GpioTriggerChannelMask, _gpioChannelMask);
            UpdateZoneSummaryLabel(labelGpioZoneSummary, _gpioChannelMask);
            ushort gpioTimeout = gpio.GpioTriggerTalkTimeoutSec;
            // A stored 0 means no timeout: the box is unchecked and the number resets to 30.
            checkBoxGpioTalkTimeout.Checked = gpioTimeout != 0;
            meldarelNumGpioTalkTimeout.Value = gpioTimeout == 0 ? TalkTimeoutMinSec : gpioTimeout;

            // Addresses above 32 fall back to "<any>", and an out-of-range button id falls back to
            // 1.
            comboBoxAcsiMicAddress.SelectedIndex = NormalizeAcsiAnyId(acsi.AcsiMicAddress);
            meldarelNumAcsiButtonId.Value = NormalizeAcsiId(acsi.AcsiTriggerButtonId);
            radioAcsiZoneModeDynamic.Checked = acsi.AcsiZoneSelectionMode == AcsiZoneSelectionDynamic;
            radioAcsiZoneModeStatic.Checked = acsi.AcsiZoneSelectionMode == AcsiZoneSelectionStatic;
            CopyMaskBytes(acsi.AcsiDefaultChannelMask, _acsiChannelMask);
            UpdateAcsiZoneModeControls();
            ushort acsiTimeout = acsi.AcsiTalkTimeoutSec;
            checkBoxAcsiTalkTimeout.Checked = acsiTimeout != 0;
            meldarelNumAcsiTalkTimeout.Value = acsiTimeout == 0 ? TalkTimeoutMinSec : acsiTimeout;

            // Reapplies lock and visibility for the current edit bar state, since loading values
            // does not go through the interaction handlers.
            SetEditControlsEnabled(EditModeActive);
            UpdateNetworkGridEnabled();
        }

        /// <summary>
        /// Builds a PrioNetConfig from the device's current one with the UI values written over it,
        /// so fields this page does not show keep their device values.
        /// </summary>
        private PrioNetConfig BuildConfigFromUI()
        {
            var cfg = nexo.Config.prionet;
            cfg.StructVer = 1;
            // The header carries layout version 1 and the marshalled struct size.
            cfg.StructSize = (ushort)Marshal.SizeOf<PrioNetConfig>();

            // ref locals let the nested assignments below write into cfg itself.
            ref var g = ref cfg.General;
            ref var rx = ref cfg.Rx;
            ref var tx = ref cfg.Tx;
            ref var gpio = ref tx.Gpio;
            ref var acsi = ref tx.Acsi;

            g.Enabled = (byte)(checkBoxEnable.Checked ? 1 : 0);
            g.EnableSupervision = (byte)(checkBoxEnableSupervision.Checked ? 1 : 0);
            if (radioRoleTxAcsi.Checked)
                g.Role = RoleTxAcsi;
            else if (radioRoleTxGpio.Checked)
                g.Role = RoleTxGpio;
            else
                g.Role = RoleRx;
            g.DeviceCount = (byte)meldarelNumDeviceCount.Value;

            // Three cases. Advanced mode stores the typed id, IP and port with mode 1. Basic mode
            // with id 0 is also stored as custom mode 1. Basic mode with an id stores mode 0, the
            // default port and the IP derived from the id.
            bool advanced = _streamAdvanced;
            int sid = (int)meldarelNumStreamId.Value;
            if (advanced)
            {
                g.StreamMode = 1;
                g.StreamId = (byte)sid;
                g.MulticastAddr = ParseMulticastIp(meldarelTextMulticastIp.ValueText.Trim());
                g.StreamUdpPort = (ushort)meldarelNumUdpPort.Value;
            }
            else if (sid == 0)
            {
                g.StreamMode = 1;
                g.StreamId = 0;
                g.MulticastAddr = ParseMulticastIp(meldarelTextMulticastIp.ValueText.Trim());
                g.StreamUdpPort = (ushort)meldarelNumUdpPort.Value;
            }
            else
            {
                g.StreamMode = 0;
                g.StreamId = (byte)sid;
                g.StreamUdpPort = 63010;
                g.MulticastAddr = ParseMulticastIp(callavia_device.ConvertStreamIdToIpAddress(sid));
            }
            // A missing mask array is created with 8 bytes so the copy below has a destination.
            rx.RxChannelMask ??= new byte[8];
            Array.Copy(_rxChannelMask, rx.RxChannelMask, 8);
            rx.RxAudioOutput = (byte)(comboBoxRxAudioOutput.SelectedIndex + AudioChannel1);
            // "None" (index 0) is stored as 0, and a missing selection (-1) is also stored as 0.
            rx.RxGpioOutputId = (byte)Math.Max(0, comboBoxRxGpioId.SelectedIndex);
            rx.RxGpioOutputActivationValue = (byte)comboBoxRxGpioActivation.SelectedIndex;

            gpio.TxAudioSource = (byte)(comboBoxTxAudioSource.SelectedIndex + AudioChannel1);
            // Index plus one gives the GPIO number; with no selection this yields GPIO 1.
            gpio.GpioTriggerInputId = (byte)(Math.Max(0, comboBoxGpioInputId.SelectedIndex) + 1);
            gpio.GpioTriggerActivationValue = (byte)comboBoxGpioTriggerActivation.SelectedIndex;
            gpio.GpioTriggerChannelMask ??= new byte[8];
            Array.Copy(_gpioChannelMask, gpio.GpioTriggerChannelMask, 8);
            // An unchecked timeout box stores 0, which means no timeout; otherwise the seconds
            // from the numeric control are stored.
            gpio.GpioTriggerTalkTimeoutSec = checkBoxGpioTalkTimeout.Checked
                ? (ushort)meldarelNumGpioTalkTimeout.Value
                : (ushort)0;

            // The combo index is the address itself, with "<any>" stored as 0.
            acsi.AcsiMicAddress = (byte)Math.Max(0, comboBoxAcsiMicAddress.SelectedIndex);
            acsi.AcsiTriggerButtonId = (byte)meldarelNumAcsiButtonId.Value;
            acsi.AcsiZoneSelectionMode = radioAcsiZoneModeStatic.Checked
                ? AcsiZoneSelectionStatic
                : AcsiZoneSelectionDynamic;
            acsi.AcsiDefaultChannelMask ??= new byte[8];
            Array.Copy(_acsiChannelMask, acsi.AcsiDefaultChannelMask, 8);
            acsi.AcsiTalkTimeoutSec = checkBoxAcsiTalkTimeout.Checked
                ? (ushort)meldarelNumAcsiTalkTimeout.Value
                : (ushort)0;

            return cfg;
        }

        /// <summary>
        /// Checks the edited values before they are saved and shows a message for the first problem
        /// found. A disabled PrioNet skips every check.
        /// </summary>
        private bool ValidatePrioNetConfig()
        {
            if (!checkBoxEnable.Checked)
                return true;

            // Custom streams (advanced mode or id 0) need a multicast IPv4 address with a first
            // byte from 224 to 239, and a port that is not reserved.
            if (_streamAdvanced || meldarelNumStreamId.Value == 0)
            {
                if (!TryParseMulticastIp(
                        meldarelTextMulticastIp.ValueText.Trim(), out byte[] mcast) ||
                    mcast == null ||
                    mcast[0] < 224 || mcast[0] > 239)
                {
                    MessageBox.Show("Enter a valid multicast IP address (239.x.x.x). Unicast is not supported.",
                        "PrioNet Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                ushort port = (ushort)meldarelNumUdpPort.Value;
                if (PrioNetConfig.GetReservedUdpPortService(port) != null)
                {
                    MessageBox.Show($"UDP port {port} is reserved. Choose a different PrioNet port.",
                        "PrioNet Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // A receiver with an empty destination mask is rejected.
            if (radioRoleRx.Checked &&
                PrioNetChannelMask.BytesToUInt64(_rxChannelMask) == 0)
            {
                MessageBox.Show("Select at least one call destination for the receiver.",
                    "PrioNet Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Either transmitter role is refused while the device is set up as a cluster receiver.
            if (radioRoleTxAcsi.Checked || radioRoleTxGpio.Checked)
            {
                if (TelteTor.NexoAcsinetModeHelper.NexoIsClusterReceiver(nexo))
                {
                    MessageBox.Show(
                        ToolConfig.GetBrandedText("NEXO-HUB Cluster Receiver role is not compatible with PrioNet Tx functionality.\r\n\nPlease change the configuration and resolve this issue before continuing."),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Index checks on the address combo: 0 is "<any>" and 1 to 32 are addresses.
            if (radioRoleTxAcsi.Checked)
            {
                if (comboBoxAcsiMicAddress.SelectedIndex < 0 ||
                    comboBoxAcsiMicAddress.SelectedIndex > AcsiMicAddressMax)
                {
                    MessageBox.Show($"PrioNet Mic Address must be <any> or between {AcsiMicAddressMin} and {AcsiMicAddressMax}.",
                        "PrioNet Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (meldarelNumAcsiButtonId.Value < AcsiTriggerButtonIdMin ||
                    meldarelNumAcsiButtonId.Value > AcsiTriggerButtonIdMax)
                {
                    MessageBox.Show(
                        $"PrioNet Mic Launcher Button must be between {AcsiTriggerButtonIdMin} and {AcsiTriggerButtonIdMax}.",
                        "PrioNet Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

            }

            // The later checks need the whole proposed config, so it is built here before saving.
            var proposed = BuildConfigFromUI();

            if (HasPrioNetGpioConflict(in proposed, out string conflictMsg, out string conflictTitle))
            {
                MessageBox.Show(conflictMsg, conflictTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // This step may change GPIO directions on the device, after asking the user when
            // needed, before the config is saved; a refusal fails validation.
            if (!TryResolvePrioNetGpioPortDirectionConflict(in proposed))
                return false;

            return true;
        }

        /// <summary>
        /// Makes the GPIO pin used by the RX or TX GPIO role point in the right direction. RX needs
        /// an output and TX GPIO needs an input; ACSI uses no pin.
        /// </summary>
        private bool TryResolvePrioNetGpioPortDirectionConflict(in PrioNetConfig proposed)
        {
            if (nexo == null || proposed.General.Enabled == 0)
                return true;

            byte prioNetRole = proposed.General.Role;
            int pin;
            string prioNetLabel;
            // pin 0 means no RX output was chosen, and it is caught by the range check below.
            if (prioNetRole == RoleRx)
            {
                pin = proposed.Rx.RxGpioOutputId;
                prioNetLabel = "PrioNet RX";
            }
            else if (prioNetRole == RoleTxGpio)
            {
                pin = proposed.Tx.Gpio.GpioTriggerInputId;
                prioNetLabel = "PrioNet TX";
            }
            else
            {
                return true;
            }

            if (pin < 1 || pin > 8)
                return true;

            // GPIO n maps to bit n-1 of outPins; for example, GPIO 3 gives mask 0b100.
            int pinMask = 1 << (pin - 1);
            bool isOutput = (nexo.Config.gpioCfg.outPins & pinMask) != 0;

            var config = nexo.Config;
            // If the saved PrioNet config already reserves this pin, the direction is set without
            // asking.
            if (PrioNetConfig.GetGpioPinsReservedByPrioNet(
                    in config.prionet)[pin - 1])
            {
                ApplyPrioNetGpioDirection(prioNetRole, pin);
                return true;
            }

            // An input pin is changed to an output for RX without asking; for TX it already has
            // the right direction.
            if (!isOutput)
            {
                if (prioNetRole == RoleRx)
                    ApplyPrioNetGpioDirection(prioNetRole, pin);
                return true;
            }

            // Only an output pin not yet owned by PrioNet reaches this prompt, because handing it
            // over changes what drives it.
            string pinList = $"GPIO {pin}";
            string message = $"The following pins are configured as outputs: {pinList}.\n\n" +
                $"Do you want them to be controlled by {prioNetLabel}?";

            DialogResult result = MessageBox.Show(message, "Output Pins Detected",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            // Answering No cancels the save.
            if (result != DialogResult.Yes)
                return false;

            ApplyPrioNetGpioDirection(prioNetRole, pin);
            return true;
        }

        /// <summary>
        /// Sets or clears the pin's output bit for the role and sends the GPIO port config only if
        /// the bit actually changed.
        /// </summary>
        private void ApplyPrioNetGpioDirection(byte role, int pin)
        {
            if (nexo == null || pin < 1 || pin > 8)
                return;

            int pinMask = 1 << (pin - 1);
            var gpioCfg = nexo.Config.gpioCfg;
            byte before = gpioCfg.outPins;

            // RX sets the bit (output) and TX GPIO clears it (input); other roles change nothing.
            if (role == RoleRx)
                gpioCfg.outPins |= (byte)pinMask;
            else if (role == RoleTxGpio)
                gpioCfg.outPins &= (byte)~pinMask;

            if (gpioCfg.outPins != before)
                nexo.SetGpioPortConfig(gpioCfg);
        }

        /// <summary>
        /// Compares the pins the proposed config reserves with those of other modules and reports
        /// only the first module that clashes, in this order: Virtual Mic, RS232, EPS.
        /// </summary>
        private bool HasPrioNetGpioConflict(in PrioNetConfig proposed, out string errorMsg,
            out string dialogTitle)
        {
            errorMsg = string.Empty;
            dialogTitle = "GPIO conflict";

            if (nexo == null || proposed.General.Enabled == 0)
                return false;

            // Both sides are 8-entry arrays where index i stands for GPIO i+1.
            var prioNetPins = PrioNetConfig.GetGpioPinsReservedByPrioNet(in proposed);
            var config = nexo.Config;
            var virtualMicPins = callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(
                ref config.virtualMic);

            if (TryFormatGpioModuleConflict(
                    CollectGpioPinConflicts(prioNetPins, virtualMicPins),
                    "ACSI Virtual Mic",
                    "edit the Virtual Mic configuration to free this pin",
                    "edit the Virtual Mic configuration to free these pins",
                    "Virtual Mic conflict",
                    out errorMsg,
                    out dialogTitle))
            {
                return true;
            }

            // RS232 pins are checked only while the serial port is enabled.
            if (nexo.Config.serialPort.enable)
            {
                var rs232Pins = callavia_device.SerialPortConfig_t.GetGpioPinsReservedForRs232SerialPort(
                    true);
                if (TryFormatGpioModuleConflict(
                        CollectGpioPinConflicts(prioNetPins, rs232Pins),
                        "RS232 Serial Port",
                        "disable RS232 in the I/O configuration to free this pin",
                        "disable RS232 in the I/O configuration to free these pins",
                        "RS232 Serial Port conflict",
                        out errorMsg,
                        out dialogTitle))
                {
                    return true;
                }
            }

            config = nexo.Config;
            var epsPins = NexoPowerConfig.GetGpioPinsReservedForEpsSupervision(
                ref config.power);
            if (TryFormatGpioModuleConflict(
                    CollectGpioPinConflicts(prioNetPins, epsPins),
                    "EPS power supervision",
                    "edit the Power configuration to free this pin",
                    "edit the Power configuration to free these pins",
                    "EPS power conflict",
                    out errorMsg,
                    out dialogTitle))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns a set of clashing pins into a message with singular or plural wording; an empty
        /// set returns false and leaves errorMsg empty.
        /// </summary>
        private static bool TryFormatGpioModuleConflict(
            HashSet<int> conflicts,
            string moduleLabel,
            string freeHintSingular,
            string freeHintPlural,
            string title,
            out string errorMsg,
            out string dialogTitle)
        {
            errorMsg = string.Empty;
            dialogTitle = title;
            if (conflicts.Count == 0)
                return false;

            // Pins are sorted, so {5, 2} reads "GPIO2, GPIO5".
            string pins = string.Join(", ", conflicts.OrderBy(p => p).Select(p => $"GPIO{p}"));
            errorMsg = conflicts.Count == 1
                ? $"This GPIO pin ({pins}) is already in use by {moduleLabel}. " +
                  $"Please make a different selection or {freeHintSingular}."
                : $"These GPIO pins ({pins}) are already in use by {moduleLabel}. " +
                  $"Please make a different selection or {freeHintPlural}.";
            return true;
        }

        /// <summary>
        /// Returns 1-based pin numbers set in both 8-entry arrays.
        /// </summary>
        private static HashSet<int> CollectGpioPinConflicts(bool[] prioNetPins, bool[] otherPins)
        {
            var conflicts = new HashSet<int>();
            for (int i = 0; i < 8; i++)
            {
                if (prioNetPins[i] && otherPins[i])
                    conflicts.Add(i + 1);
            }
            return conflicts;
        }

        /// <summary>
        /// Sends the built config to the device, logs before and after, and records the send time
        /// so pending reloads wait DrawDelayMs.
        /// </summary>
        private void SaveConfigFromUI()
        {
            if (nexo == null)
                return;

            var cfg = BuildConfigFromUI();
            // The serialised bytes are used only in the log line; SetPrioNetConfig is given the
            // struct.
            byte[] payload = PrioNetConfigSerializer.ToBytes(cfg);
            string maskHex = cfg.Rx.RxChannelMask == null ? "<null>" : Convert.ToHexString(cfg.Rx.RxChannelMask);
            string diagnostic = $"role={cfg.General.Role}, enabled={cfg.General.Enabled}, " +
                $"deviceCount={cfg.General.DeviceCount}, supervision={cfg.General.EnableSupervision}, " +
                $"streamMode={cfg.General.StreamMode}, streamId={cfg.General.StreamId}, " +
                $"port={cfg.General.StreamUdpPort}, rxMask={maskHex}, " +
                $"rxAudioOutput={cfg.Rx.RxAudioOutput}, rxGpioId={cfg.Rx.RxGpioOutputId}, " +
                $"rxGpioActivation={cfg.Rx.RxGpioOutputActivationValue}, payloadLength={payload.Length}, " +
                $"payload={Convert.ToHexString(payload)}";
            WritePrioNetDiagnostic("SET queued: " + diagnostic);
            // As the logged text states, the result reports only that the command was queued, not
            // that the device accepted it.
            ResultCode setResult = nexo.SetPrioNetConfig(cfg);
            WritePrioNetDiagnostic($"SetPrioNetConfig result={setResult} (SUCCESS means queued; firmware validation is logged on device)");
            // Marks the set so the next reload waits for the gap defined by DrawDelayMs.
            lastSetCommand = DateTime.Now;
        }

        /// <summary>
        /// Appends one timestamped line to a log under the local application data folder, creating
        /// the folder when needed.
        /// </summary>
        private static void WritePrioNetDiagnostic(string message)
        {
            try
            {
                string logDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "MELDAREL Audio Tech", "TelteTor", "Diagnostics");
                Directory.CreateDirectory(logDir);
                File.AppendAllText(Path.Combine(logDir, "PrioNetSet.log"),
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {message}{Environment.NewLine}");
            }
            catch
            {
                // Diagnostics must never disturb application behavior.
            }
        }

        /// <summary>
        /// Maps a stored RX GPIO id to a combo index: 0 to 8 stay as they are, anything higher
        /// becomes 1.
        /// </summary>
        private static int NormalizeGpioId(byte id)
        {
            if (id > 8)
                return 1;
            return id;
        }

        /// <summary>
        /// Maps a stored TX input id 1 to 8 to index 0 to 7; out-of-range ids select index 0.
        /// </summary>
        private static int NormalizeTxGpioInputId(byte id)
        {
            if (id < 1 || id > 8)
                return 0;
            return id - 1;
        }

        /// <summary>
        /// Out-of-range button ids fall back to 1, which keeps the numeric control within its
        /// limits.
        /// </summary>
        private static byte NormalizeAcsiId(byte id)
        {
            if (id < AcsiTriggerButtonIdMin || id > AcsiTriggerButtonIdMax)
                return AcsiTriggerButtonIdMin;
            return id;
        }

        /// <summary>
        /// 0 to 32 are valid combo indexes; larger values become 0, which is "&lt;any&gt;".
        /// </summary>
        private static int NormalizeAcsiAnyId(byte id)
        {
            if (id > AcsiMicAddressMax)
                return 0;
            return id;
        }

        /// <summary>
        /// Copies a mask into a fixed buffer, zeroing it first, so a null or short source leaves
        /// the remaining bytes at 0 and a longer one is cut to the buffer size.
        /// </summary>
        private static void CopyMaskBytes(byte[] source, byte[] destination)
        {
            Array.Clear(destination, 0, destination.Length);
            if (source == null)
                return;
            Array.Copy(source, destination, Math.Min(source.Length, destination.Length));
        }

        /// <summary>
        /// Writes the destination count into a summary label.
        /// </summary>
        private static void UpdateZoneSummaryLabel(Label label, byte[] mask)
        {
            int count = CountSelectedChannels(mask);
            label.Text = FormatCallDestinationSummary(count);
        }

        /// <summary>
        /// Wording for a destination count; 64 (every destination) gets its own text, and 1 is
        /// singular.
        /// </summary>
        private static string FormatCallDestinationSummary(int count)
        {
            if (count == AcsiTriggerButtonIdMax)
                return $"All Destinations Selected ({AcsiTriggerButtonIdMax})";
            return count == 1 ? "Selected 1 Destination" : $"Selected {count} Destinations";
        }

        /// <summary>
        /// Text for the monitor's destination cell: all 64 ids give the "all" summary, and none
        /// give the zero summary. Otherwise the cell shows a comma list of ids if it fits the
        /// column, or else a hex mask.
        /// </summary>
        private string FormatCallDestinationMask(ulong mask)
        {
            // Counts set bits through the binary string; casting to long keeps all 64 bits even
            // when bit 63 is set.
            int count = Convert.ToString((long)mask, 2).Count(c => c == '1');
            if (count == AcsiTriggerButtonIdMax)
                return FormatCallDestinationSummary(count);

            var ids = new List<string>(count);
            // Bit id-1 stands for id; for example, mask 0x5 gives "1, 3".
            for (int id = 1; id <= AcsiTriggerButtonIdMax; id++)
            {
                if ((mask & (1UL << (id - 1))) != 0)
                    ids.Add(id.ToString());
            }
            if (ids.Count == 0)
                return FormatCallDestinationSummary(0);

            string listText = string.Join(", ", ids);
            // 8 pixels are held back from the column width for cell padding before the measured
            // text width is compared.
            int columnWidth = Math.Max(0, colNetZone.Width - 8);
            Size textSize = TextRenderer.MeasureText(
                listText,
                dataGridViewNetwork.Font,
                Size.Empty,
                TextFormatFlags.NoPadding);
            if (textSize.Width <= columnWidth)
                return listText;

            // X16 pads to 16 hex digits, so every mask has the same width.
            return $"HEX Mask: 0x{mask:X16}";
        }

        /// <summary>
        /// Counts the set bits of the 64-bit value built from the mask bytes.
        /// </summary>
        private static int CountSelectedChannels(byte[] mask)
        {
            ulong bits = PrioNetChannelMask.BytesToUInt64(mask);
            int count = 0;
            for (int id = 1; id <= 64; id++)
            {
                if ((bits & (1UL << (id - 1))) != 0)
                    count++;
            }
            return count;
        }

        /// <summary>
        /// Shows a modal 64-checkbox dialog. It works on a copy of the mask and writes the result
        /// back only on OK, and OK stays disabled while nothing is checked.
        /// </summary>
        private bool ShowChannelMaskEditorDialog(string title, byte[] maskBytes)
        {
            var checks = new CheckBox[AcsiTriggerButtonIdMax];
            var lblCount = new Label { AutoSize = true, Location = new Point(12, 12), BackColor = this.BackColor };
            using var dlg = new Form
            {
                Text = title,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterParent,
                MaximizeBox = false,
                MinimizeBox = false,
                ClientSize = new Size(500, 350),
                Font = this.Font,
                BackColor = this.BackColor,
            };

            const int columns = 10;
            // Ceiling division: (64 + 9) / 10 = 7 rows for 10 columns.
            const int rows = (AcsiTriggerButtonIdMax + columns - 1) / columns;
            var tableLayout = new TableLayoutPanel
            {
                ColumnCount = columns,
                RowCount = rows,
                Location = new Point(12, 32),
                Size = new Size(476, 246),
                BackColor = this.BackColor,
            };
            for (int i = 0; i < columns; i++)
                tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            for (int i = 0; i < rows; i++)
                tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));

            // The dialog starts from a copy, so changes made inside it do not reach maskBytes
            // before OK.
            var copy = new byte[8];
            CopyMaskBytes(maskBytes, copy);
            for (int id = 1; id <= AcsiTriggerButtonIdMax; id++)
            {
                int i = id - 1;
                var cb = new CheckBox
                {
                    AutoSize = true,
                    Text = id.ToString(),
                    Checked = PrioNetChannelMask.IsChannelSet(copy, id),
                    Margin = new Padding(2),
                    BackColor = this.BackColor,
                };
                checks[i] = cb;
                // Id n goes to column (n-1) % 10 and row (n-1) / 10; id 64 lands at column 3, row
                // 6.
                tableLayout.Controls.Add(cb, i % columns, i / columns);
            }

            var btnAll = new Button { Text = "All", Location = new Point(12, 288), Size = new Size(60, 25) };
            btnAll.UseVisualStyleBackColor = true;
            btnAll.Click += (_, _) =>
            {
                for (int id = 1; id <= AcsiTriggerButtonIdMax; id++)
                    checks[id - 1].Checked = true;
            };

            var btnClear = new Button { Text = "Clear", Location = new Point(78, 288), Size = new Size(60, 25) };
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += (_, _) =>
            {
                for (int id = 1; id <= AcsiTriggerButtonIdMax; id++)
                    checks[id - 1].Checked = false;
            };

            var btnOk = new Button
            {
                Text = "OK",
                Location = new Point(332, 288),
                Size = new Size(75, 25),
            };
            btnOk.UseVisualStyleBackColor = true;
            var btnCancel = new Button
            {
                Text = "Cancel",
                DialogResult = DialogResult.Cancel,
                Location = new Point(413, 288),
                Size = new Size(75, 25),
            };
            btnCancel.UseVisualStyleBackColor = true;

            // Updates the count label and enables OK only while at least one box is checked; it
            // runs on every checkbox change and once before the dialog opens.
            void UpdateFromChecks()
            {
                int count = 0;
                for (int i = 0; i < checks.Length; i++)
                    if (checks[i].Checked)
                        count++;
                lblCount.Text = FormatCallDestinationSummary(count);
                btnOk.Enabled = count > 0;
            }

            foreach (var cb in checks)
                cb.CheckedChanged += (_, _) => UpdateFromChecks();

            // The Enabled check keeps a selection of zero from closing the dialog with OK.
            btnOk.Click += (_, _) =>
            {
                if (!btnOk.Enabled)
                    return;
                dlg.DialogResult = DialogResult.OK;
                dlg.Close();
            };

            dlg.Controls.AddRange(new Control[] { lblCount, tableLayout, btnAll, btnClear, btnOk, btnCancel });
            dlg.AcceptButton = btnOk;
            dlg.CancelButton = btnCancel;
            UpdateFromChecks();

            // Cancel or closing the dialog returns false and leaves maskBytes unchanged.
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return false;

            // The mask is rebuilt from the checkboxes alone, so cleared boxes clear their bits.
            Array.Clear(copy, 0, copy.Length);
            for (int id = 1; id <= AcsiTriggerButtonIdMax; id++)
            {
                if (checks[id - 1].Checked)
                    PrioNetChannelMask.SetChannel(copy, id, true);
            }
            // Written back through CopyMaskBytes so the caller's array object is kept and updated
            // in place.
            CopyMaskBytes(copy, maskBytes);
            return true;
        }

        private static string MulticastToString(byte[] addr)
        {
            if (addr == null || addr.Length < 4 || (addr[0] | addr[1] | addr[2] | addr[3]) == 0)
                return "0.0.0.0";
            return $"{addr[0]}.{addr[1]}.{addr[2]}.{addr[3]}";
        }

        private static byte[] ParseMulticastIp(string text)
        {
            if (TryParseMulticastIp(text, out byte[] addr) && addr != null)
                return addr;
            return new byte[] { 239, 1, 1, 100 };
        }

        /// <summary>
        /// Parses an address of any kind and accepts only 4-byte (IPv4) results; the multicast
        /// range is checked in ValidatePrioNetConfig.
        /// </summary>
        private static bool TryParseMulticastIp(string text, out byte[] addr)
        {
            addr = null;
            if (!System.Net.IPAddress.TryParse(text, out var ip) || ip == null)
                return false;
            addr = ip.GetAddressBytes();
            // An IPv6 address parses but yields 16 bytes, so it returns false while addr still
            // holds those bytes.
            return addr.Length == 4;
        }
    }
}
#pragma warning restore CS0169
