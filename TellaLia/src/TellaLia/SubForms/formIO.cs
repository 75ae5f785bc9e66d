using BelraRo;

namespace TellaLia.SubForms
{
    public partial class formIO : BaseForm
    {
        private callavia_device? callavia;

        public override bool EditModeActive
        {
            get { return meldarelEditBarIO.EditModeActive; }
        }

        private bool updatePending = true;
        private bool suppressConfigReload = false;
        private DateTime lastSetCommand = DateTime.MinValue;
        private const int DrawDelayMs = 1000;
        private const int GpioPinCount = 8;

        // One row per pin. Index 0 is GPIO 1, which is bit 0 of the GPIO flag bytes.
        private readonly meldarelCheckControl[] checkOutput = new meldarelCheckControl[GpioPinCount];
        private readonly meldarelCheckControl[] checkValue = new meldarelCheckControl[GpioPinCount];
        private readonly Label[] labelLive = new Label[GpioPinCount];
        private readonly Label[] labelUsedBy = new Label[GpioPinCount];

        public formIO(ref callavia_device callaviaObj, byte openingAccessLevel)
        {
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();
            comboRuntimePin.SelectedIndex = 0;
            comboRuntimeValue.SelectedIndex = 0;
            // The serial port tests are factory work, shown from the level that sees Factory Tools.
            groupBoxSerialTests.Visible = openingAccessLevel >= 5;

            callavia = callaviaObj;
            callavia.OnDateEvent += OnDateEventHandler;
        }

        /// <summary>
        /// Called from InitializeComponent, so the rows are scaled with the rest of the page.
        /// </summary>
        private void BuildGpioRows()
        {
            for (int i = 0; i < GpioPinCount; i++)
            {
                int y = 44 + i * 26;
                groupBoxGpio.Controls.Add(new Label { AutoSize = true, Location = new Point(15, y + 3), Text = $"GPIO {i + 1}" });
                checkOutput[i] = AddRowCheck(95, y);
                checkValue[i] = AddRowCheck(170, y);
                labelLive[i] = new Label { AutoSize = true, Location = new Point(250, y + 3), Text = "-" };
                labelUsedBy[i] = new Label { AutoSize = true, Location = new Point(380, y + 3), Text = "-" };
                groupBoxGpio.Controls.Add(labelLive[i]);
                groupBoxGpio.Controls.Add(labelUsedBy[i]);
            }
        }

        private meldarelCheckControl AddRowCheck(int x, int y)
        {
            var check = new meldarelCheckControl
            {
                Location = new Point(x, y),
                Margin = new Padding(0),
                MinimumSize = new Size(18, 20),
                Size = new Size(18, 20),
                TitleText = "",
                TitleWidth = 0,
            };
            groupBoxGpio.Controls.Add(check);
            return check;
        }

        private void OnDateEventHandler(object? sender, EventArgs e)
        {
            updatePending = true;
        }

        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // After a save the reload waits DrawDelayMs, so the screen is not refilled from the
            // config the device has not updated yet.
            if (updatePending && !EditModeActive && !suppressConfigReload && (DateTime.Now - lastSetCommand).TotalMilliseconds >= DrawDelayMs)
            {
                updatePending = false;
                LoadConfigToUI();
            }

            // The pins' runtime status is asked for on every tick, in edit mode too. The labels
            // show the previous reply.
            callavia.RequestGpioPortRuntimeStatus();
            UpdateRuntimeDisplay();
        }

        private void UpdateRuntimeDisplay()
        {
            var status = callavia!.Runtime.gpioStatus;
            for (int i = 0; i < GpioPinCount; i++)
            {
                int bit = 1 << i;
                string text = (status.liveStatusFlags & bit) != 0 ? "High" : "Low";
                // A pin under remote control also shows the value it was set to.
                if ((status.remoteControlActiveFlags & bit) != 0)
                    text += (status.remoteControlValueFlags & bit) != 0 ? " (set High)" : " (set Low)";
                labelLive[i].Text = text;
            }
        }

        private void LoadConfigToUI()
        {
            var config = callavia!.Config;
            for (int i = 0; i < GpioPinCount; i++)
            {
                int bit = 1 << i;
                checkOutput[i].Checked = (config.gpioCfg.outPins & bit) != 0;
                checkValue[i].Checked = (config.gpioCfg.valueFlags & bit) != 0;
            }

            checkSerialEnable.Checked = config.serialPort.enable;
            SetComboSafe(comboBaudrate, (int)config.serialPort.baudrateMode);
            SetComboSafe(comboParity, (int)config.serialPort.parityMode);
            SetComboSafe(comboStopBits, config.serialPort.stopBits - 1);

            // "Used By" names the modules that hold each pin in the device's current config.
            var reservations = GetPinReservations(config.serialPort.enable);
            for (int i = 0; i < GpioPinCount; i++)
            {
                var users = reservations.Where(r => r.pins[i]).Select(r => r.name).ToList();
                labelUsedBy[i].Text = users.Count == 0 ? "-" : string.Join(", ", users);
            }
        }

        /// <summary>
        /// A stored value outside the combo falls back to the first item instead of throwing.
        /// </summary>
        private static void SetComboSafe(ComboBox combo, int index)
        {
            combo.SelectedIndex = (index >= 0 && index < combo.Items.Count) ? index : 0;
        }

        private void meldarelEditBarIO_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (!editMode && confirmChanges)
            {
                // The bar has already left edit mode and message boxes pump messages, so the
                // timer reload is held off while the check runs, or it would refill the controls.
                suppressConfigReload = true;
                bool valid = ValidateIoConfig();
                suppressConfigReload = false;
                if (!valid)
                {
                    // The bar goes back into edit mode, so the user keeps the changes and can fix them.
                    meldarelEditBarIO.EditModeActive = true;
                    return;
                }
            }

            SetEditControlsEnabled(editMode);

            if (!editMode && confirmChanges)
                SaveConfigFromUI();

            // Any mode change schedules a reload; Discard thereby puts back the device's values.
            updatePending = true;
        }

        private void SetEditControlsEnabled(bool enabled)
        {
            for (int i = 0; i < GpioPinCount; i++)
            {
                checkOutput[i].EditModeActive = enabled;
                checkValue[i].EditModeActive = enabled;
            }
            checkSerialEnable.EditModeActive = enabled;
            comboBaudrate.Enabled = enabled;
            comboParity.Enabled = enabled;
            comboStopBits.Enabled = enabled;
        }

        /// <summary>
        /// The GPIO pins each module holds, as the other pages check them: one flag per pin, index
        /// 0 for GPIO 1. RS232 holds its pins only while the serial port is enabled.
        /// </summary>
        private List<(bool[] pins, string name, string label, string freeHint, string title)> GetPinReservations(bool serialPortEnabled)
        {
            var config = callavia!.Config;
            return new List<(bool[] pins, string name, string label, string freeHint, string title)>
            {
                (callavia_device.SerialPortConfig_t.GetGpioPinsReservedForRs232SerialPort(serialPortEnabled),
                    "RS232", "RS232 Serial Port", "disable RS232 in the I/O configuration", "RS232 Serial Port conflict"),
                (callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(in config.virtualMic),
                    "Virtual Mic", "ACSI Virtual Mic", "edit the Virtual Mic configuration", "Virtual Mic conflict"),
                (PrioNetConfig.GetGpioPinsReservedByPrioNet(in config.prionet),
                    "PrioNet", "PrioNet Config", "edit the PrioNet configuration", "PrioNet Config conflict"),
                (NexoPowerConfig.GetGpioPinsReservedForEpsSupervision(in config.power),
                    "EPS", "EPS power supervision", "edit the Power configuration", "EPS power conflict"),
            };
        }

        /// <summary>
        /// Turning the serial port on may not take a pin another module holds, and a pin row may
        /// only change while no module holds that pin. The first conflict found is shown and
        /// stops the check.
        /// </summary>
        private bool ValidateIoConfig()
        {
            var current = callavia!.Config;
            var reservations = GetPinReservations(checkSerialEnable.Checked);

            if (checkSerialEnable.Checked && !current.serialPort.enable)
            {
                foreach (var other in reservations.Skip(1))
                {
                    if (ShowPinConflict(reservations[0].pins, other))
                        return false;
                }
            }

            var proposed = BuildGpioConfigFromUI();
            int changed = (proposed.outPins ^ current.gpioCfg.outPins) | (proposed.valueFlags ^ current.gpioCfg.valueFlags);
            bool[] changedPins = Enumerable.Range(0, GpioPinCount).Select(i => (changed & (1 << i)) != 0).ToArray();
            foreach (var other in reservations)
            {
                if (ShowPinConflict(changedPins, other))
                    return false;
            }
            return true;
        }

        private static bool ShowPinConflict(bool[] pins, (bool[] pins, string name, string label, string freeHint, string title) other)
        {
            var conflicts = Enumerable.Range(1, GpioPinCount).Where(p => pins[p - 1] && other.pins[p - 1]).ToList();
            if (conflicts.Count == 0)
                return false;

            string pinList = string.Join(", ", conflicts.Select(p => $"GPIO{p}"));
            string msg = conflicts.Count == 1
                ? $"This GPIO pin ({pinList}) is already in use by {other.label}. Please make a different selection or {other.freeHint} to free this pin."
                : $"These GPIO pins ({pinList}) are already in use by {other.label}. Please make a different selection or {other.freeHint} to free these pins.";
            MessageBox.Show(msg, other.title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return true;
        }

        private callavia_device.GpioPortConfig_t BuildGpioConfigFromUI()
        {
            // The remote control bytes are kept as the device holds them.
            var gpio = callavia!.Config.gpioCfg;
            gpio.outPins = 0;
            gpio.valueFlags = 0;
            for (int i = 0; i < GpioPinCount; i++)
            {
                if (checkOutput[i].Checked) gpio.outPins |= (byte)(1 << i);
                if (checkValue[i].Checked) gpio.valueFlags |= (byte)(1 << i);
            }
            return gpio;
        }

        private void SaveConfigFromUI()
        {
            var config = callavia!.Config;

            var gpio = BuildGpioConfigFromUI();
            if (!gpio.Equals(config.gpioCfg))
                callavia.SetGpioPortConfig(gpio);

            var serial = config.serialPort;
            serial.enable = checkSerialEnable.Checked;
            serial.baudrateMode = (callavia_device.SerialPortConfig_t.BAUDRATE_MODES)comboBaudrate.SelectedIndex;
            serial.parityMode = (callavia_device.SerialPortConfig_t.PARITY_MODES)comboParity.SelectedIndex;
            serial.stopBits = (byte)(comboStopBits.SelectedIndex + 1);
            if (!serial.Equals(config.serialPort))
                callavia.SetSerialPortConfig(serial);

            lastSetCommand = DateTime.Now;
        }

        /// <summary>
        /// Sets the chosen pin to the chosen value at runtime, until Clear Pin hands it back to
        /// its configuration. Pins are numbered from 1, as everywhere else in the program.
        /// </summary>
        private void btnSetPin_Click(object sender, EventArgs e)
        {
            callavia?.SetGpioPinStatus((byte)(comboRuntimePin.SelectedIndex + 1), (byte)comboRuntimeValue.SelectedIndex);
        }

        private void btnClearPin_Click(object sender, EventArgs e)
        {
            callavia?.SetGpioClearRuntimePinStatus((byte)(comboRuntimePin.SelectedIndex + 1));
        }

        private void btnSerialTest_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;

            if (sender == btnSerialTest2A)
                callavia.SetRunSerialPortTest2A();
            else if (sender == btnSerialTest2B)
                callavia.SetRunSerialPortTest2B();
            else if (sender == btnSerialTestLoop)
                callavia.SetRunSerialPortTestLoop();
            else
                callavia.SetRunSerialPortTest();
        }

        private void formIO_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The device object outlives this page, so the handler is removed on close.
            if (callavia != null)
                callavia.OnDateEvent -= OnDateEventHandler;
        }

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
