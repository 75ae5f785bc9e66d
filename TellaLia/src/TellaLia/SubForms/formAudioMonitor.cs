/*
 * Polls a callavia_device on a 250 ms timer and shows its physical vumeters, PTP status and AES67
 * Rx/Tx slot figures in four read-only grids. Each tick sends one of two requests, alternating, so
 * vumeters and AES runtime info are each requested every 500 ms. The grids are then redrawn from
 * whatever callavia.Runtime holds at that moment, so a reply arriving later shows up on a
 * following tick. The device's OnDateEvent and each tick set updatePending, and the tick clears it
 * after redrawing. The event subscription made in the constructor is removed in FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelraRo;
using static BelraRo.callavia_device;

namespace TellaLia.SubForms
{
    public partial class formAudioMonitor : BaseForm
    {
        /// <summary>
        /// Device shared with the caller; it stays null when the constructor receives null, and
        /// every handler below then returns at once.
        /// </summary>
        private callavia_device callavia;
        /// <summary>
        /// Flipped on every tick to choose which request the tick sends.
        /// </summary>
        private bool toggle = false;
        public override bool EditModeActive { get { return false; } }
        /// <summary>
        /// Set by the device event, by edit-mode changes and by each tick; cleared once all three
        /// grids are redrawn.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Whether the vumeter grid's single row has been created.
        /// </summary>
        private bool initDone = false;


        public formAudioMonitor(ref callavia_device callaviaObj)
        {
            // A null device makes the form dispose itself before InitializeComponent, so no
            // controls or subscription are ever created.
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();

            callavia = callaviaObj;
            // Must be paired with the unsubscribe in FormClosing, or the device's event keeps a
            // reference to this form and keeps calling the handler after it closes.
            callavia.OnDateEvent += OnDateEventHandler;
        }

        private void formAudioMonitor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callavia != null)
            {
                callavia.OnDateEvent -= OnDateEventHandler;
            }
        }

        /// <summary>
        /// Only raises the flag; the grids are redrawn on the next timer tick, not here.
        /// </summary>
        private void OnDateEventHandler(object sender, EventArgs e)      // Update Pending
        {
            updatePending = true;
        }

        private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
        {
            updatePending = true;
        }

        private void btnResetStats_Click(object sender, EventArgs e)
        {
            if (callavia == null) return;
            // The reset request is sent only while the device connection is open; otherwise the
            // click does nothing.
            if (!callavia.ConnectionOpen) return;
            callavia.SetAesStatsReset();
        }

        private void dgVumeters_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing the selection on every change keeps the grid display-only with no
            // highlighted cell; the other three grids do the same.
            dgVumeters.ClearSelection();
        }

        private void dgPtp_SelectionChanged(object sender, EventArgs e)
        {
            dgPtp.ClearSelection();
        }

        private void dgAesRx_SelectionChanged(object sender, EventArgs e)
        {
            dgAesRx.ClearSelection();
        }

        private void dgAesTx_SelectionChanged(object sender, EventArgs e)
        {
            dgAesTx.ClearSelection();
        }

        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // The assignment flips toggle before it is tested: starting from false, the first tick
            // sets it true and requests vumeters, the second sets it false and requests AES
            // runtime info, and so on.
            if ((toggle = !toggle))
            {
                callavia.RequestAudioVumeters();
            }
            else
            {
                callavia.RequestAesLiteRuntimeInfo();
            }

            // Because the flag is set here just before it is tested, every tick with an open
            // connection redraws all three grids.
            updatePending = true;

            // Force to update the datagrids as soon as possible
            // Otherwise, when the user presses a button, the async updates of the 
            // Vumeters and the aes67 runtime data can take up to 500ms to be done.
            if (updatePending) { 
                updatePtpDataGrid(); 
                UpdateAesDataGrid(); 
                updateVumetersDataGrid(); 
                updatePending = false; 
            }

        }

        private void updatePtpDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // The single PTP struct is wrapped in a one-item list so the grid binds it as one row,
            // with columns generated from its members.
            var list = new List<AesLiteRuntimeInfo_t.PtpLiteRuntimeInfo_t>();
            list.Add(callavia.Runtime.aesLiteInfo.ptp);

            if (list.Count > 0)
            {
                // Clearing DataSource first forces the grid to rebind and regenerate its columns
                // on each refresh.
                dgPtp.DataSource = null;
                try
                {
                    dgPtp.DataSource = list;
                }
                catch
                {
                    dgPtp.Columns.Clear();
                }

                // PtpRuntime_t
                dgPtp.Columns["Offset"].HeaderText = "Offset (ns)";
                dgPtp.Columns["Delay"].HeaderText = "Delay (ns)";

                // The last column fills the remaining width; the others size to their contents.
                for (int i = 0; i < dgPtp.Columns.Count; i++)
                {
                    if (i == (dgPtp.Columns.Count - 1))
                    {
                        dgPtp.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    else
                    {
                        dgPtp.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    }
                }
            }
        }

        private void UpdateAesDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // Both grids are rebuilt from scratch on every call: Rows.Add(n) creates n empty rows
            // sized by the slot counts the device reported.
            dgAesRx.Rows.Clear();
            dgAesTx.Rows.Clear();

            if (callavia.Runtime.aesLiteInfo.rxSlotsNum > 0) dgAesRx.Rows.Add(callavia.Runtime.aesLiteInfo.rxSlotsNum);
            if (callavia.Runtime.aesLiteInfo.txSlotsNum > 0) dgAesTx.Rows.Add(callavia.Runtime.aesLiteInfo.txSlotsNum);

            if (callavia.Runtime.aesLiteInfo.rxSlots != null && callavia.Runtime.aesLiteInfo.rxSlots.Length > 0)
            {
                for (int i = 0; i < callavia.Runtime.aesLiteInfo.rxSlots.Length && i < callavia.Runtime.aesLiteInfo.rxSlotsNum; i++)
                {
                    // Row i exists only if the device reported rxSlotsNum greater than i. The
                    // loop stops at the smaller of the array length and the reported count.
                    var row_slot = dgAesRx.Rows[i];

                    // Rx slot i is paired with the config of physical output i; a slot whose rx
                    // mode is DISABLED shows "-" in its text cells instead of stream data.
                    if (callavia.Config.audio.phyOutputs[i].aes_RX.rxMode != AudioConfig_t.callavia_aes_rx_modes_t.DISABLED)
                    {
                        var rxConfig = callavia.Runtime.aesLiteInfo.rxConfigs[i];
                        row_slot.Cells[colRxStreamId.Index].Value = callavia.Config.audio.phyOutputs[i].aes_RX.streamId.ToString();

                        var rxSlot = callavia.Runtime.aesLiteInfo.rxSlots[i];
                        row_slot.Cells[colRxStreamIp.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[i].ip;
                        row_slot.Cells[colRxStreamPort.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[i].port.ToString();
                        row_slot.Cells[colRxChannel.Index].Value = callavia.Runtime.aesLiteInfo.rxConfigs[i].channelId.ToString();

                        row_slot.Cells[colRxLink.Index].Value = rxSlot.linked;
                        row_slot.Cells[colRxEncrypted.Index].Value = rxSlot.encrypted;

                        // Slot 0 shows the Aes67_1 input meter, and every other slot shows
                        // Aes67_2.
                        row_slot.Cells[colVum.Index].Value = (i == 0) ? callavia.Runtime.audioVumeters.input.Aes67_1 : callavia.Runtime.audioVumeters.input.Aes67_2;

                        row_slot.Cells[colRxQors1.Index].Value = rxSlot.qorsMean1.ToString();
                        row_slot.Cells[colRxQors2.Index].Value = rxSlot.qorsMean2.ToString();
                        row_slot.Cells[colRxQors3.Index].Value = rxSlot.qorsMean3.ToString();
                        row_slot.Cells[colRxLost.Index].Value = rxSlot.totalLost.ToString();
                        row_slot.Cells[colRxOutOfTime.Index].Value = rxSlot.outOfTime.ToString();
                    }
                    else
                    {
                        // reset all text cells
                        for (int c = 0; c < dgAesRx.ColumnCount; c++)
                        {
                            // The exact type check skips checkbox cells, which stay unset after
                            // the Rows.Clear above.
                            if (row_slot.Cells[c].GetType() == typeof(DataGridViewTextBoxCell))
                            {
                                row_slot.Cells[c].Value = "-";
                            }
                        }
                    }
                }
            }

            if (callavia.Runtime.aesLiteInfo.txSlots != null && callavia.Runtime.aesLiteInfo.txSlots.Length > 0)
            {
                // Same bound as the Rx loop: at most min(txSlots.Length, txSlotsNum) rows; for
                // example, 2 reported slots with a 2-element array fill rows 0 and 1.
                for (int i = 0; i < callavia.Runtime.aesLiteInfo.txSlots.Length && i < callavia.Runtime.aesLiteInfo.txSlotsNum; i++)
                {
                    var row_slot = dgAesTx.Rows[i];

                    // A Tx slot counts as active when it reports at least one channel; it is
                    // paired with the config of physical input i.
                    if (callavia.Runtime.aesLiteInfo.txSlots[i].chNum > 0)
                    {
                        row_slot.Cells[colTxStreamId.Index].Value = callavia.Config.audio.phyInputs[i].aes_TX.streamId.ToString();

                        var txSlot = callavia.Runtime.aesLiteInfo.txSlots[i];
                        row_slot.Cells[colTxStreamIp.Index].Value = callavia.Runtime.aesLiteInfo.txConfigs[i].ip;
                        row_slot.Cells[colTxStreamPort.Index].Value = callavia.Runtime.aesLiteInfo.txConfigs[i].port.ToString();
                        row_slot.Cells[colTxChNum.Index].Value = txSlot.chNum;
                        row_slot.Cells[colTxTransmit.Index].Value = txSlot.transmitting;
                        row_slot.Cells[colTxEncrypted.Index].Value = txSlot.encrypted;
                        row_slot.Cells[colTxSap.Index].Value = txSlot.sapAnnouncing;
                        row_slot.Cells[colTxOutOfTime.Index].Value = txSlot.outOfTime;
                        row_slot.Cells[colTxSendFails.Index].Value = txSlot.sendFails;

                        // Slot 0 shows the Aes67_1 output meter, and every other slot shows
                        // Aes67_2.
                        row_slot.Cells[colVumTx.Index].Value = (i == 0) ? callavia.Runtime.audioVumeters.output.Aes67_1 : callavia.Runtime.audioVumeters.output.Aes67_2;
                    }
                    else
                    {
                        // reset all text cells
                        for (int c = 0; c < dgAesTx.ColumnCount; c++)
                        {
                            if (row_slot.Cells[c].GetType() == typeof(DataGridViewTextBoxCell))
                            {
                                row_slot.Cells[c].Value = "-";
                            }
                        }
                    }
                }
            }
        }

        private void updateVumetersDataGrid()
        {
            if (callavia == null) return;
            if (!callavia.ConnectionOpen) return;

            // Init needed for AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells; to work
            if (!initDone)
            {
                // Adds one empty row; later calls reuse it and only overwrite its cells.
                dgVumeters.Rows.Add(1);
                initDone = true;
            }

            var row = dgVumeters.Rows[0];

            var iv = callavia.Runtime.audioVumeters.input;
            var ov = callavia.Runtime.audioVumeters.output;

            // Inputs fill the first two columns and outputs the last two, each as the text of the
            // current Line or Acsi reading.
            row.Cells[colInput1.Index].Value = iv.Line.ToString();
            row.Cells[colInput2.Index].Value = iv.Acsi.ToString();
            row.Cells[colOutput1.Index].Value = ov.Line.ToString();
            row.Cells[colOutput2.Index].Value = ov.Acsi.ToString();
        }
    }
}
