/*
 * Reads the connected device's log through a timer-driven sequence of steps and shows the entries
 * in the grid, newest first; it can also clear the device log or export entries to a text file.
 * Read Log, or the Shown handler, only clears gotLogEntries. The 350 ms timer then waits until
 * 3000 ms have passed since the device's LastGetLogCommand, resets the grid and sets readLogStep
 * to 1. Step 1 asks the device for its log, steps 2 to 13 advance a progress bar, and step 14
 * fills the grid if ReadLogFileDoneEvent has delivered entries. That callback and the timer share
 * readLogStep, gotLogEntries and logEntries; the constructor subscribes to the device events and
 * closing the form unsubscribes them.
 */
using BelraRo;
using OxyPlot;
using OxyPlot.Series;
using System;
using System.Drawing;
using System.Linq;
using System.Security.Policy;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
    public partial class formLogViewer : BaseForm
    {
        public override bool EditModeActive { get => false; }

        private string APP_TITLE = ToolConfig.GetBrandedText("CALLAVIA Config Tool");

        private BelraRo.callavia_device callavia;

        /// <summary>
        /// Starts empty so step 14 and the export can read Length before any read has finished.
        /// </summary>
        private BelraRo.callavia_device.LogEntry[] logEntries = new BelraRo.callavia_device.LogEntry[0];
        /// <summary>
        /// Step counter for the timer: 0 means idle, 1 to 14 are the active read steps.
        /// </summary>
        private byte readLogStep = 0;
        /// <summary>
        /// False while a read is wanted or in progress; the timer only starts a new read while it
        /// is false.
        /// </summary>
        private bool gotLogEntries = false;
        private ushort userAccessLevel = (ushort)BelraRo.callavia_device.AccessLevel.OPERATIONS_PLUS;

        private bool messageActive;

        private const int LOGREQUESTDELAY_MS = 3000;

        /// <summary>
        /// A null device disposes the form before any control is built or event subscribed. The
        /// byte access level is widened into the ushort field.
        /// </summary>
        public formLogViewer(ref callavia_device callaviaObj, byte openingAccessLevel = (byte)BelraRo.callavia_device.AccessLevel.OPERATIONS_PLUS)
        {
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }
            InitializeComponent();
            MainForm.EnableDoubleBuffered(dgLogs);

            callavia = callaviaObj;
            callavia.OnDateEvent += OnDateEventHandler;
            callavia.ReadLogFileDoneEvent += ReadLogFileDoneEventCallback;

            userAccessLevel = openingAccessLevel;
        }

        private void formLogViewer_Shown(object sender, EventArgs e)
        {
            if (callavia == null)
            {
                return;
            }

            if (!callavia.ConnectionOpen)
            {
                return;
            }

            // The summary export button shows only for access levels at or above CUSTOM; the
            // designer hides it by default.
            btnExportSummary.Visible = userAccessLevel >= (ushort)callavia_device.AccessLevel.CUSTOM;

            // Passes the form rather than the button as sender, so messageActive ends up false for
            // this automatic read.
            btnReadLog_Click(this, null);
        }

        private void formLogViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callavia != null)
            {
                 // Stop our local tasks
                 callavia.OnDateEvent -= OnDateEventHandler;
                 callavia.ReadLogFileDoneEvent -= ReadLogFileDoneEventCallback;
            }
        }

        /// <summary>
        /// Marks the read as answered even on failure, which stops the timer from restarting the
        /// read. On failure logEntries keeps its earlier value, which is the empty array set when
        /// the read started.
        /// </summary>
        private void ReadLogFileDoneEventCallback(BelraRo.callavia_device.LogEntry[] newLogEntries, BelraRo.callavia_device.ResultCode result)
        {
            gotLogEntries = true;
            if (result != callavia_device.ResultCode.SUCCESS)
            {
                MessageBox.Show("Error reading the log. Please try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            logEntries = newLogEntries;

            // Too late, event arrived when timer triggered
            if ( readLogStep == 0)
            {
                // Step 14 comes next, so the following tick fills the grid without showing the
                // progress panel.
                readLogStep = 14; // Showing logs is the last step
            }
        }

        private void OnDateEventHandler(object? sender, EventArgs e)
        {
        }

        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            int progress = 0;

            if (callavia == null)
            {
                return;
            }

            if (!callavia.ConnectionOpen)
            {
                return;
            }


            // If our readings take too long we reset the process
            if ( !gotLogEntries )
            {
                // The 3000 ms is measured from LastGetLogCommand, which step 14 sets to now after
                // filling the grid, so a read right after a display waits about 3 seconds.
                if ((DateTime.Now - callavia.LastGetLogCommand).TotalMilliseconds >= LOGREQUESTDELAY_MS)
                {
                    // Only an idle sequence is reset; a read already at steps 1 to 14 keeps going.
                    if (readLogStep <= 0)
                    {
                        // Clear the view, start from step 0
                        dgLogs.Rows.Clear();
                        labelEntriesCount.Text = "0";

                        readLogStep = 1;  // Starts here
                        // Cleared so that a failed or missing response does not redisplay the
                        // previous read's entries at step 14.
                        logEntries = new callavia_device.LogEntry[0];
                    }
                }
            }

            // Show/Hide the reading panel
            if ( readLogStep > 0 )
            {
                if (!panelReadingLog.Visible)
                {
                    if (readLogStep != 14) // End of logic, no need to show
                    {
                        Point tempLocation = new Point(30, 150);
                        // Centres the panel over the grid, offset by 30. Example: grid 738 wide,
                        // panel 200 wide, X = 30 + 269 = 299 and Y = 150.
                        tempLocation.X += (dgLogs.Size.Width - panelReadingLog.Width) / 2;

                        progressBar1.Value = 0;
                        panelReadingLog.Visible = true;
                        panelReadingLog.BringToFront();
                        panelReadingLog.Location = tempLocation;
                    }
                }
            }
            else
            {
                // The panel is hidden on the tick after step 14 sets the step back to 0.
                panelReadingLog.Visible = false;
            }

            // The post-increment means the case runs on the old value and every tick advances one
            // step. Idle 0 hits default and stays 0. The tick that sets step 1 also runs case 1,
            // so one device request is sent per read.
            switch (readLogStep++)
            {
                case 1:
                    callavia.ReadDeviceLog();
                    dgLogs.Rows.Clear();
                    break;

                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                    // readLogStep has already been incremented, so case 2 gives 30, case 8 gives
                    // 90, and cases 9 to 13 reach 100 or above and are clamped to 100.
                    progress = readLogStep * 10;
                    progressBar1.Value = (progress > 100) ? 100 : progress;
                    break;

                case 14:
                    // About 12 ticks of roughly 350 ms separate the request from this check; a
                    // slower answer falls through to the else branch.
                    if (gotLogEntries)
                    {
                        int i = 0;

                        // The rows placement is reversed, make sure latest entries show on top
                        for (i = logEntries.Length; i > 0; --i)
                        {
                            // The index label is the 1-based position, three digits. Example: 3
                            // entries give rows 003, 002, 001, with logEntries[2] at the top.
                            dgLogs.Rows.Add(new object[] { i.ToString("D3"), logEntries[i - 1].DateTime.ToString(), logEntries[i - 1].EntryText });
                        }
                        labelEntriesCount.Text = logEntries.Length.ToString();

                        // We are showing new events
                        callavia.LastGetLogCommand = DateTime.Now;
                    }
                    else
                    {
                        // Blocks the restart check in the tick. If the answer arrives later, with
                        // the step back at 0, the callback jumps to step 14 and the entries are
                        // shown then.
                        gotLogEntries = true; // Let it time out
                    }

                    // Step 14 ends here and re-enables the button disabled by the read click,
                    // whether or not entries arrived.
                    readLogStep = 0;
                    btnReadLog.Enabled = true;
                    break;

                default:
                    readLogStep = 0;
                    break;
            }
        }

        /// <summary>
        /// The click only clears gotLogEntries. The timer then starts the read once the 3000 ms
        /// delay since the last log command has passed. The button stays disabled until step 14
        /// turns it back on; the early returns below start no read and leave it enabled.
        /// </summary>
        private void btnReadLog_Click(object sender, EventArgs e)
        {
            // The sender check tells a user click apart from the automatic read started in
            // formLogViewer_Shown.
            if (sender == btnReadLog)
            {
                messageActive = true;
            }
            else
            {
                messageActive = false;
            }

            if (callavia == null)
            {
                return;
            }

            if (!callavia.ConnectionOpen)
            {
                return;
            }

            if (!callavia.Linked)
            {
                return;
            }

            btnReadLog.Enabled = false;
            gotLogEntries = false;
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            var confirm = MessageBox.Show("Device log will be cleared and its data could not be recovered.\r\n\r\nConfirm operation?", "Clear device log",
                                                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (confirm == DialogResult.OK)
            {
                // With a null device no clear is sent, but the grid and count below are still
                // emptied.
                callavia?.ClearDeviceLog();

                dgLogs.Rows.Clear();
                labelEntriesCount.Text = "0";
            }
        }

        private void btnExportLog_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Log files (*.txt)|*.txt|All files (*.*)|*.*";
            saveDialog.DefaultExt = "txt";  // Default file extension
            saveDialog.Title = "Export log to file";
            saveDialog.FileName = "LogFile.txt";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                int result;

                try
                {
                    // Prepare the heading for the file
                    var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    string fileHeading = APP_TITLE + $" v{version}";

                    if (callavia != null)
                    {
                        // Exports the entries from the last completed read, which may be empty.
                        // The returned count is compared with the array length to detect a partial
                        // write.
                        result = callavia.ExportDeviceLogs(filePath, fileHeading, logEntries);
                        if (result < logEntries.Length)
                        {
                              // Example: 5000 entries read and a result of 2000 gives a message
                              // that only the newer 2000 were written.
                              MessageBox.Show("Log has been successfully written to file " + 
                                              "\r\rDue to excesive size (" + logEntries.Length.ToString() + " entries),\ronly the newer " + result.ToString() + " have been written.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                                MessageBox.Show("Log has been successfully written to file.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the export call and from reading the assembly version both
                    // end up here as an error message.
                    MessageBox.Show("Error saving the file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No file was selected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnExportSummary_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "Log files (*.txt)|*.txt|All files (*.*)|*.*";
            saveDialog.DefaultExt = "txt";  // Default file extension
            saveDialog.Title = "Export log entries summary";
            saveDialog.FileName = "Log_entries.txt";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                string filePath = saveDialog.FileName;
                BelraRo.callavia_device.ResultCode result;

                try
                {
                    var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    if (callavia != null)
                    {
                        // This is a static call that does not use the connected device. The null
                        // check on callavia only decides whether the export runs.
                        result = BelraRo.callavia_device.ExportLogDefinitions(filePath);
                        // Any result code other than SUCCESS is reported as a write error without
                        // further detail.
                        if (result == BelraRo.callavia_device.ResultCode.SUCCESS)
                        {
                            MessageBox.Show("Log entries summary has been successfully written to file.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Error writting to file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saving the file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("No file was selected.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
