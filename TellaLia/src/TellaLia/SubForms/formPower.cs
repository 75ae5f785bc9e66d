/*
 * Edits a device's power-input and EPS supervision settings and shows live input voltages. The
 * designer's 500 ms timer drives the display. On each tick it reloads the stored configuration
 * into the controls, but only if a device event has marked it pending, edit mode is off and at
 * least a second has passed since the last save. Every tick it also requests runtime measures and
 * redraws the status labels. When the edit bar confirms, pin choices are validated, then flags and
 * pin indices are written back with SetPowerConfig; on cancel a reload is scheduled. Firmware
 * below a minimum version disables the edit bar and shows a warning label.
 */
using BelraRo;

namespace TellaLia.SubForms
{
    public partial class formPower : BaseForm
    {
        /// <summary>
        /// Stays null only when the constructor received null, which is why every handler begins
        /// with a null check.
        /// </summary>
        private callavia_device? nexo;
        private bool editModeActive;

        /// <summary>
        /// Reads the edit bar rather than a field, so the tick sees the bar's current state,
        /// including when validation forces it back on.
        /// </summary>
        public override bool EditModeActive
        {
            get { return meldarelEditBarPower.EditModeActive; }
        }

        /// <summary>
        /// Starts true so the first tick with an open connection fills the controls from the device
        /// configuration.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// MinValue makes the first delay check pass at once; a save sets it to now, which holds
        /// off reloads for DrawDelayMs.
        /// </summary>
        private DateTime lastSetCommand = DateTime.MinValue;
        /// <summary>
        /// MessageBox.Show runs a modal message loop during validation, so timer ticks keep firing;
        /// this flag stops those ticks from reloading the controls being validated.
        /// </summary>
        private bool _suppressConfigReload = false;
        private const int DrawDelayMs = 1000;
        private System.Windows.Forms.Label? _labelFwLock;
        /// <summary>
        /// Numeric firmware versions below this lock editing; zero is treated as unknown and does
        /// not lock.
        /// </summary>
        private const long FW_POWER_CONFIG_MIN_VER = 1_030_000;
        /// <summary>
        /// A reading of exactly 18.0 V shows "ON (18.00 V)"; 17.99 V shows "OFF (17.99 V)".
        /// </summary>
        private const float PowerOnThresholdV = 18.0f;

        /// <summary>
        /// A null device disposes the form and returns before InitializeComponent, so no controls
        /// or subscription exist. Otherwise the device event subscription made here is removed in
        /// formPower_FormClosing.
        /// </summary>
        public formPower(ref callavia_device nexoObj)
        {
            if (nexoObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();

            nexo = nexoObj;
            nexo.OnDateEvent += OnDateEventHandler;

            // Built in code and placed on the edit bar's row; it stays hidden until
            // ApplyFirmwareVersionLock shows it.
            _labelFwLock = new System.Windows.Forms.Label
            {
                AutoSize = false,
                BackColor = System.Drawing.Color.Transparent,
                ForeColor = TelteTor.UiColors.WarningText,
                Font          = new System.Drawing.Font("Segoe UI", 8f, System.Drawing.FontStyle.Regular),
                BorderStyle   = System.Windows.Forms.BorderStyle.None,
                Location      = new System.Drawing.Point(147, 4),
                Size          = new System.Drawing.Size(400, 21),
                Padding       = new System.Windows.Forms.Padding(4, 0, 4, 0),
                Text          = "This feature requires firmware v01.03.xx.xx or higher.",
                TextAlign     = System.Drawing.ContentAlignment.MiddleLeft,
                Visible       = false,
                Name          = "labelFwLock",
            };
            this.Controls.Add(_labelFwLock);
            // The edit bar is docked at the top and overlaps this label's area, so the label must
            // be in front to be seen.
            _labelFwLock.BringToFront();
        }

        /// <summary>
        /// Runs a tick at once so values appear without waiting 500 ms.
        /// </summary>
        private void formPower_Shown(object sender, EventArgs e)
        {
            // Trigger immediate device read and display update
            timerRefresco_Tick(sender, e);
            // Applied here as well because the tick returns early on a closed connection and then
            // never reaches LoadConfigToUI.
            ApplyFirmwareVersionLock();
        }

        /// <summary>
        /// Reloading is deferred to the tick so it honours edit mode, the suppress flag and the
        /// post-save delay.
        /// </summary>
        private void OnDateEventHandler(object? sender, EventArgs e)
        {
            // Mark update as pending - actual refresh happens in timer tick when appropriate
            updatePending = true;
        }

        /// <summary>
        /// Called by the timer and directly with null arguments, which it never reads.
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (nexo == null) return;
            if (!nexo.ConnectionOpen) return;

            // Check if we can perform automatic refresh
            if (updatePending && !EditModeActive && !_suppressConfigReload)
            {
                double msSinceLastSet = (DateTime.Now - lastSetCommand).TotalMilliseconds;
                // Example: a save at T leaves a pending reload skipped at T+0.5 s and run at the
                // first tick from T+1.0 s; updatePending stays true until then.
                if (msSinceLastSet >= DrawDelayMs)
                {
                    updatePending = false;
                    LoadConfigToUI();
                }
            }

            // Measures are requested on every tick, even in edit mode; the labels show whatever
            // values Runtime holds at this point.
            nexo.RequestPowerRuntimeMeasures();
            UpdateStatusDisplay();
        }

        private void UpdateStatusDisplay()
        {
            if (nexo == null) return;

            var source = nexo.Runtime.powerMeasures;

            labelPoeStatus.Text = FormatStatus(source.poe);
            labelJackStatus.Text = FormatStatus(source.jack);
            labelChargerStatus.Text = FormatStatus(source.batt);
        }

        private static string FormatStatus(float voltage)
        {
            string state = voltage >= PowerOnThresholdV ? "ON" : "OFF";
            return $"{state} ({voltage:F2} V)";
        }

        /// <summary>
        /// Bit layout shared with SaveConfigFromUI: 0x01 PoE, 0x02 jack, 0x04 charger, 0x08 EPS
        /// mains, 0x10 EPS charger, 0x20 EPS battery. For example, flags 0x0B check PoE, jack and
        /// EPS mains. The two methods must change together.
        /// </summary>
        private void LoadConfigToUI()
        {
            if (nexo == null) return;

            ApplyFirmwareVersionLock();

            var power = nexo.Config.power;
            uint flags = power.PwrConfigFlags;

            // Source enables from PwrConfigFlags bit field
            checkBoxPoe.Checked = (flags & 0x01u) != 0;
            checkBoxJack24V.Checked = (flags & 0x02u) != 0;
            checkBoxCharger24V.Checked = (flags & 0x04u) != 0;
            checkBoxEpsMains.Checked = (flags & 0x08u) != 0;
            checkBoxEpsCharger.Checked = (flags & 0x10u) != 0;
            checkBoxEpsBatt.Checked = (flags & 0x20u) != 0;

            // EPS contact pins
            SetComboSafe(comboBoxMainsNc, power.Eps.MainsNc);
            SetComboSafe(comboBoxMainsNo, power.Eps.MainsNo);
            SetComboSafe(comboBoxBattNc, power.Eps.BattNc);
            SetComboSafe(comboBoxBattNo, power.Eps.BattNo);
            SetComboSafe(comboBoxChargerNc, power.Eps.ChargerNc);
            SetComboSafe(comboBoxChargerNo, power.Eps.ChargerNo);
        }

        /// <summary>
        /// Index 0 is "Disabled" and index n is GPIO n. A stored value past the list (for example 9
        /// with nine items) selects "Disabled" instead of throwing.
        /// </summary>
        private static void SetComboSafe(System.Windows.Forms.ComboBox combo, byte value)
        {
            if (value < combo.Items.Count)
                combo.SelectedIndex = value;
            else
                combo.SelectedIndex = 0;
        }

        /// <summary>
        /// The order matters: validation comes first and can cancel the exit. Then controls are
        /// toggled, a cancel schedules a reload, and a confirm saves.
        /// </summary>
        private void meldarelEditBarPower_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (nexo == null) return;
            if (!nexo.ConnectionOpen) return;

            // Validate pins before allowing to exit edit mode
            if ((editMode == false) && (confirmChanges == true))
            {
                _suppressConfigReload = true;
                bool valid = ValidatePowerConfig();
                _suppressConfigReload = false;
                if (!valid)
                {
                    // Pushes the bar back into edit mode so the user can fix the rejected pins
                    // without losing them.
                    meldarelEditBarPower.EditModeActive = true;
                    SetEditControlsEnabled(true);
                    return;
                }
            }

            SetEditControlsEnabled(editMode);

            if ((editMode == false) && (confirmChanges == false))
            {
                // Cancel: reload config from device
                timerRefresco_Tick(null, null);
                // Clears the post-save hold so the reload scheduled below runs on the next tick.
                lastSetCommand = DateTime.MinValue;
            }

            if ((editMode == false) && (confirmChanges == true))
                SaveConfigFromUI();

            editModeActive = editMode;
            // Set on every path so the next eligible tick replaces the controls with the stored
            // configuration.
            updatePending = true;
        }

        /// <summary>
        /// The reload still waits until edit mode is off and the post-save delay has passed.
        /// </summary>
        public void RefreshFromConfig()
        {
            updatePending = true;
            timerRefresco_Tick(null, null);
        }

        private void SetEditControlsEnabled(bool enabled)
        {
            checkBoxPoe.EditModeActive = enabled;
            checkBoxJack24V.EditModeActive = enabled;
            checkBoxCharger24V.EditModeActive = enabled;
            checkBoxEpsMains.EditModeActive = enabled;
            checkBoxEpsCharger.EditModeActive = enabled;
            checkBoxEpsBatt.EditModeActive = enabled;
            comboBoxMainsNc.Enabled = enabled;
            comboBoxMainsNo.Enabled = enabled;
            comboBoxBattNc.Enabled = enabled;
            comboBoxBattNo.Enabled = enabled;
            comboBoxChargerNc.Enabled = enabled;
            comboBoxChargerNo.Enabled = enabled;
        }

        /// <summary>
        /// Validates that EPS enabled channels do not share contact pins,
        /// and that no enabled contact pin conflicts with virtual mic controls.
        /// Returns false if validation fails (a warning is shown to the user).
        /// </summary>
        private bool ValidatePowerConfig()
        {
            // With no device, nothing is checked and the save path proceeds.
            if (nexo == null) return true;

            var channels = new[]
            {
                (meldarelCheckControl: checkBoxEpsMains,   comboNc: comboBoxMainsNc,    comboNo: comboBoxMainsNo),
                (meldarelCheckControl: checkBoxEpsBatt,    comboNc: comboBoxBattNc,     comboNo: comboBoxBattNo),
                (meldarelCheckControl: checkBoxEpsCharger, comboNc: comboBoxChargerNc,  comboNo: comboBoxChargerNo),
            };

            // Channels without any contact pin selected are not supervised
            foreach (var (cb, comboNc, comboNo) in channels)
            {
                // This unchecks channels with both pins disabled. The change stays in the UI even
                // if a later check fails.
                if (cb.Checked && comboNc.SelectedIndex == 0 && comboNo.SelectedIndex == 0)
                    cb.Checked = false;
            }

            // 1. Cross-channel pin-sharing check
            var pinCount = new Dictionary<int, int>();
            // NC and NO of one channel are counted together, so a single pin used twice is a
            // conflict even within one channel. Example: mains NC on GPIO 3 and battery NO on GPIO
            // 3 give a count of 2.
            foreach (var (cb, comboNc, comboNo) in channels)
            {
                if (!cb.Checked) continue;

                int selNc = comboNc.SelectedIndex;
                int selNo = comboNo.SelectedIndex;

                if (selNc > 0) pinCount[selNc] = pinCount.TryGetValue(selNc, out int c) ? c + 1 : 1;
                if (selNo > 0) pinCount[selNo] = pinCount.TryGetValue(selNo, out int c) ? c + 1 : 1;
            }

            var conflictPins = pinCount
                .Where(kv => kv.Value > 1)
                .Select(kv => kv.Key)
                .OrderBy(p => p)
                .ToList();

            if (conflictPins.Count > 0)
            {
                var pinList = string.Join("\n", conflictPins.Select(p => $"GPIO {p} is assigned to more than one Contact pin."));
                MessageBox.Show(
                    $"Please choose pins that are not being used more than once.\n\n{pinList}",
                    "Pin Conflict",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                
                return false;
            }

            // 2. Virtual mic conflict check
            var config = nexo.Config;
            // Element n-1 marks GPIO n as reserved; the length test skips pins beyond the array.
            bool[] reservedPins = callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(ref config.virtualMic);
            var vmConflictPins = new HashSet<int>();

            foreach (var (cb, comboNc, comboNo) in channels)
            {
                if (!cb.Checked) continue;

                int selNc = comboNc.SelectedIndex;
                int selNo = comboNo.SelectedIndex;

                if (selNc > 0 && selNc <= reservedPins.Length && reservedPins[selNc - 1])
                    vmConflictPins.Add(selNc);
                if (selNo > 0 && selNo <= reservedPins.Length && reservedPins[selNo - 1])
                    vmConflictPins.Add(selNo);
            }

            if (vmConflictPins.Count > 0)
            {
                var pinList = string.Join(", ", vmConflictPins.OrderBy(p => p).Select(p => $"GPIO{p}"));
                string msg = vmConflictPins.Count == 1
                    ? $"This GPIO pin ({pinList}) is already in use by ACSI Virtual Mic. Please make a different selection or edit the Virtual Mic configuration to free this pin."
                    : $"These GPIO pins ({pinList}) are already in use by ACSI Virtual Mic. Please make a different selection or edit the Virtual Mic configuration to free these pins.";
                MessageBox.Show(msg, "Virtual Mic conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                
                return false;
            }

            // This check uses the combo indices 7 and 8 directly, which are GPIO 7 and GPIO 8.
            if (nexo.Config.serialPort.enable)
            {
                // GPIO 7 = TX, GPIO 8 = RX when UART0 is active
                var serialConflictPins = new HashSet<int>();
                foreach (var (cb, comboNc, comboNo) in channels)
                {
                    if (!cb.Checked) continue;
                    int selNc = comboNc.SelectedIndex;
                    int selNo = comboNo.SelectedIndex;
                    if (selNc == 7 || selNc == 8) serialConflictPins.Add(selNc);
                    if (selNo == 7 || selNo == 8) serialConflictPins.Add(selNo);
                }

                if (serialConflictPins.Count > 0)
                {
                    var pinList = string.Join(", ", serialConflictPins.OrderBy(p => p).Select(p => $"GPIO{p}"));
                    string msg = serialConflictPins.Count == 1
                        ? $"This GPIO pin ({pinList}) is already in use by RS232 Serial Port. Please make a different selection or disable RS232 in the I/O configuration to free this pin."
                        : $"These GPIO pins ({pinList}) are already in use by RS232 Serial Port. Please make a different selection or disable RS232 in the I/O configuration to free these pins.";
                    MessageBox.Show(msg, "RS232 Serial Port conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // 4. PrioNet GPIO conflict check
            config = nexo.Config;
            // Same indexing as the virtual mic check, with PrioNet's reservation array.
            bool[] prionetReservedPins = PrioNetConfig.GetGpioPinsReservedByPrioNet(ref config.prionet);
            var prionetConflictPins = new HashSet<int>();

            foreach (var (cb, comboNc, comboNo) in channels)
            {
                if (!cb.Checked) continue;

                int selNc = comboNc.SelectedIndex;
                int selNo = comboNo.SelectedIndex;

                if (selNc > 0 && selNc <= prionetReservedPins.Length && prionetReservedPins[selNc - 1])
                    prionetConflictPins.Add(selNc);
                if (selNo > 0 && selNo <= prionetReservedPins.Length && prionetReservedPins[selNo - 1])
                    prionetConflictPins.Add(selNo);
            }

            if (prionetConflictPins.Count > 0)
            {
                var pinList = string.Join(", ", prionetConflictPins.OrderBy(p => p).Select(p => $"GPIO{p}"));
                string msg = prionetConflictPins.Count == 1
                    ? $"This GPIO pin ({pinList}) is already in use by PrioNet Config. Please make a different selection or edit the PrioNet configuration to free this pin."
                    : $"These GPIO pins ({pinList}) are already in use by PrioNet Config. Please make a different selection or edit the PrioNet configuration to free these pins.";
                MessageBox.Show(msg, "PrioNet Config conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // 5. I/O Configuration output pins conflict check
            byte outPins = nexo.Config.gpioCfg.outPins;
            // Bit n-1 of outPins is GPIO n. For example, 0x05 marks GPIO 1 and 3 as outputs, so
            // selecting GPIO 3 (bit mask 0x04) is a conflict. The list keeps each pin once.
            var inputPinsConflict = new List<string>();
            var conflictingPinsNum = new List<int>();

            foreach (var (cb, comboNc, comboNo) in channels)
            {
                if (!cb.Checked) continue;
                
                int selNc = comboNc.SelectedIndex;
                int selNo = comboNo.SelectedIndex;

                if (selNc > 0 && (outPins & (1 << (selNc - 1))) != 0)
                {
                    if (!conflictingPinsNum.Contains(selNc))
                    {
                        inputPinsConflict.Add($"GPIO {selNc}");
                        conflictingPinsNum.Add(selNc);
                    }
                }
                if (selNo > 0 && (outPins & (1 << (selNo - 1))) != 0)
                {
                    if (!conflictingPinsNum.Contains(selNo))
                    {
                        inputPinsConflict.Add($"GPIO {selNo}");
                        conflictingPinsNum.Add(selNo);
                    }
                }
            }

            if (inputPinsConflict.Count > 0)
            {
                string conflictList = string.Join(", ", inputPinsConflict);
                // On Yes the pins are turned into inputs and validation succeeds, so the power
                // save follows; on No the exit from edit mode is refused.
                if (MessageBox.Show($"The following pins are configured as outputs: {conflictList}.\n\nDo you want to change them to inputs for supervision?", "Output Pins Detected", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Ask firmware to clear pins
                    var gpioCfg = nexo.Config.gpioCfg;
                    foreach (int pinNum in conflictingPinsNum)
                        gpioCfg.outPins &= (byte)~(1 << (pinNum - 1));
                    nexo.SetGpioPortConfig(gpioCfg);
                    // DateEvent will refresh the Config
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns false for version 0 and for a missing device, so editing is locked only for a
        /// known older version.
        /// </summary>
        private bool IsFirmwareVersionLocked()
        {
            if (nexo == null) return false;
            long fwVersion = nexo.Config.device.fwVersionNumeric;
            return fwVersion > 0 && fwVersion < FW_POWER_CONFIG_MIN_VER;
        }

        private void ApplyFirmwareVersionLock()
        {
            bool locked = IsFirmwareVersionLocked();
            // Disabling the edit bar is the only barrier to editing; the controls stay in whatever
            // state they are in.
            meldarelEditBarPower.Enabled = !locked;
            if (_labelFwLock != null) _labelFwLock.Visible = locked;
        }

        /// <summary>
        /// Flags are rebuilt from zero, so any PwrConfigFlags bits other than the six shown are
        /// written as zero. Pin indices 0–8 go to the device as bytes.
        /// </summary>
        private void SaveConfigFromUI()
        {
            if (nexo == null) return;

            var power = nexo.Config.power;
            uint flags = 0;
            if (checkBoxPoe.Checked) flags |= 0x01u;
            if (checkBoxJack24V.Checked) flags |= 0x02u;
            if (checkBoxCharger24V.Checked) flags |= 0x04u;
            if (checkBoxEpsMains.Checked) flags |= 0x08u;
            if (checkBoxEpsCharger.Checked) flags |= 0x10u;
            if (checkBoxEpsBatt.Checked) flags |= 0x20u;
            power.PwrConfigFlags = flags;

            power.Eps.MainsNc = (byte)comboBoxMainsNc.SelectedIndex;
            power.Eps.MainsNo = (byte)comboBoxMainsNo.SelectedIndex;
            power.Eps.BattNc = (byte)comboBoxBattNc.SelectedIndex;
            power.Eps.BattNo = (byte)comboBoxBattNo.SelectedIndex;
            power.Eps.ChargerNc = (byte)comboBoxChargerNc.SelectedIndex;
            power.Eps.ChargerNo = (byte)comboBoxChargerNo.SelectedIndex;

            nexo.SetPowerConfig(power);
            // Timestamped after sending, which starts the one-second hold on automatic reloads.
            lastSetCommand = DateTime.Now;
        }

        /// <summary>
        /// Removes the device subscription made in the constructor, so a closed form receives no
        /// more device events.
        /// </summary>
        private void formPower_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (nexo != null)
                nexo.OnDateEvent -= OnDateEventHandler;
        }

        /// <summary>
        /// Disposes the container that owns the timer, which stops its ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
