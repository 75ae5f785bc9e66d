/*
 * Shows live AES67 and PTPv2 status for one callavia_device and lets the user edit its PTP
 * settings. The designer's timer ticks every 200 ms: each tick alternately asks the device for
 * audio vumeters or AES runtime info, then redraws the PTP, AES Rx/Tx and vumeter grids from
 * callavia.Runtime. The device's OnDateEvent and a cancelled edit set updateConfig; a later tick
 * then copies callavia.Config.ptp into the edit controls, but only outside edit mode and at least
 * drawDelayMs after the last SetPtpConfig. Confirming an edit sends the values with SetPtpConfig.
 * Per-slot moving averages of the QOR scores live in the form and are cleared on link loss or by
 * the reset button.
 */
using BelraRo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
    public partial class formAes67Module : BaseForm
    {
        /// <summary>
        /// Device whose Config and Runtime feed every grid and control; stays null when the
        /// constructor received null.
        /// </summary>
        callavia_device callavia;
        /// <summary>
        /// Minimum gap in milliseconds between a SetPtpConfig call and reloading the PTP controls
        /// from Config, so the controls keep the values just sent during that window.
        /// </summary>
        const int drawDelayMs = 1000;
        /// <summary>
        /// Flipped on each tick to alternate between the vumeter request and the AES runtime
        /// request.
        /// </summary>
        bool toggle;
        /// <summary>
        /// Set once the single vumeter row has been added, so the row is added only on the first
        /// refresh.
        /// </summary>
        bool initDone;

        /// <summary>
        /// Integer moving average over the last 48 samples of one byte score, with a warm-up: the
        /// first 8 calls (48 / 6) return 0 and store nothing. Until the ring has filled once, the
        /// mean divides by the number of stored samples; after that, by 48.
        /// </summary>
        struct qorMean_t
        {
            const int CountMovingAverageFilter = 48;

            /// <summary>
            /// Ring buffer of the stored samples; acc always equals their sum. The largest possible
            /// sum, 48 × 255 = 12240, fits in the ushort.
            /// </summary>
            byte[] values;
            ushort acc;
            /// <summary>
            /// Next slot to overwrite; wraps from 47 back to 0.
            /// </summary>
            byte ptr;
            /// <summary>
            /// Becomes true when ptr first wraps, after which each new sample replaces the oldest
            /// one.
            /// </summary>
            bool full;
            byte offset;

            /// <summary>
            /// Needed because an array of this struct starts with default elements whose values
            /// array is null; each element has to be assigned from this constructor before getMean
            /// or reset is called.
            /// </summary>
            public qorMean_t()
            {
                values = new byte[CountMovingAverageFilter];
                acc = 0;
                ptr = 0;
                full = false;
                offset = CountMovingAverageFilter / 6;
            }

            /// <summary>
            /// Worked example after warm-up: samples 50 then 70 give 50 / 1 = 50, then 120 / 2 =
            /// 60. From the 49th stored sample on, the oldest is subtracted and the sum divides by
            /// 48. Integer division truncates, so a sum of 121 over 2 samples gives 60.
            /// </summary>
            public byte getMean(byte lastQorS)
            {
                if (offset > 0)
                {
                    offset--;
                    return 0;
                }
                // The slot is read before it is overwritten so its value can be taken out of acc
                // once the ring is full; before that the slot still holds 0 and is not subtracted.
                byte oldest = values[ptr];
                values[ptr] = lastQorS;
                byte pPrev = ptr;
                if (++ptr >= values.Length)
                {
                    ptr = 0;
                }
                acc += values[pPrev];
                if (full)
                {
                    // After the first wrap, the value just overwritten was the oldest in the ring and
                    // is taken out of the sum. This keeps acc a running window sum.
                    acc -= oldest;
                }
                // On the first pass the divisor is pPrev + 1, the count stored so far; for
                // example, the third stored sample gives pPrev = 2 and a divisor of 3. The 48th
                // call still uses pPrev + 1 = 48, because full is only set after this line.
                byte mean = (byte)(acc / ((full) ? values.Length : pPrev + 1));
                if (ptr == 0)
                {
                    full = true;
                }
                return mean;
            }
            /// <summary>
            /// Clears samples and sum and restarts the 8-call warm-up, so the mean reads 0 again
            /// for the next 8 linked samples.
            /// </summary>
            public void reset()
            {
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = 0;
                }
                ptr = 0;
                acc = 0;
                full = false;
                offset = CountMovingAverageFilter / 6;
            }
        }
        /// <summary>
        /// Indexed by Rx row number. These are created lazily on the first refresh that has
        /// rxSlots, and recreated when more Rx slots are reported than they can hold.
        /// </summary>
        qorMean_t[] qorMeanJ;
        /// <summary>
        /// Same as qorMeanJ, for the QOR-S score.
        /// </summary>
        qorMean_t[] qorMeanS;
        /// <summary>
        /// Link state of each Rx row on the previous refresh, used to spot a change from linked to
        /// unlinked.
        /// </summary>
        bool[] lastRxLink;
        /// <summary>
        /// Slot counts the grids were last built for; both start at 0, so the first nonzero count
        /// reported builds the rows.
        /// </summary>
        byte lastRxSlotNum, lastTxSlotNum;

        /// <summary>
        /// Always false for this form, whatever the edit bar's state.
        /// </summary>
        public override bool EditModeActive
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// If there is no device object, the form disposes itself and never subscribes, so every
        /// handler below must still cope with callavia being null.
        /// </summary>
        public formAes67Module(ref callavia_device callaviaObj)
        {
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }
            InitializeComponent();
            callavia = callaviaObj;
            // Paired with the unsubscribe in formAes67Module_FormClosing.
            callavia.OnDateEvent += OnDateEventHandler;

            // The delay-request checkbox can only be used when the device firmware's numeric
            // version is above 1_010_007; otherwise it stays disabled as the designer set it.
            meldarelCheckPtpDisableDelayRequest.Enabled = callavia.Config.device.fwVersionNumeric > 1_010_007;
        }

        /// <summary>
        /// Detaches from the device event so the device no longer calls into this form after it
        /// closes; skipped when no device was given.
        /// </summary>
        private void formAes67Module_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callavia != null)
            {
                callavia.OnDateEvent -= OnDateEventHandler;
            }
        }

        /// <summary>
        /// Raised by the device; it only sets flags, and the timer tick does the redraw and, when
        /// allowed, reloads the PTP controls from Config.
        /// </summary>
        private void OnDateEventHandler(object? sender, EventArgs e)
        {
            updatePending = true;
            updateConfig = true;
        }

        /// <summary>
        /// updatePending starts true and is also set on every tick, so the grids redraw each tick.
        /// Because updateConfig starts true, the first eligible tick fills the PTP controls.
        /// </summary>
        bool updatePending = true;
        bool updateConfig = true;
        /// <summary>
        /// MinValue makes the drawDelayMs check pass at once.
        /// </summary>
        DateTime lastSetCommand = DateTime.MinValue;

        /// <summary>
        /// Clears the local QOR averages before asking the device to reset its counters. With no
        /// arrays yet, qorMeanJ?.Length is null and i &lt; null is false, so the loops are skipped.
        /// </summary>
        private void btnResetStats_Click(object sender, EventArgs e)
        {
            if (callavia == null)
                return;

            if (callavia.ConnectionOpen == false)
                return;

            for (int i = 0; i < qorMeanJ?.Length; i++)
            {
                qorMeanJ[i].reset();
            }
            for (int i = 0; i < qorMeanS?.Length; i++)
            {
                qorMeanS[i].reset();
            }
            callavia.SetAesStatsReset();
        }

        /// <summary>
        /// Shared by all four grids so they show data without a highlighted selection.
        /// </summary>
        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            //Borramos la seleccion
            if (sender is not DataGridView)
                return;
            ((DataGridView)sender).ClearSelection();
        }
        /// <summary>
        /// Puts all six PTP controls in or out of edit mode together, then handles leaving it:
        /// cancelling reloads from Config, and confirming sends any changes.
        /// </summary>
        private void meldarelEditBar_EditModeChanged(bool editModeActive, bool confirmChanges)
        {
            meldarelTextPtpIp.EditModeActive = editModeActive;
            meldarelNumPtpDomain.EditModeActive = editModeActive;
            meldarelNumPtpPrio1.EditModeActive = editModeActive;
            meldarelNumPtpPrio2.EditModeActive = editModeActive;
            meldarelCheckPtpSlaveOnly.EditModeActive = editModeActive;
            meldarelCheckPtpDisableDelayRequest.EditModeActive = editModeActive;

            if (editModeActive == false && confirmChanges == false)
            {
                //SALIMOS SIN CONFIRMAR
                updateConfig = true;
                // Called directly so cancelled edits are replaced without waiting for the timer;
                // this also sends one of the two requests and flips toggle. If a set was sent less
                // than drawDelayMs ago, this call skips the reload and leaves updateConfig true,
                // and the reset of lastSetCommand just below lets the next tick do it.
                timerRefresco_Tick(null,null);
                lastSetCommand = DateTime.MinValue; //Forzamos relectura
            }

            if (editModeActive == false && confirmChanges == true)
            {
                //SALIMOS CONFIRMANDO
                //comprobamos si ha habodo cambios
                callavia_device.PtpConfig_t ptpConfig = new();
                // Nothing is sent unless at least one control reports changes; then all six values
                // are sent, changed or not. The designer limits the numeric controls to 0–255, so
                // the byte casts keep the value.
                if (meldarelTextPtpIp.GotChanges ||
                meldarelNumPtpDomain.GotChanges ||
                meldarelNumPtpPrio1.GotChanges ||
                meldarelNumPtpPrio2.GotChanges ||
                meldarelCheckPtpSlaveOnly.GotChanges ||
                meldarelCheckPtpDisableDelayRequest.GotChanges)
                {
                    ptpConfig.multicastAddr = meldarelTextPtpIp.ValueText;
                    ptpConfig.domainNumber = (byte)meldarelNumPtpDomain.Value;
                    ptpConfig.priority1 = (byte)meldarelNumPtpPrio1.Value;
                    ptpConfig.priority2 = (byte)meldarelNumPtpPrio2.Value;
                    ptpConfig.slaveOnly = meldarelCheckPtpSlaveOnly.Checked;
                    ptpConfig.disableDelayRequest = meldarelCheckPtpDisableDelayRequest.Checked;

                    //el valor no se actualiza en la configuracion
                    callavia?.SetPtpConfig(ptpConfig);
                    // Starts the drawDelayMs window during which ticks do not reload the controls
                    // from Config.
                    lastSetCommand = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Also called directly with null arguments from the edit-bar handler, so it must not use
        /// sender or e.
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null)
                return;

            if (callavia.ConnectionOpen == false)
                return;

            // The assignment sits inside the condition: the first tick sets toggle true and
            // requests vumeters, and the next sets it false and requests runtime info. Each
            // request therefore goes out every second tick, every 400 ms at the designer's 200 ms
            // interval.
            if (toggle = !toggle)
            {
                callavia.RequestAudioVumeters();
            }
            else
            {
                callavia.RequestAesLiteRuntimeInfo();
            }
            updatePending = true;  //force refresh

            //Actualizamos los datos de la interfaz
            if (updatePending)
            {
                // The grids are redrawn from callavia.Runtime as it stands when this runs.
                updatePtpDataGrid();
                UpdateAesDataGrid();
                updateVumetersDataGrid();
                updatePending = false;
            }

            // The PTP controls are never overwritten while the user is editing them.
            if (updateConfig && !meldarelEditBar1.EditModeActive)
            {
                if ((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
                {
                    //Solo actualizamos gui si la ultima modificacion fue transmitida hace mas de 1 segundo
                    updateConfig = false;

                    // updateConfig is cleared before copying, so one event leads to one reload; a
                    // later OnDateEvent or cancel sets it again.
                    meldarelTextPtpIp.ValueText = callavia.Config.ptp.multicastAddr;
                    meldarelNumPtpDomain.Value = callavia.Config.ptp.domainNumber;
                    meldarelNumPtpPrio1.Value = callavia.Config.ptp.priority1;
                    meldarelNumPtpPrio2.Value = callavia.Config.ptp.priority2;
                    meldarelCheckPtpSlaveOnly.Checked =  callavia.Config.ptp.slaveOnly;
                    meldarelCheckPtpDisableDelayRequest.Checked = callavia.Config.ptp.disableDelayRequest;
                }
            }
        }
        /// <summary>
        /// Rebinds dgPtp to a one-element list holding the current PTP runtime struct, so the grid
        /// shows one row whose columns come from that struct's public properties.
        /// </summary>
        private void updatePtpDataGrid()
        {
            if (callavia == null)
                return;
            if (callavia.ConnectionOpen == false)
                return;

            //Actualizamos las lineas del datgrid
            List<callavia_device.AesLiteRuntimeInfo_t.PtpLiteRuntimeInfo_t> ptpLiteInfos =
                new List<callavia_device.AesLiteRuntimeInfo_t.PtpLiteRuntimeInfo_t>()
                {
                   callavia.Runtime.aesLiteInfo.ptp
                };

            if (ptpLiteInfos.Count > 0)
            {
                // Clearing DataSource first makes the rebind regenerate the columns, which is why
                // the header text, format and sizing below are reapplied on every call.
                dgPtp.DataSource = null;
                try
                {
                    dgPtp.DataSource = ptpLiteInfos;
                }
                catch
                {
                    dgPtp.Columns.Clear();
                }
                // These lookups depend on the struct having properties named Offset and Delay.
                // Format N0 adds group separators and no decimals; for example, 1234567 shows as
                // 1,234,567 in an en-US culture.
                dgPtp.Columns["Offset"].HeaderText = "Offset (ns)";
                dgPtp.Columns["Offset"].DefaultCellStyle.Format = "N0";
                dgPtp.Columns["Delay"].HeaderText = "Delay (ns)";
                dgPtp.Columns["Delay"].DefaultCellStyle.Format = "N0";
                //formateamos 
                for (int i = 0; i < dgPtp.Columns.Count; i++)
                {
                    // The last column fills the remaining width; the others size to their
                    // contents.
                    if (i == dgPtp.Columns.Count - 1)
                        dgPtp.Columns[i].AutoSizeMode =
                           DataGridViewAutoSizeColumnMode.Fill;
                    else
                        dgPtp.Columns[i].AutoSizeMode =
                           DataGridViewAutoSizeColumnMode.AllCells;
                }

            }

        }

        /// <summary>
        /// Fills the Rx and Tx grids, one row per slot. Rows are rebuilt only when the reported
        /// slot count changes; cell values are rewritten on each call.
        /// </summary>
        private void UpdateAesDataGrid()
        {
            if (callavia == null)
                return;
            if (callavia.ConnectionOpen == false)
                return;
            if (callavia.Runtime.aesLiteInfo.rxSlotsNum != lastRxSlotNum)
            {
                // Clearing drops every row; for a count of 0 the grid stays empty.
                dgAesRx.Rows.Clear();
                if (callavia.Runtime.aesLiteInfo.rxSlotsNum > 0)
                {
                    // Rows.Add(int) adds that many empty rows. Header tooltips are set here, each
                    // time the rows are rebuilt.
                    dgAesRx.Rows.Add(callavia.Runtime.aesLiteInfo.rxSlotsNum);
                    dgAesRx.ShowCellToolTips = true;
                    dgAesRx.Columns[colRxQorJ1.Index].HeaderCell.ToolTipText =
                        "Jitter score (0–100) affecting AES67 packet timing." + Environment.NewLine +
                        "Reflects inter-packet timing precision over a 1s average.";
                    dgAesRx.Columns[colRxQorJMean.Index].HeaderCell.ToolTipText = dgAesRx.Columns[colRxQorJMean.Index].HeaderCell.ToolTipText =
                        "Jitter score (0–100) affecting AES67 packet timing." + Environment.NewLine +
                        "Reflects inter-packet timing precision over a 24s average.";
                    dgAesRx.Columns[colRxQorS1.Index].HeaderCell.ToolTipText =
                        "Synchronization score (0–100) of received AES67 packets relative to the PTP clock." + Environment.NewLine +
                        "1s average";
                    dgAesRx.Columns[colRxQorSMean.Index].HeaderCell.ToolTipText =
                        "Synchronization score (0–100) of received AES67 packets relative to the PTP clock." + Environment.NewLine +
                        "24s average";
                    dgAesRx.Columns[colRxLost.Index].HeaderCell.ToolTipText =
                        "Lost packets detected by RTP sequence gaps.";
                    dgAesRx.Columns[colRxOutOfTime.Index].HeaderCell.ToolTipText =
                        "Discarded packets due to PTP clock misalignment.";
                }
                // Recorded after rebuilding so the next call skips this block until the count
                // changes again.
                lastRxSlotNum = callavia.Runtime.aesLiteInfo.rxSlotsNum;
            }

            if (callavia.Runtime.aesLiteInfo.txSlotsNum != lastTxSlotNum)
            {
                dgAesTx.Rows.Clear();
                if (callavia.Runtime.aesLiteInfo.txSlotsNum > 0)
                    dgAesTx.Rows.Add(callavia.Runtime.aesLiteInfo.txSlotsNum);
                lastTxSlotNum = callavia.Runtime.aesLiteInfo.txSlotsNum;
            }

            // For firmware numeric versions up to 1_000_103 the QOR-S columns are hidden; their
            // cells are filled further down only above that version.
            if (callavia.Config.device.fwVersionNumeric <= 1_000_103)
            {
                dgAesRx.Columns[colRxQorS1.Index].Visible = false;
                dgAesRx.Columns[colRxQorSMean.Index].Visible = false;
            }

            //rellenamos la tabla
            if (callavia.Runtime.aesLiteInfo.rxSlots != null)
            {
                // Indexes dgAesRx.Rows, rxConfigs and phyOutputs by rowNum, so each needs at least
                // rxSlots.Length entries.
                for (int rowNum = 0; rowNum < callavia.Runtime.aesLiteInfo.rxSlots.Length; rowNum++)
                {
                    DataGridViewRow row = dgAesRx.Rows[rowNum];
                    //Actualizamos la media de qorJ
                    if (qorMeanJ == null || qorMeanJ.Length < callavia.Runtime.aesLiteInfo.rxSlots.Length)
                    {
                        // Reallocating discards all running averages. Each element is built with
                        // the constructor so its ring buffer exists.
                        qorMeanJ = new qorMean_t[callavia.Runtime.aesLiteInfo.rxSlots.Length];
                        for (int i = 0; i < callavia.Runtime.aesLiteInfo.rxSlots.Length; i++)
                        {
                            qorMeanJ[i] = new qorMean_t();
                        }
                    }
                    if (qorMeanS == null || qorMeanS.Length < callavia.Runtime.aesLiteInfo.rxSlots.Length)
                    {
                        qorMeanS = new qorMean_t[callavia.Runtime.aesLiteInfo.rxSlots.Length];
                        for (int i = 0; i < callavia.Runtime.aesLiteInfo.rxSlots.Length; i++)
                        {
                            qorMeanS[i] = new qorMean_t();
                        }
                    }
                    if (lastRxLink == null || lastRxLink.Length < callavia.Runtime.aesLiteInfo.rxSlots.Length)
                    {
                        // A new array starts all false, so no link drop is seen on the first
                        // refresh after it is created.
                        lastRxLink = new bool[callavia.Runtime.aesLiteInfo.rxSlots.Length];
                    }
                    //dejamos la tabla igual si el ip de recepcion es desconocido
                    if (callavia.Runtime.aesLiteInfo.rxConfigs[rowNum].ip != "0.0.0.0")
                    {
                        // Row 0 shows 0 when monitorBtnId is nonzero, or when both domainUID and
                        // clusterID are nonzero; otherwise it shows the configured stream id. The
                        // check below turns the 0 into "-".
                        if (rowNum == 0)
                            //Pista 0 suele pertenecer a aes67 no dante bundle
                            row.Cells[colRxStreamId.Index].Value =
                                (callavia.Config.acsinet.monitorBtnId != 0 ||
                                 (callavia.Config.acsinet.domainUID != 0 && callavia.Config.hub.clusterID != 0)) ?
                                0 : callavia.Config.audio.phyOutputs[rowNum].aes_RX.streamId.ToString();
                        else
                            row.Cells[colRxStreamId.Index].Value =
                                callavia.Config.audio.phyOutputs[rowNum].aes_RX.streamId.ToString();
                        // Catches both the integer 0 from the branch above and a configured stream
                        // id of "0", since ToString gives "0" for either.
                        if (row.Cells[colRxStreamId.Index].Value != null && row.Cells[colRxStreamId.Index].Value.ToString() == "0")
                            row.Cells[colRxStreamId.Index].Value = "-";
                        callavia_device.AesLiteRuntimeInfo_t.RxSlotLiteRuntimeInfo_t rxInfo = callavia.Runtime.aesLiteInfo.rxSlots[rowNum];
                        row.Cells[colRxStreamIp.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[rowNum].ip;
                        row.Cells[colRxStreamPort.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[rowNum].port.ToString();
                        row.Cells[colRxChannel.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[rowNum].channelId.ToString();
                        row.Cells[colRxLink.Index].Value = rxInfo.linked;
                        // On a change from linked to unlinked, both averages restart, so after
                        // relinking they begin with a fresh warm-up.
                        if (rxInfo.linked == false && lastRxLink[rowNum] == true)
                        {
                            qorMeanJ[rowNum].reset();
                            qorMeanS[rowNum].reset();
                        }
                        lastRxLink[rowNum] = rxInfo.linked;
                        row.Cells[colRxEncrypted.Index].Value = rxInfo.encrypted;
                        // Row 0 uses the first AES67 input vumeter; every other row uses the
                        // second.
                        row.Cells[colVum.Index].Value =
                            (rowNum == 0) ? callavia.Runtime.audioVumeters.input.Aes67_1 : callavia.Runtime.audioVumeters.input.Aes67_2;
                        row.Cells[colRxQorJ1.Index].Value = rxInfo.qorJ.ToString();
                        // The average only advances while linked; unlinked rows show 0 and keep
                        // their buffer until the reset above.
                        if (rxInfo.linked)
                        {
                            row.Cells[colRxQorJMean.Index].Value = qorMeanJ[rowNum].getMean(rxInfo.qorJ);
                        }
                        else
                        {
                            row.Cells[colRxQorJMean.Index].Value = 0;
                        }
                        // Above this firmware threshold the lost and out-of-time counts are filled
                        // as well.
                        if(callavia.Config.device.fwVersionNumeric > 1_000_103)
                        {
                            row.Cells[colRxQorS1.Index].Value = rxInfo.qorS.ToString();
                            if (rxInfo.linked)
                            {
                                row.Cells[colRxQorSMean.Index].Value = qorMeanS[rowNum].getMean(rxInfo.qorS);
                            }
                            else
                            {
                                row.Cells[colRxQorSMean.Index].Value = 0;
                            }

                            row.Cells[colRxLost.Index].Value = rxInfo.totalLost.ToString();
                            row.Cells[colRxOutOfTime.Index].Value = rxInfo.outOfTime.ToString();

                        }
                            
                    }
                    else
                    {
                        for (int h = 0; h < dgAesRx.ColumnCount; h++)
                        {
                            if (row.Cells[h].GetType() == typeof(DataGridViewTextBoxCell))
                            {
                                row.Cells[h].Value = "-";
                            }
                            else if (row.Cells[h].GetType() == typeof(DataGridViewCheckBoxCell))
                            {
                                row.Cells[h].Value = false;
                            }
                        }
                    }
                }
            }
            if (callavia.Runtime.aesLiteInfo.txSlots != null)
            {
                for (int rowNum = 0; rowNum < callavia.Runtime.aesLiteInfo.txSlots.Length; rowNum++)
                {
                    // Relies on txSlots having no more entries than the rows built from
                    // txSlotsNum; txConfigs and phyInputs are indexed the same way.
                    DataGridViewRow row = dgAesTx.Rows[rowNum];
                    //dejamos la tabla igual si el numero de canales de transmisión es 0
                    if (callavia.Runtime.aesLiteInfo.txSlots[rowNum].chNum > 0)
                    {
                        // Row 1 shows 0 when either domainUID or clusterID is nonzero, whereas the
                        // Rx row 0 rule needs both, or a nonzero monitorBtnId.
                        if (rowNum == 1)
                            //Pista 1 suele pertenecer a aes67 y no dante bundle
                            row.Cells[colTxStreamId.Index].Value =
                                (callavia.Config.acsinet.domainUID != 0 || callavia.Config.hub.clusterID != 0) ?
                                0 : callavia.Config.audio.phyInputs[rowNum].aes_TX.streamId.ToString();
                        else
                            row.Cells[colTxStreamId.Index].Value =
                                callavia.Config.audio.phyInputs[rowNum].aes_TX.streamId.ToString();
                        // colRxStreamId.Index is used on a Tx row. Both stream-id columns are the
                        // third column of their grid, so this turns a 0 in the Tx stream-id cell
                        // into "-". Reordering either grid's columns would break that match.
                        if (row.Cells[colRxStreamId.Index].Value != null && row.Cells[colRxStreamId.Index].Value.ToString() == "0")
                            row.Cells[colRxStreamId.Index].Value = "-";
                        callavia_device.AesLiteRuntimeInfo_t.TxSlotLiteRuntimeInfo_t txInfo = callavia.Runtime.aesLiteInfo.txSlots[rowNum];
                        row.Cells[colTxStreamIp.Index].Value = callavia.Runtime.aesLiteInfo.txConfigs[rowNum].ip;
                        row.Cells[colTxStreamPort.Index].Value = callavia.Runtime.aesLiteInfo.txConfigs[rowNum].port.ToString();
                        row.Cells[colTxChNum.Index].Value = txInfo.chNum;
                        row.Cells[colTxTransmit.Index].Value = txInfo.transmitting;
                        row.Cells[colTxEncrypted.Index].Value = txInfo.encrypted;
                        row.Cells[colTxSap.Index].Value = txInfo.sapAnnouncing;
                        row.Cells[colTxOutOfTime.Index].Value = txInfo.outOfTime;
                        row.Cells[colTxSendFails.Index].Value = txInfo.sendFails;
                        row.Cells[colVumTx.Index].Value =
                                (rowNum == 0) ? callavia.Runtime.audioVumeters.output.Aes67_1 : callavia.Runtime.audioVumeters.output.Aes67_2;
                    }
                    else
                    {
                        // Slots with zero channels are blanked the same way as Rx rows with an
                        // unknown IP.
                        for (int h = 0; h < dgAesTx.ColumnCount; h++)
                        {
                            if (row.Cells[h].GetType() == typeof(DataGridViewTextBoxCell))
                            {
                                row.Cells[h].Value = "-";
                            }
                            else if (row.Cells[h].GetType() == typeof(DataGridViewCheckBoxCell))
                            {
                                row.Cells[h].Value = false;
                            }
                        }
                    }
                    // Above this firmware version the Tx Out Of Time column is hidden; it is set
                    // again for each row.
                    if (callavia.Config.device.fwVersionNumeric > 1_000_103)
                    {
                        dgAesTx.Columns[colTxOutOfTime.Index].Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the line and ACSI input and output vumeter readings in the single row of
        /// dgVumeters.
        /// </summary>
        private void updateVumetersDataGrid()
        {
            if (callavia == null)
                return;
            if (callavia.ConnectionOpen == false)
                return;

            // The row is added once; later calls only rewrite its four cells.
            if (!initDone)
            {
                dgVumeters.Rows.Add(1);
                initDone = true;
            }
            DataGridViewRow row = dgVumeters.Rows[0];

            callavia_device.AudioVumeters_t.InputVumeters_t lecturas = callavia.Runtime.audioVumeters.input;
            callavia_device.AudioVumeters_t.OutputVumeters_t lecturas2 = callavia.Runtime.audioVumeters.output;
            row.Cells[colInput1.Index].Value = lecturas.Line.ToString();
            row.Cells[colInput2.Index].Value = lecturas.Acsi.ToString();
            row.Cells[colOutput1.Index].Value = lecturas2.Line.ToString();
            row.Cells[colOutput2.Index].Value = lecturas2.Acsi.ToString();
        }
    }
}
