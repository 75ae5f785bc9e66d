/*
 * Factory tools page that polls the device on the designer's 500 ms timer and lets the power
 * switches be edited. On each tick with the connection open, it asks for power measures and shows
 * the voltages and drive status held in Runtime. Once Read Results has set testsRequested, each
 * tick also shows the stored test results. Switch changes are made in edit mode and sent on
 * confirm by meldarelEditBarFactory_EditModeChanged, which stamps lastSetCommand so that the tick
 * holds off reloading the switches for DrawDelayMs. BuildPwrOutRows runs inside
 * InitializeComponent and fills checkPwrOut and labelPwrMeasure, which both handlers index by
 * output.
 */
using BelraRo;

namespace TellaLia.SubForms
{
    public partial class formFactoryTools : BaseForm
    {
        private callavia_device? callavia;

        public override bool EditModeActive
        {
            get { return meldarelEditBarFactory.EditModeActive; }
        }

        private DateTime lastSetCommand = DateTime.MinValue;
        private const int DrawDelayMs = 1000;
        /// <summary>
        /// Set by the first Read Results click and never cleared; until then the test labels keep
        /// their placeholder text.
        /// </summary>
        private bool testsRequested = false;

        // One row per power output, in callavia_pwr_ids_t order, which is also the bit order of
        // pwrFlags.
        private static readonly string[] PwrOutNames = { "ACSI Port 1", "ACSI Port 2A", "ACSI Port 2B", "AGC" };
        /// <summary>
        /// Sized to match PwrOutNames and filled by BuildPwrOutRows.
        /// </summary>
        private readonly meldarelCheckControl[] checkPwrOut = new meldarelCheckControl[4];
        private readonly Label[] labelPwrMeasure = new Label[4];

        public formFactoryTools(ref callavia_device callaviaObj)
        {
            // On null the form is disposed before InitializeComponent, so callavia stays null and
            // every handler returns early.
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();
            // The drop-downs start on their first item because btnRunFsOperation_Click casts their
            // indexes straight to FilesysOperation_t and FilesysDrives_t.
            comboFsOperation.SelectedIndex = 0;
            comboFsDrive.SelectedIndex = 0;

            callavia = callaviaObj;
        }

        /// <summary>
        /// Called from InitializeComponent, so the rows are scaled with the rest of the page.
        /// </summary>
        private void BuildPwrOutRows()
        {
            for (int i = 0; i < PwrOutNames.Length; i++)
            {
                // Rows are 26 px apart from y = 44, below the headers at 22, so output 3 sits at y
                // = 122. The labels move 3 px down to line up with the check control.
                int y = 44 + i * 26;
                groupBoxPwrOut.Controls.Add(new Label { AutoSize = true, Location = new Point(15, y + 3), Text = PwrOutNames[i] });
                checkPwrOut[i] = new meldarelCheckControl
                {
                    Location = new Point(185, y),
                    Margin = new Padding(0),
                    MinimumSize = new Size(18, 20),
                    Size = new Size(18, 20),
                    TitleText = "",
                    TitleWidth = 0,
                };
                labelPwrMeasure[i] = new Label { AutoSize = true, Location = new Point(280, y + 3), Text = "-" };
                groupBoxPwrOut.Controls.Add(checkPwrOut[i]);
                groupBoxPwrOut.Controls.Add(labelPwrMeasure[i]);
            }
        }

        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // The power measures are asked for on every tick; the screen shows the previous reply.
            callavia.RequestPowerRuntimeMeasures();
            var runtime = callavia.Runtime;
            var measures = runtime.powerMeasures;
            float[] volts = { measures.port1, measures.port2A, measures.port2B, measures.agc };
            // While lastSetCommand is still MinValue, the gap is huge and reload is true at once.
            // After a save at time t, ticks before t + 1000 ms leave the switches alone.
            bool reload = !EditModeActive && (DateTime.Now - lastSetCommand).TotalMilliseconds >= DrawDelayMs;
            for (int i = 0; i < PwrOutNames.Length; i++)
            {
                labelPwrMeasure[i].Text = $"{volts[i]:F2} V";
                // Outside edit mode the switches follow the device; after a save they wait
                // DrawDelayMs, so they are not set back from a reply older than the change.
                if (reload)
                    checkPwrOut[i].Checked = (measures.pwrFlags & (1 << i)) != 0;
            }

            labelFsStatus.Text = $"SD Card: {DescribeDrive(runtime.statusFlags.sd_present, runtime.statusFlags.sd_mounted)}    " +
                $"USB Disk: {DescribeDrive(runtime.statusFlags.usb_present, runtime.statusFlags.usb_mounted)}";

            if (testsRequested)
            {
                var tests = callavia.TestsResults;
                labelTestStart.Text = $"Start: {tests.startTimestamp}";
                labelTestFinish.Text = $"Finish: {tests.finishTimestamp}";
                labelTestResult.Text = $"Result: {FormatTestErrors(tests.resultOk)}";
            }
        }

        private static string DescribeDrive(bool present, bool mounted)
        {
            if (!present) return "not present";
            return mounted ? "mounted" : "present, not mounted";
        }

        /// <summary>
        /// 0 means every test passed. Otherwise each set bit is one failed test, named as in
        /// TEST_ERRORS; a bit the library does not name is shown in hex.
        /// </summary>
        private static string FormatTestErrors(byte result)
        {
            if (result == (byte)callavia_device.TestsResults_t.TEST_ERRORS.NO_ERRORS)
                return "OK";

            // Each of the 8 bits is tested in turn. For example, result 0x05 lists the names for
            // 0x01 and 0x04, or their hex form where TEST_ERRORS has no member of that value.
            var failed = Enumerable.Range(0, 8)
                .Select(b => (byte)(1 << b))
                .Where(bit => (result & bit) != 0)
                .Select(bit => Enum.IsDefined(typeof(callavia_device.TestsResults_t.TEST_ERRORS), bit)
                    ? ((callavia_device.TestsResults_t.TEST_ERRORS)bit).ToString()
                    : $"0x{bit:X2}");
            return "FAILED: " + string.Join(", ", failed);
        }

        private void btnReadTests_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;

            testsRequested = true;
            // The reply is not read here; later ticks take it from TestsResults.
            callavia.RequestTestsResults();
        }

        private void btnRunFsOperation_Click(object sender, EventArgs e)
        {
            callavia?.SetRunFilesysOperation((callavia_device.FilesysOperation_t)comboFsOperation.SelectedIndex,
                (callavia_device.FilesysDrives_t)comboFsDrive.SelectedIndex);
        }

        private void meldarelEditBarFactory_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            for (int i = 0; i < PwrOutNames.Length; i++)
            {
                // Only the switches the user touched are sent, one command per output.
                if (!editMode && confirmChanges && checkPwrOut[i].GotChanges)
                    callavia.SetPWRSwitchConfig((callavia_device.PowerMeasures_t.callavia_pwr_ids_t)i, checkPwrOut[i].Checked);
                // This runs for every output in all cases, so all switches enter or leave edit
                // mode together.
                checkPwrOut[i].EditModeActive = editMode;
            }

            // The time is stamped only after a confirmed save, so a cancel lets the next tick
            // reload the switches straight away.
            if (!editMode && confirmChanges)
                lastSetCommand = DateTime.Now;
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
