/*
 * Shows AES67 runtime data from a callavia_device in six read-only grids and can append the PTP,
 * MCLK and recorder values to a CSV file. Three designer timers drive it: timerGet (1000 ms) asks
 * the device for fresh runtime info and sets updatePending, timerRefresco (500 ms) rebuilds every
 * grid when that flag is set and then clears it, and timerLog (125 ms) sends live-monitor requests
 * while logging. The device's OnDateEvent also sets the flag, so grids are redrawn on the refresh
 * tick rather than inside the event. While logging, each rebuild appends one CSV row.
 */
using BelraRo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
    public partial class formAes67Debug : BaseForm
    {
        /// <summary>
        /// Starts true so the first refresh tick draws the grids without waiting for a data event
        /// or a timerGet tick.
        /// </summary>
        private bool updatePending = true;
        private BelraRo.callavia_device callavia;

        /// <summary>
        /// Starts as the Documents folder for the save dialog; after a successful save it holds the
        /// chosen CSV path, which the refresh methods append to.
        /// </summary>
        private string logFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
        private char logSeparator = ';';
        /// <summary>
        /// Gates both the live-monitor requests in timerLog_Tick and the file appends in the PTP,
        /// MCLK and recorder refresh methods.
        /// </summary>
        private bool isLogging = false;

        /// <summary>
        /// On a null device the form disposes itself and returns before InitializeComponent, so
        /// callavia stays null and every handler below returns at its null check.
        /// </summary>
        public formAes67Debug(ref BelraRo.callavia_device callaviaObj)
        {
            if (callaviaObj == null) { this.Dispose(); return; }

            InitializeComponent();

            callavia = callaviaObj;
            callavia.OnDateEvent += new System.EventHandler(OnDateEventHandler);
        }

        private void formAes67Debug_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching here stops the device from raising into a closed form; it pairs with the
            // subscription made in the constructor.
            if (callavia != null) callavia.OnDateEvent -= OnDateEventHandler;
        }

        private void OnDateEventHandler(object sender, EventArgs e)
        {
            updatePending = true;
        }

        private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
        {
            updatePending = true;
        }

        /// <summary>
        /// Wired to every grid except dgMclk, which clears its selection in its refresh method
        /// instead; this keeps the grids as plain displays with no highlighted cell.
        /// </summary>
        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            if (sender is not DataGridView) return;
            ((DataGridView)sender).ClearSelection();
        }

        private void btnResetStats_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;
            callavia.SetAesStatsReset();
        }

        /// <summary>
        /// Logging is switched off before the dialog opens, so cancelling the dialog stops any
        /// logging that was running.
        /// </summary>
        private void btnLog_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            callavia.OnCommandGetLiveMonitor += addLog;

            SaveFileDialog saveFileDialog = new() { Filter = "csv files (*.csv)|*.csv", FileName = "", InitialDirectory = logFilePath };

            isLogging = false;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                logFilePath = saveFileDialog.FileName;

                using StreamWriter sw = new(logFilePath);

                string header = "";

                // Header order PTP, MCLK, recorder matches the order in which timerRefresco_Tick
                // calls the refresh methods that append those values; every name is followed by
                // the separator, so the header ends in ';'.
                foreach (PropertyInfo field in typeof(BelraRo.callavia_device.AesRuntimeInfo_t.PtpRuntimeInfo_t).GetProperties()) header += field.Name + logSeparator;
                foreach (PropertyInfo field in typeof(BelraRo.callavia_device.AesRuntimeInfo_t.Mclk_t).GetProperties()) header += field.Name + logSeparator;
                foreach (PropertyInfo field in typeof(BelraRo.callavia_device.AesRuntimeInfo_t.RecorderRuntimeInfo_t).GetProperties()) header += field.Name + logSeparator;

                sw.WriteLine(header);

                isLogging = true;
            }
        }

        /// <summary>
        /// The order of the refresh calls matters while logging: PTP starts a new line, then MCLK
        /// and recorder values are appended to the same line.
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (updatePending == true)
            {
                refreshPtpDataGrid();
                refreshMclkDataGrid();
                refreshPlayersDataGrid();
                refreshRxSlotsDataGrid();
                refreshRecorderDataGrid();
                refreshTxSlotsDataGrid();
                updatePending = false;
            }
        }

        /// <summary>
        /// Sets the flag right after the request, so the next refresh redraws from whatever Runtime
        /// holds at that moment, which may still be the previous data.
        /// </summary>
        private void timerGet_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            callavia.RequestAesRuntimeInfo();
            updatePending = true;
        }

        /// <summary>
        /// Sends a PTP live-monitor request every tick, but only while a log file is open.
        /// </summary>
        private void timerLog_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (!isLogging) return;
            callavia.RequestLiveMonitor((byte)BelraRo.callavia_device.LiveMonitorInfo_t.MONITOR_CODE.PTP);
        }

        private void refreshPtpDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // Rebinding resets the scroll position, so the offset is saved here and restored after
            // the columns are rebuilt.
            int horizontalScroll = dgPtp.HorizontalScrollingOffset;

            // Wraps the single PTP struct in a one-element list so the grid builds one column per
            // property and shows one row.
            List<BelraRo.callavia_device.AesRuntimeInfo_t.PtpRuntimeInfo_t> dataSource = new() { callavia.Runtime.aesInfo.ptp };

            if (dataSource.Count > 0)
            {
                // Clearing DataSource first makes the grid regenerate its columns from the new
                // list.
                dgPtp.DataSource = null;

                try
                {
                    dgPtp.DataSource = dataSource;
                }
                catch
                {
                    dgPtp.Columns.Clear();
                }

                // The column's label depends on firmware: 1000104 shows "MCLKResetCount", while
                // 1000103 or lower shows "dbg_0".
                dgPtp.Columns["mclkResetCount"].HeaderText = (callavia.Config.device.fwVersionNumeric > 1000103) ? "MCLKResetCount" : "dbg_0";

                // The last column fills the remaining width and the others fit their content; "N0"
                // prints whole numbers with group separators, e.g. 1234567 as "1,234,567" under
                // en-US.
                for (int i = 0; i < dgPtp.Columns.Count; i++)
                {
                    if (i == dgPtp.Columns.Count - 1) dgPtp.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgPtp.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgPtp.Columns[i].DefaultCellStyle.Format = "N0";
                }

                dgPtp.ClearSelection();

                if (horizontalScroll >= 0) dgPtp.HorizontalScrollingOffset = horizontalScroll;

                if (isLogging)
                {
                    // newLine true starts a new CSV row, so each refresh row begins with the PTP
                    // values.
                    copyStructParamToFile(callavia.Runtime.aesInfo.ptp, logFilePath, true);
                }
            }
        }

        private void refreshMclkDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            int horizontalScroll = dgMclk.HorizontalScrollingOffset;

            // Like PTP, the single MCLK struct becomes a one-row grid; the HeaderText lines below
            // look columns up by property name.
            List<BelraRo.callavia_device.AesRuntimeInfo_t.Mclk_t> dataSource = new() { callavia.Runtime.aesInfo.mclk };

            if (dataSource.Count > 0)
            {
                dgMclk.DataSource = null;

                try
                {
                    dgMclk.DataSource = dataSource;
                }
                catch
                {
                    dgMclk.Columns.Clear();
                }

                dgMclk.Columns["integral"].HeaderText = "Integral";
                dgMclk.Columns["pre_error"].HeaderText = "Pre-Error";
                dgMclk.Columns["adj"].HeaderText = "Adjust";
                dgMclk.Columns["count"].HeaderText = "Diff";
                dgMclk.Columns["pre_count"].HeaderText = "Pre-Count";
                dgMclk.Columns["reset_count"].HeaderText = "Reset Count";

                for (int i = 0; i < dgMclk.Columns.Count; i++)
                {
                    if (i == dgMclk.Columns.Count - 1) dgMclk.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgMclk.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgMclk.Columns[i].DefaultCellStyle.Format = "N0";
                }

                dgMclk.ClearSelection();

                if (horizontalScroll >= 0) dgMclk.HorizontalScrollingOffset = horizontalScroll;

                if (isLogging)
                {
                    // Appended with a leading ';' to the row the PTP write just started.
                    copyStructParamToFile(callavia.Runtime.aesInfo.mclk, logFilePath, false);
                }
            }
        }

        /// <summary>
        /// Returns early when the player array is null; an empty array leaves the grid as it was.
        /// DataSource is not cleared first here, and selection is cleared by dg_SelectionChanged.
        /// </summary>
        private void refreshPlayersDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (callavia.Runtime.aesInfo.player == null) return;

            int horizontalScroll = dgPlayers.HorizontalScrollingOffset;

            List<BelraRo.callavia_device.AesRuntimeInfo_t.PlayerRuntimeInfo_t> dataSource = new();
            dataSource.AddRange(callavia.Runtime.aesInfo.player);

            if (dataSource.Count > 0)
            {
                try
                {
                    dgPlayers.DataSource = dataSource;
                }
                catch
                {
                    dgPlayers.Columns.Clear();
                }

                for (int i = 0; i < dgPlayers.Columns.Count; i++)
                {
                    if (i == dgPlayers.Columns.Count - 1) dgPlayers.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgPlayers.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgPlayers.Columns[i].DefaultCellStyle.Format = "N0";
                }

                if (horizontalScroll >= 0) dgPlayers.HorizontalScrollingOffset = horizontalScroll;
            }
        }

        private void refreshRecorderDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (callavia.Runtime.aesInfo.rxSlots == null) return;

            int horizontalScroll = dgRecorder.HorizontalScrollingOffset;

            // The recorder struct is shown as one row even though the guard above tests rxSlots.
            List<BelraRo.callavia_device.AesRuntimeInfo_t.RecorderRuntimeInfo_t> dataSource = new() { callavia.Runtime.aesInfo.recorder };

            if (dataSource.Count > 0)
            {
                dgRecorder.DataSource = null;

                try
                {
                    dgRecorder.DataSource = dataSource;
                }
                catch
                {
                    dgRecorder.Columns.Clear();
                }

                dgRecorder.Columns["timestampResync"].HeaderText = "Ts Resync (PTP->RTP)";

                for (int i = 0; i < dgRecorder.Columns.Count; i++)
                {
                    if (i == dgRecorder.Columns.Count - 1) dgRecorder.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgRecorder.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgRecorder.Columns[i].DefaultCellStyle.Format = "N0";
                }

                if (horizontalScroll >= 0) dgRecorder.HorizontalScrollingOffset = horizontalScroll;

                if (isLogging)
                {
                    // The recorder values close the CSV row started by the PTP write.
                    copyStructParamToFile(callavia.Runtime.aesInfo.recorder, logFilePath, false);
                }
            }
        }

        private void refreshRxSlotsDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (callavia.Runtime.aesInfo.rxSlots == null) return;

            int horizontalScroll = dgRxSlots.HorizontalScrollingOffset;

            // Copies the slot array into a new list; if the array is empty the grid is left
            // showing its previous content.
            List<BelraRo.callavia_device.AesRuntimeInfo_t.RxSlotRuntimeInfo_t> dataSource = new();
            dataSource.AddRange(callavia.Runtime.aesInfo.rxSlots);

            if (dataSource.Count > 0)
            {
                try
                {
                    dgRxSlots.DataSource = dataSource;
                }
                catch
                {
                    dgRxSlots.Columns.Clear();
                }

                for (int i = 0; i < dgRxSlots.Columns.Count; i++)
                {
                    if (i == dgRxSlots.Columns.Count - 1) dgRxSlots.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgRxSlots.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgRxSlots.Columns[i].DefaultCellStyle.Format = "N0";
                }

                if (horizontalScroll >= 0) dgRxSlots.HorizontalScrollingOffset = horizontalScroll;
            }
        }

        private void refreshTxSlotsDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            if (callavia.Runtime.aesInfo.txSlots == null) return;

            int horizontalScroll = dgTxSlots.HorizontalScrollingOffset;

            List<BelraRo.callavia_device.AesRuntimeInfo_t.TxSlotRuntimeInfo_t> dataSource = new();
            dataSource.AddRange(callavia.Runtime.aesInfo.txSlots);

            if (dataSource.Count > 0)
            {
                dgTxSlots.DataSource = null;

                try
                {
                    dgTxSlots.DataSource = dataSource;
                }
                catch
                {
                    dgTxSlots.Columns.Clear();
                }

                for (int i = 0; i < dgTxSlots.Columns.Count; i++)
                {
                    if (i == dgTxSlots.Columns.Count - 1) dgTxSlots.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    else dgTxSlots.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    dgTxSlots.Columns[i].DefaultCellStyle.Format = "N0";
                }

                if (horizontalScroll >= 0) dgTxSlots.HorizontalScrollingOffset = horizontalScroll;

                // The outOfTime column is hidden only for firmware above 1000103; it has to run
                // after binding because the columns are rebuilt on every refresh.
                if (callavia.Config.device.fwVersionNumeric > 1000103)
                {
                    dgTxSlots.Columns["outOfTime"].Visible = false;
                }
            }
        }

        private void addLog(object? sender, object data)
        {
        }

        /// <summary>
        /// Reads each public instance property by reflection, turns it into a string with null as
        /// "", and joins them with ';'. For values 5, null and 7 that gives "5;;7". The file is
        /// opened in append mode on each call, and the prefix is "\n" or ";" depending on newLine.
        /// Any exception is swallowed, so a locked file loses only that entry and the grid refresh
        /// carries on.
        /// </summary>
        static void copyStructParamToFile<T>(T structure, String file, bool newLine)
        {
            IEnumerable<string> fields = structure
                .GetType()
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(f => f.GetValue(structure)?.ToString() ?? "");

            String logText = String.Join(";", fields);
            try
            {
                using StreamWriter sw = new(file, true);
                if (newLine) sw.Write("\n"); else sw.Write(";");
                sw.Write(logText);
            }
            catch (Exception)
            {

            }
        }
    }
}
