/*
 * Shows and edits the local ACSI bus of a connected device: a device table merged from the
 * device's stored configuration and its discovered devices, the plug-and-play and bus topology
 * settings, and a log of ACSINet talk operations. A 500 ms timer drives the form: it requests
 * talk-monitor data while that grid is visible, redraws the device table when the device reports
 * new data, rebuilds the talk log after a refresh event, and keeps the edit bar, topology combo
 * and cluster-receiver warnings in step. Edit mode hides the talk log, lists every address and
 * unlocks cells; leaving it with confirmation validates each installed row and sends one complete
 * bus configuration. The Automatico flag is raised around programmatic grid writes so the
 * cell-change handler reacts only to user edits, and virtual mic addresses set from outside lock
 * and relabel their rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using BelraRo;
using static TelteTor.NexoAcsinetModeHelper;


namespace TellaLia.SubForms;

public class formAcsiBus : BaseForm
{
    // Combobox index relationship with actual hardware value
    private const int ComboTopologyIndexSingle = 0;
    /// <summary>
    /// Positions in comboBoxLocalAcsiBusMode: the designer adds the single-branch text first and
    /// the dual-branch text second, so these indexes must follow that item order. Only index 1 is
    /// ever translated to DUAL_BRANCH; any other selection is sent as SINGLE_BRANCH.
    /// </summary>
    private const int ComboTopologyIndexDual = 1;
    /// <summary>
    /// Device model shared with the rest of the program. It stays null when the constructor got
    /// null, and every handler checks for that before touching it.
    /// </summary>
    private callavia_device nexo;
    /// <summary>
    /// Must be set back to false after every programmatic write, otherwise the next user edit in
    /// the grid is ignored by dgDevices_CellValueChanged.
    /// </summary>
    private bool Automatico;                                            // Deshabilita las interrupciones por eventos automaticos
    
    /// <summary>
    /// Source of truth for the form's mode; the edit bar's own EditModeActive is kept in step with
    /// it by EnterEditMode and ExitEditMode.
    /// </summary>
    private bool editModeActive = false;                                // Indica si el modo de edición está activo
    /// <summary>
    /// Mode the grid rows were last laid out for, so UpdateFormLayout adds rows or resets colours
    /// only once per mode change and not on every call.
    /// </summary>
    private bool editModeActiveOnDataGrid = false;                      // Indica si el modo de edición está activo en el DataGrid
    /// <summary>
    /// Set by the cell-change handler; it is cleared on entering edit mode only when the form was
    /// not already editing.
    /// </summary>
    private bool gotChangesOnDevTable = false;                          // Indica si se hicieron cambios en la tabla de dispositivos
    public override bool EditModeActive { get { return editModeActive; } }


    #region Variables para mostrar el estado de vinculacion del PnP
    // Texto
    const string TEXT_NO_LINK = "No-link";
    /// <summary>
    /// Status texts written into the Link Status and Mic Status columns by UpdateDeviceOnDataGrid.
    /// </summary>
    const string TEXT_MISSING = "Missing";
    const string TEXT_LINKED = "Linked";
    const string TEXT_DISCOVERED = "Plug & Play";
    const string TEXT_NO_APPLY = "n/a";
    const string TEXT_EMPTY = "-";
    const string TEXT_OK = "Ok";
    const string TEXT_TALKING = "Talking";
    /// <summary>
    /// Wait after a configuration is sent before the timer reloads the plug-and-play checkbox and
    /// topology combo from the device, giving the device time to report the values just sent so the
    /// controls are not reset to the older config in between.
    /// </summary>
    const int drawDelayMs = 1000;

    #endregion
    #region Variables y eventos para monitoreo de la solicitud de palabra ACSINet

    /// <summary>
    /// Cap on talk log rows; when an insert goes past it, the bottom (oldest) row is dropped.
    /// </summary>
    const int TALK_MONITOR_MAX_ROWS = 100;
    /// <summary>
    /// Latest snapshot received from the device event; replaced whole on each event and read by
    /// UpdateTalkMonitorDataGrid on the timer thread.
    /// </summary>
    callavia_device.TalkMonitorRuntimeInfo_t TalkMonitor = new callavia_device.TalkMonitorRuntimeInfo_t();
    /// <summary>
    /// Set by the device event and cleared only after a rebuild, so a snapshot received during edit
    /// mode waits until edit mode ends.
    /// </summary>
    bool updateTalkMonitor = false;

    /// <summary>
    /// 0 means no address; a non-zero value is an ACSI address, and in edit mode its row is found
    /// at index address - 1.
    /// </summary>
    private int virtualMicAddr1 = 0;                                    // Dirección de microfono virtual ACSInet seleccionado como 1
    private int virtualMicAddr2 = 0;                                    // Dirección de microfono virtual ACSInet seleccionado como 2
    private callavia_device.AcsinetHubConfig_t.callavia_control_hub nexoHubType;
    /// <summary>
    /// When set, the hub form's own cluster-receiver state decides whether the local bus is
    /// blocked, instead of the device helper.
    /// </summary>
    private TelteTor.SubForms.formCallaviaHub nexoHubForm;

    /// <summary>
    /// Links the hub form used by IsLocalAcsiBusBlocked; until it is called the blocked check falls
    /// back to the device configuration.
    /// </summary>
    public void SetNexoHubForm(TelteTor.SubForms.formCallaviaHub hubForm)
    {
        nexoHubForm = hubForm;
    }
    #endregion
    #region Eventos para manejo de modo de edición

    /// <summary>
    /// Raised with false when the user switches the edit bar into edit mode; the handler does not
    /// call EnterEditMode itself.
    /// </summary>
    public event Action<bool> EditModeEnterEvent;
    /// <summary>
    /// Raised with the user's confirm choice when the edit bar leaves edit mode; ExitEditMode is
    /// public so the listener can apply it.
    /// </summary>
    public event Action<bool> EditModeExitEvent;
    #endregion

    /// <summary>
    /// Starts true so the first timer tick fills the device table; stays true until
    /// UpdateDataOnForm succeeds.
    /// </summary>
    private bool updatePending = true;
    /// <summary>
    /// Starts true so the first tick past drawDelayMs loads the plug-and-play checkbox and topology
    /// from the device.
    /// </summary>
    private bool updateCheck = true;
    /// <summary>
    /// MinValue makes the first delay check pass at once; it is set to now when a configuration is
    /// about to be sent.
    /// </summary>
    private DateTime lastSetCommand = DateTime.MinValue;
    /// <summary>
    /// Order matters: ParseDevModelToComboBoxValue maps MPS_8Z to index 1, MPS_8Z_PLUS to 2, VAP1
    /// to 3, VAP1FES to 4 and anything else to index 0. The array is static and built once from the
    /// branded names, and the same strings fill the grid's model combo column.
    /// </summary>
    private static string[] comboBoxItems =
    {
        "<none>",
        ToolConfig.GetBrandedText("MPS8Z"),
        ToolConfig.GetBrandedText("MPS8Z+"),
        ToolConfig.GetBrandedText("VAP1"),
        ToolConfig.GetBrandedText("VAP1FES")
    };

    // Contiene el último id que se limpió del talk logger por acción del usuario o se dejó de mostrar por haberse sobrepasado la cantidad máxima de mensajes
    private int lastClearedTalkMonitorOperationId = -1;
    /// <summary>
    /// Highest talk operation id seen so far; -1 means none yet. A batch whose maximum is lower
    /// than this is treated as a counter restart on the device.
    /// </summary>
    private int highestSeenTalkMonitorOperationId = -1;

    #region Constructores, destructores y eventos de inicio y fin

    /// <summary>
    /// With a null device the form disposes itself and returns before InitializeComponent, so no
    /// controls or subscriptions exist for it.
    /// </summary>
    public formAcsiBus(ref callavia_device nexoObj)
    {
        if (nexoObj == null)
        {
            Dispose();
            return;
        }

        InitializeComponent();

        // Añade las opciones al combobox del DataGridView
        colAcsiType.Items.AddRange(comboBoxItems);

        // Numeric ordering for the address column; without it rows added by address would sort as
        // text, e.g. "10" before "2".
        this.dgDevices.SortCompare += new DataGridViewSortCompareEventHandler(this.dgDevices_SortCompare);
        nexo = nexoObj;
        // Both subscriptions are removed in formAcsiBus_FormClosing; the device events only set
        // flags, and the timer does the actual drawing.
        nexo.OnDateEvent += OnDateEventHandler;
        nexo.talkMonitorRefreshEvent += TalkMonitorEventHandler;
    }

    /// <summary>
    /// Unsubscribes from the device so a closed form is no longer reached by device events.
    /// </summary>
    private void formAcsiBus_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (nexo != null)
        {
            nexo.OnDateEvent -= OnDateEventHandler;
            nexo.talkMonitorRefreshEvent -= TalkMonitorEventHandler;
        }
    }

    #endregion
    #region Eventos para actualizar los datos en la forma

    /// <summary>
    /// Only marks data as stale; the next timer tick outside edit mode reloads the table.
    /// </summary>
    private void OnDateEventHandler(object sender, EventArgs e)
    {
        updatePending = true;
    }

    /// <summary>
    /// Ignores programmatic writes (Automatico), a missing or closed connection and changes outside
    /// edit mode. The handler raises Automatico itself while it writes other cells of the row, so
    /// those writes do not re-enter it.
    /// </summary>
    private void dgDevices_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        if (Automatico) return;
        if (nexo == null || !nexo.ConnectionOpen) return;
        if (!editModeActive) return;
            
        // Forzar automatico para que no se ejecute el evento
        Automatico = true;
        
        // Installed toggles copy their value into Supervised; Supervised toggles count as a change
        // only on an installed row; any edit in a non-checkbox column always counts.
        if (dgDevices.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
        {
            if (e.ColumnIndex == colInstalled.Index)
            {
                // Se cambió el valor de la columna Installed
                gotChangesOnDevTable = true;

                // Poner el supervised en el mismo valor
                dgDevices.Rows[e.RowIndex].Cells[colSupervision.Index].Value = dgDevices.Rows[e.RowIndex].Cells[colInstalled.Index].Value;

                // Si el elemento está marcado poner el microfono como tipo MPS8Z+ por default y forzar cambios
                if ((bool)dgDevices.Rows[e.RowIndex].Cells[colInstalled.Index].Value)
                {
                    // Si el microfono cambia de not installed a installed, si esta en <none> cambiarlo automáticamente por MPS, pero si es otro dejarle el mic que estaba
                    if (dgDevices.Rows[e.RowIndex].Cells[colAcsiType.Index].Value == null || dgDevices.Rows[e.RowIndex].Cells[colAcsiType.Index].Value.ToString() == comboBoxItems[0])
                        dgDevices.Rows[e.RowIndex].Cells[colAcsiType.Index].Value = comboBoxItems[2];
                }

                // Greys the address and model of a row that was just uninstalled, or turns them
                // black again when it was reinstalled.
                UpdateRowVisibility(e.RowIndex);
            }
            else if (e.ColumnIndex == colSupervision.Index)
            {
                // Se cambió el valor de la columna Supervised
                if ((bool)dgDevices.Rows[e.RowIndex].Cells[colInstalled.Index].Value)
                    gotChangesOnDevTable = true;
            }
        }
        else
        {
            gotChangesOnDevTable = true;
        }

        Automatico = false;
    }

    /// <summary>
    /// A checkbox click only commits when the cell loses focus by default, so committing here makes
    /// CellValueChanged fire immediately.
    /// </summary>
    private void dgDevices_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Only checkbox columns are committed this way; text and combo edits commit through the
        // grid's normal editing.
        if (dgDevices.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            // Commit the change immediately when a checkbox in the ReadOnly grid is clicked
            dgDevices.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }

    /// <summary>
    /// Entry is refused while the local bus is owned by a cluster receiver: the bar is pushed back
    /// out of edit mode and no event is raised.
    /// </summary>
    private void meldarelEditBar1_EditModeChanged(bool editMode, bool confirmChanges)
    {
        if (editMode && IsLocalAcsiBusBlocked())
        {
            meldarelEditBar1.EditModeActive = false;
            return;
        }

        if (editMode)
        {
            EditModeEnterEvent?.Invoke(false);
        }
        else
        {
            EditModeExitEvent?.Invoke(confirmChanges);
        }
    }

    /// <summary>True when the local ACSI bus is owned by the ACSINet cluster receiver.</summary>
    private bool IsLocalAcsiBusBlocked()
    {
        // The hub form's UI state is preferred when linked because it may hold an unsent receiver
        // setting, while the fallback reads the device configuration.
        if (nexoHubForm != null)
            return nexoHubForm.IsUiClusterReceiverActive();
        return NexoIsLocalAcsiBusDisabledByClusterReceiver(nexo);
    }

    /// <summary>
    /// Lets other forms check the same blocked state before offering edit actions on this bus.
    /// </summary>
    public bool IsLocalAcsiBusEditBlocked { get { return IsLocalAcsiBusBlocked(); } }

    /// <summary>
    /// Called every timer tick. If the bus becomes blocked while editing, the form leaves edit mode
    /// without confirming, so pending grid edits are dropped.
    /// </summary>
    private void UpdateLocalBusEditBarState()
    {
        bool blocked = IsLocalAcsiBusBlocked();

        meldarelEditBar1.EditModeEntryEnabled = !blocked;

        if (blocked && editModeActive)
            ExitEditMode(false);
    }

    #endregion
    #region Métodos para control de cambios en la forma

    /// <summary>
    /// Does nothing while blocked. Calling it while already editing keeps gotChangesOnDevTable, so
    /// repeated entry does not lose the change flag.
    /// </summary>
    public void EnterEditMode()
    {
        if (IsLocalAcsiBusBlocked())
            return;

        if (!editModeActive)
        {
            gotChangesOnDevTable = false;
        }

        editModeActive = true;
        // Marks data stale so that once editing ends the table is reloaded from the device,
        // replacing any unsent grid values.
        updatePending = true;

        meldarelEditBar1.EditModeActive = editModeActive;

        // Quita el grupo del talk monitor ya que no se visualiza en modo configuración
        panelGeneral.Controls.Remove(groupBoxTalkMonitor);
        // With the talk monitor group removed, the settings group spans its own row and the freed
        // one.
        panelGeneral.SetRowSpan(groupBox2, 2);

        // Layout is switched before the combo is reloaded, so the combo's enabled state reflects
        // edit mode when its value is set.
        UpdateFormLayout();

        ApplyLocalBusTopologyComboFromConfig();
    } // EnterEditMode

    /// <summary>
    /// Applies the edits only when confirmed and the bus is not blocked; otherwise the grid is left
    /// as is and the next timer tick reloads it from the device.
    /// </summary>
    public void ExitEditMode(bool confirmChanges)
    {
        string errorMsg = string.Empty;

        if (confirmChanges && !IsLocalAcsiBusBlocked())   // Solo cuando el usuario quiere hacer los cambios
        {
            lastSetCommand = DateTime.Now;

            // Validation runs before sending, which is why SendNewAcsiConfig can ignore the parse
            // results of ReadDeviceConfigFromRow.
            if (ValidateNewAcsiConfig(ref errorMsg))
                SendNewAcsiConfig();
            else
            {
                // On an invalid row the form stays in edit mode with the user's values intact,
                // refreshes once by hand, and resets lastSetCommand since nothing was sent.
                MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                meldarelEditBar1.EditModeActive = true;
                editModeActive = true;
                timerRefresco_Tick(null, null);
                lastSetCommand = DateTime.MinValue;
                return;
            }
        }

        panelGeneral.SetRowSpan(groupBox2, 1);
        // Vuelve a añadir el grupo con el talk monitor luego de terminar los cambios
        panelGeneral.Controls.Add(groupBoxTalkMonitor, 0, 3);

        editModeActive = false;
        updatePending = true;
        // Restarts the drawDelayMs wait, so the plug-and-play checkbox and topology combo are
        // reloaded from the device once the delay has passed.
        updateCheck = true;

        meldarelEditBar1.EditModeActive = editModeActive;

        UpdateFormLayout();
    } // ExitEditMode

    /// <summary>
    /// Runs every 500 ms on the UI thread and does nothing without an open connection. The talk
    /// monitor is only polled while its grid is shown; device table reloads wait until edit mode
    /// ends so they do not overwrite user edits.
    /// </summary>
    private void timerRefresco_Tick(object sender, EventArgs e)
    {
        if (nexo == null)
            return;
        if (!nexo.ConnectionOpen)
            return;

        if (dgTalkMonitor.Visible)
            nexo.RequestAcsinetTalkMonitor();

        if (updatePending && !editModeActive)
        {
            if (UpdateDataOnForm())
                updatePending = false;

            // Sizes the device group to its rows plus a fixed margin; e.g. 8 rows at 22 px give 8
            // * 22 + 60 = 236 px.
            groupBox1.Height = dgDevices.RowCount * dgDevices.RowTemplate.Height + 60;
        }

        // Checks the edit bar rather than editModeActive, so the log also stays frozen in the
        // moment between the bar entering edit mode and the form following it.
        if (updateTalkMonitor && !meldarelEditBar1.EditModeActive)
        {
            UpdateTalkMonitorDataGrid();
        }

        if (updateCheck)
        {
            // Example: a config sent at t = 0 leaves updateCheck true until a tick at or after t =
            // 1000 ms; a tick at 500 ms skips, so the checkbox keeps the user's value meanwhile.
            if ((DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
            {
                updateCheck = false;

                // Actualizar el plugAndPlayCheck con el último valor recibido luego de un tiempo en fmod no edición
                meldarelCheckPlugAndPlay.Checked = nexo.Config.acsiBus.plugAndPlayEnabled;

                if (!editModeActive)
                    ApplyLocalBusTopologyComboFromConfig();
            }
        }

        // These controls are refreshed each tick because the cluster-receiver state can change
        // from another form at any time.
        UpdateLocalBusEditBarState();
        // The blocked warning is hidden while the bar is in edit mode; entry is refused while
        // blocked, so both are not normally shown together.
        AcsiDisabledLabel.Visible = IsLocalAcsiBusBlocked() && !meldarelEditBar1.EditModeActive;
        talkMonitorDisabledLabel.Visible = AcsiDisabledLabel.Visible;
        btnTalkMonitor.Enabled = !AcsiDisabledLabel.Visible;

        RefreshLocalAcsiBusTopologyControlState();
    }

    /// <summary>
    /// Topology combo is read-write only while editing and when the connected NEXO-HUB
    /// supports the local ACSI bus topology setting. Otherwise it stays disabled (grey).
    /// </summary>
    private void RefreshLocalAcsiBusTopologyControlState()
    {
        // Without an open connection the firmware version cannot be read, so the combo is simply
        // disabled and its value left alone.
        if (nexo == null || !nexo.ConnectionOpen)
        {
            comboBoxLocalAcsiBusMode.Enabled = false;
            return;
        }

        bool supported = IsLocalAcsiBusTopologySupported();
        comboBoxLocalAcsiBusMode.Enabled = editModeActive && supported;

        // Unsupported firmware always shows single-branch, matching what SendNewAcsiConfig sends
        // in that case.
        if (!supported)
        {
            Automatico = true;
            comboBoxLocalAcsiBusMode.SelectedIndex = ComboTopologyIndexSingle;
            Automatico = false;
        }
    }
    #endregion
    #region Métodos para actualizar la forma

    /// <summary>
    /// Actualiza el formulario de acuerdo al modo de edición activo
    /// </summary>
    private void UpdateFormLayout()
    {
        // Switches every editable control together: plug-and-play check, topology combo, the
        // Installed column and the grid's read-only state.
        meldarelCheckPlugAndPlay.EditModeActive = editModeActive;
        RefreshLocalAcsiBusTopologyControlState();

        colInstalled.Visible = editModeActive;
        dgDevices.ReadOnly = !editModeActive;
        // Mono keeps the designer's column ReadOnly when the grid's ReadOnly is cleared; .NET does not.
        colInstalled.ReadOnly = colSupervision.ReadOnly = colAcsiType.ReadOnly = colAcsiDescription.ReadOnly = !editModeActive;
        // Address, link status, mic status and firmware version are device-reported and stay
        // read-only in every mode.
        dgDevices.Columns[colAcsiAddr.Index].ReadOnly = true;
        dgDevices.Columns[colLinkStatus.Index].ReadOnly = true;
        dgDevices.Columns[colMicStatus.Index].ReadOnly = true;
        dgDevices.Columns[colFwVer.Index].ReadOnly = true;

        if (editModeActiveOnDataGrid != editModeActive)
        {
            // Entering edit mode creates a row for each address from 1 to ACSI2_MAX_SLAVE_DEVICES,
            // so every address can be installed; rows for addresses that end up neither installed,
            // discovered nor virtual are removed later by UpdateDeviceOnDataGrid on the next
            // reload.
            if (editModeActive)
            {
                // Agregar dispositivos que aparecen como discovered
                for (byte i = 1; i <= callavia_device.ACSI2_MAX_SLAVE_DEVICES; i++)
                    AddDeviceToDataGrid(i);

                // Actualizar mensaje ACSINet virtual mic
                UpdateFormLayoutVirtualMic();
            }
            else
            {
                // Leaving edit mode resets the yellow edit backgrounds and the grey text set for
                // virtual mics back to the normal view colours.
                if (dgDevices.RowCount > 0)
                {
                    // Quitar dispositivos no instalados y establecer colores in disabled
                    for (int i = 0; i < dgDevices.RowCount; i++)
                    {
                        dgDevices.Rows[i].Cells[colInstalled.Index].Style.BackColor = Color.White;
                        dgDevices.Rows[i].Cells[colSupervision.Index].Style.BackColor = Color.White;
                        dgDevices.Rows[i].Cells[colAcsiType.Index].Style.BackColor = Color.White;
                        dgDevices.Rows[i].Cells[colAcsiDescription.Index].Style.BackColor = Color.White;

                        dgDevices.Rows[i].Cells[colAcsiType.Index].Style.ForeColor = Color.Black;
                        dgDevices.Rows[i].Cells[colAcsiDescription.Index].Style.ForeColor = Color.Black;
                    }
                }
            }

            editModeActiveOnDataGrid = editModeActive;
        }
    }

    /// <summary>
    /// Actualiza el mensaje ACSINet dependiendo de los dispositivos virtual mic seleccionados.
    /// </summary>
    private void UpdateFormLayoutVirtualMic()
    {
        // Rows are addressed as address - 1, which relies on edit mode listing every address in
        // ascending order; outside edit mode nothing is done.
        if (dgDevices.RowCount>0 && editModeActive)
        {
            // Set default colors
            for (int i = 0; i < dgDevices.RowCount; i++)
            {
                // Every row is first reset to editable, so a row that stopped being a virtual mic
                // is unlocked again.
                dgDevices.Rows[i].Cells[colAcsiAddr.Index].Style.ForeColor = Color.Black;
                dgDevices.Rows[i].Cells[colAcsiType.Index].Style.ForeColor = Color.Black;
                dgDevices.Rows[i].Cells[colInstalled.Index].Style.BackColor = Color.LightYellow;
                dgDevices.Rows[i].Cells[colSupervision.Index].Style.BackColor = Color.LightYellow;
                dgDevices.Rows[i].Cells[colAcsiType.Index].Style.BackColor = Color.LightYellow;
                dgDevices.Rows[i].Cells[colAcsiDescription.Index].Style.BackColor = Color.LightYellow;

                dgDevices.Rows[i].Cells[colInstalled.Index].ReadOnly = false;
                dgDevices.Rows[i].Cells[colSupervision.Index].ReadOnly = false;
                dgDevices.Rows[i].Cells[colAcsiType.Index].ReadOnly = false;
                dgDevices.Rows[i].Cells[colAcsiDescription.Index].ReadOnly = false;
            }

            // A virtual mic address is driven by ACSINet, so its row is greyed and its cells
            // locked against editing.
            if (virtualMicAddr1 != 0 && editModeActive)
            {
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiAddr.Index].Style.ForeColor = Color.Gray;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiType.Index].Style.ForeColor = Color.Gray;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colInstalled.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colSupervision.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiType.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiDescription.Index].Style.BackColor = Color.White;

                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colInstalled.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colSupervision.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiType.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr1 - 1].Cells[colAcsiDescription.Index].ReadOnly = true;
            }

            // Same locking for the second virtual mic; when both point to one address the row is
            // simply locked twice.
            if (virtualMicAddr2 != 0 && editModeActive)
            {
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiAddr.Index].Style.ForeColor = Color.Gray;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiType.Index].Style.ForeColor = Color.Gray;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colInstalled.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colSupervision.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiType.Index].Style.BackColor = Color.White;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiDescription.Index].Style.BackColor = Color.White;

                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colInstalled.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colSupervision.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiType.Index].ReadOnly = true;
                dgDevices.Rows[virtualMicAddr2 - 1].Cells[colAcsiDescription.Index].ReadOnly = true;
            }
        }
    }

    /// <summary>
    /// Actualiza el formulario con los datos recibidos en el device
    /// </summary>
    /// <returns>True si se actualizó correctamente. False si había algún problema al acceder a los datos (por ejemplo estaban siendo reemplazados por otra actualización)</returns>
    private bool UpdateDataOnForm()
    {
        // Returns false without touching the grid when the connection is closed or when either the
        // configuration or the discovered list is not yet current; updatePending then stays true
        // and the next tick retries.
        if (nexo == null)
            return false;
        if (!nexo.ConnectionOpen)
            return false;
        if (!nexo.CheckItemOnDate(callavia_device.CallaviaDataVersions.DEV_CONFIG) || !nexo.CheckItemOnDate(callavia_device.CallaviaDataVersions.ACSI_DISCOVERED))
            return false;

        bool result = false;

        callavia_device.AcsiDeviceConfig_t? itemNullConfig = null;
        callavia_device.AcsiDiscoveredDevice_t? itemNullDiscover = null;

        // Both lists are read once here; a null list just means no entries of that kind for any
        // address.
        var IN_CONFIG = nexo.Config.acsiBus.devices;
        var IN_RUNTIME = nexo.Runtime.acsiDiscovered.devices;

        try
        {
            // For each address, the first config entry and the first discovered entry with that
            // address are used; later duplicates are ignored.
            for (byte i = 1; i <= callavia_device.ACSI2_MAX_SLAVE_DEVICES; i++)
            {
                itemNullConfig = null;
                itemNullDiscover = null;

                // Busca la info de configuración del dispositivo y la carga en itemNullConfig
                if (IN_CONFIG != null)
                {
                    foreach (callavia_device.AcsiDeviceConfig_t info in IN_CONFIG)
                    {
                        if (info.addr == i)
                        {
                            itemNullConfig = info;
                            break;
                        }
                    }
                }

                // Busca la info de dispositivo discovered y la carga en itemNullDiscover
                if (IN_RUNTIME != null)
                {
                    foreach (callavia_device.AcsiDiscoveredDevice_t info in IN_RUNTIME)
                    {
                        if (info.addr == i)
                        {
                            itemNullDiscover = info;
                            break;
                        }
                    }
                }

                // Agrega el dispositivo a la tabla (actualiza la info)
                UpdateDeviceOnDataGrid(i, itemNullConfig, itemNullDiscover);
            }
            
            // Any exception while filling rows counts as a failed update, so the timer tries again
            // on a later tick.
            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        // The topology combo is reloaded only from a complete, current configuration and never
        // while editing.
        if (result && !editModeActive)
            ApplyLocalBusTopologyComboFromConfig();

        return result;
    } // UpdateDataOnForm

    /// <summary>
    /// Reflect <c>acsiBus.localACSIBusMode</c> in the topology combo.
    /// </summary>
    private void ApplyLocalBusTopologyComboFromConfig()
    {
        if (nexo == null || !nexo.ConnectionOpen)
            return;

        // Raised around the selection change so the change counts as programmatic, as in the grid
        // code.
        Automatico = true;

        if (!IsLocalAcsiBusTopologySupported())
        {
            comboBoxLocalAcsiBusMode.SelectedIndex = ComboTopologyIndexSingle;
        }
        else
        {
            // Any mode other than DUAL_BRANCH shows as single-branch.
            int combo = nexo.Config.acsiBus.localACSIBusMode == callavia_device.Acsi2LocalBusMode_t.DUAL_BRANCH
                ? ComboTopologyIndexDual
                : ComboTopologyIndexSingle;
            comboBoxLocalAcsiBusMode.SelectedIndex = combo;
        }

        Automatico = false;
    }

    private bool IsLocalAcsiBusTopologySupported()
    {
        if (nexo == null || !nexo.ConnectionOpen)
            return false;

        // Support is decided from the device's numeric firmware version, so it can change on
        // reconnect to another device.
        return callavia_device.FirmwareSupportsLocalAcsiBusTopology(nexo.Config.device.fwVersionNumeric);
    }

    private void UpdateRowVisibility(int rowIndex)
    {
        // Out-of-range indexes are ignored, e.g. a change event for a row that has already been
        // removed.
        if (rowIndex < 0 || rowIndex >= dgDevices.RowCount) return;
        DataGridViewRow row = dgDevices.Rows[rowIndex];

        bool isInstalled = Convert.ToBoolean(row.Cells[colInstalled.Index].Value);
        // Uninstalled rows are greyed only in edit mode; outside it they always show black.
        if (isInstalled || !editModeActive)
        {
            row.Cells[colAcsiAddr.Index].Style.ForeColor = Color.Black;
            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Black;
        }
        else
        {
            row.Cells[colAcsiAddr.Index].Style.ForeColor = Color.Gray;
            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Gray;
        }
    }
    
    /// <summary>
    /// Agrega una fila en el DataGrid con el dispositivo con la dirección acsi indicada (valida si existe primero)
    /// </summary>
    /// <param name="addr">Dirección acsi del dispositivo a agregar</param>
    /// <returns>Índice de la fila donde se insertó el dispositivo</returns>
    private int AddDeviceToDataGrid(byte addr)
    {
        // Returns the row holding addr, adding it first if absent. The first pass adds a default
        // uninstalled row and re-sorts by address; the second pass finds the row again, because
        // sorting moves it.
        int rowIndex = -1;
        byte addrInDataGrid;

        // Busca el dispositivo con esa dirección en el DataGrid
        for (int k = 1; k <= 2; k++)
        {
            // Busca el dispositivo en el DataGrid por la dirección acsi
            if (dgDevices.Rows != null)
            {
                for (int i = 0; i < dgDevices.RowCount; i++)
                {
                    // Rows whose address cell is empty or not a number are skipped.
                    if (byte.TryParse(dgDevices.Rows[i].Cells[colAcsiAddr.Index].Value?.ToString(), out addrInDataGrid))
                    {
                        if (addrInDataGrid == addr)
                        {
                            // El dispositivo ya existe entonces solo devuelve el número de fila.
                            rowIndex = i;
                            break;
                        }
                    }
                }
            }

            if (k == 1 && rowIndex < 0)
            {
                // Si el dispositivo no existe lo agrega (Nueva fila)
                dgDevices.Rows.Add();
                dgDevices.Rows[dgDevices.RowCount - 1].Cells[colAcsiAddr.Index].Value = addr.ToString();
                dgDevices.Rows[dgDevices.RowCount - 1].Cells[colInstalled.Index].Value = false;
                dgDevices.Rows[dgDevices.RowCount - 1].Cells[colSupervision.Index].Value = false;
                dgDevices.Rows[dgDevices.RowCount - 1].Cells[colAcsiType.Index].Value = comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.NONE];
                dgDevices.Rows[dgDevices.RowCount - 1].Cells[colAcsiDescription.Index].Value = string.Empty;

                // Sorting uses dgDevices_SortCompare, so addresses 1, 2, 10 stay in numeric order.
                dgDevices.Sort(colAcsiAddr, ListSortDirection.Ascending);
            }
        }
        return rowIndex;
    }

    /// <summary>
    /// Elimina la fila del DataGrid correspondiente al dispositivo indicado si es que existe(valida que exista)
    /// </summary>
    /// <param name="addr">Dirección acsi del dispositivo a buscar y eliminar si existe</param>
    private void RemoveDeviceFromDataGrid(byte addr)
    {
        // Removes at most one row, the first with a matching address; an address with no row does
        // nothing.
        int rowIndex = -1;
        byte addrInDataGrid;

        // Busca el dispositivo en el DataGrid por la dirección acsi
        if (dgDevices.Rows != null)
        {
            for (int i = 0; i < dgDevices.RowCount; i++)
            {
                if (byte.TryParse(dgDevices.Rows[i].Cells[colAcsiAddr.Index].Value?.ToString(), out addrInDataGrid))
                {
                    if (addrInDataGrid == addr)
                    {
                        // El dispositivo ya existe
                        rowIndex = i;
                        break;
                    }
                }
            }
        }

        // Si el dispositivo existe, lo elimina
        if (rowIndex >= 0)
        {
            dgDevices.Rows.RemoveAt(rowIndex);

            // Re-sorting keeps the address order that index-based lookups in edit mode rely on.
            dgDevices.Sort(colAcsiAddr, ListSortDirection.Ascending);
        }
    }

    /// <summary>
    /// Actualiza la información de un dispositivo en el dataGrid
    /// </summary>
    /// <param name="addr">ACSI address to update</param>
    /// <param name="configInfo">Configuration info</param>
    /// <param name="discoverInfo">Discovered info</param>
    private void UpdateDeviceOnDataGrid(byte addr, callavia_device.AcsiDeviceConfig_t? configInfo, callavia_device.AcsiDiscoveredDevice_t? discoverInfo)
    {
        // Installed means a config entry exists; discovered means a discovered entry exists with a
        // model other than NONE. A row is kept when either holds, in edit mode, or for a virtual
        // mic address; otherwise it is removed.
        bool installed;
        bool discovered;
        bool supervised;
        int rowIndex;

        string portIdStr = " ";

        if (configInfo == null)
        {
            installed = false;
            supervised = false;
        }
        else
        {
            installed = true;
            supervised = configInfo.Value.supervised;
        }

        if (discoverInfo == null)
        {
            discovered = false;
        }
        else
        {
            discovered = (discoverInfo.Value.type != (byte)(callavia_device.ACSIDeviceTypes_t.NONE));
        }

        // Only continue if the info for the device was in config or discover info, after that, add it to the data grid.
        if (installed || discovered || editModeActive || virtualMicAddr1 == addr || virtualMicAddr2 == addr)
        {
            rowIndex = AddDeviceToDataGrid(addr);
        }
        else
        {
            // If the microphone is not configured and was not discovered and is not an installed virtual mic then delete it and then exit.
            // Esto ocurre cuando el dispositivo no existe en la config ni es descubierto por el discover
            RemoveDeviceFromDataGrid(addr);
            return;
        }

        Automatico = true;

        // rowIndex is the value found on the second pass of AddDeviceToDataGrid, after the new row
        // was sorted into place.
        DataGridViewRow row = dgDevices.Rows[rowIndex];

        // Fill installed/supervsion/type check (if config info is available)
        if (installed)
        {
            row.Cells[colInstalled.Index].Value = true;
            row.Cells[colSupervision.Index].Value = configInfo.Value.supervised;
            row.Cells[colAcsiDescription.Index].Value = configInfo.Value.description;
            row.Cells[colAcsiType.Index].Value = ParseDevModelToComboBoxValue(configInfo.Value.type);
        }
        else
        {
            row.Cells[colInstalled.Index].Value = false;
            row.Cells[colSupervision.Index].Value = false;
            row.Cells[colAcsiDescription.Index].Value = string.Empty;
            row.Cells[colAcsiType.Index].Value = comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.NONE];
        }

        // Fill device info if it was discovered
        if (discovered)
        {
            Color infoColor = Color.Black;

            // A discovered but unconfigured device shows the model it reports, in navy to mark it
            // as not yet configured.
            if (!installed)
            {
                // Al dispositivo se ha asignado el modelo, pero éste no estaba configurado, asignarlo de la info discovered.
                row.Cells[colAcsiType.Index].Value = ParseDevModelToComboBoxValue(discoverInfo.Value.type);
                infoColor = Color.Navy;
            }

            // Mostrar la versión
            row.Cells[colFwVer.Index].Value = discoverInfo.Value.fwVer;
            row.Cells[colFwVer.Index].Style.ForeColor = infoColor;

            // Port id
            if (discoverInfo.Value.portId == callavia_device.AcsiDiscoveredDevice_t.AcsiPortId_t.ACSI1)
                portIdStr = "Port 1";
            else if (discoverInfo.Value.portId == callavia_device.AcsiDiscoveredDevice_t.AcsiPortId_t.ACSI2A)
                portIdStr = "Port 2A";
            else if (discoverInfo.Value.portId == callavia_device.AcsiDiscoveredDevice_t.AcsiPortId_t.ACSI2B)
                portIdStr = "Port 2B";
            
            row.Cells[colAcsiMic.Index].Value = portIdStr;

            // Mostrar el estado del microfono
            if (discoverInfo.Value.talking)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_TALKING;
            }
            else if (installed && supervised)
            {
                row.Cells[colMicStatus.Index].Value = (discoverInfo.Value.errorFlags == (int)callavia_device.AcsiDiscoveredDevice_t.AcsiMicrophoneErrorFlags_t.NO_ERROR) ? TEXT_OK : "Local error (code " + discoverInfo.Value.errorFlags.ToString("X4") + "h)";
                infoColor = (discoverInfo.Value.errorFlags == (int)callavia_device.AcsiDiscoveredDevice_t.AcsiMicrophoneErrorFlags_t.NO_ERROR) ? Color.Black : Color.Red;
            }
            else
            {
                row.Cells[colMicStatus.Index].Value = TEXT_EMPTY;
            }
            row.Cells[colMicStatus.Index].Style.ForeColor = infoColor;
        }
        else
        {
            // Not discovered: an installed and supervised device shows No-link in red; anything
            // else shows a dash.
            row.Cells[colFwVer.Index].Value = TEXT_EMPTY;

            if (installed && supervised)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_NO_LINK;
                row.Cells[colMicStatus.Index].Style.ForeColor = Color.Red;
            }
            else
            {
                row.Cells[colMicStatus.Index].Value = TEXT_EMPTY;
                row.Cells[colMicStatus.Index].Style.ForeColor = Color.Black;
            }
        }

        // Change the color depending on the info available

        if (virtualMicAddr1 == addr)
        {
            // Address selected as ACSINet virtual mic 1
            if (discovered)
                row.Cells[colAcsiDescription.Index].Value = @"WARNING: Conflict detected with ACSINet Virtual Mic 1";
            else
                row.Cells[colAcsiDescription.Index].Value = @"Controlled by ACSINet Virtual Mic 1";

            if (nexo.Runtime.audioVumeters.virtualMic[0].isTalking != 0)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_TALKING;
            }

            row.Cells[colAcsiDescription.Index].Style.ForeColor = Color.Gray;
            row.Cells[colAcsiType.Index].Value = comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.MPS_8Z];
        }

        if (virtualMicAddr2 == addr)
        {
            // Address selected as ACSINet virtual mic 2
            if (discovered)
                row.Cells[colAcsiDescription.Index].Value = @"WARNING: Conflict detected with ACSINet Virtual Mic 2";
            else
                row.Cells[colAcsiDescription.Index].Value = @"Controlled by ACSINet Virtual Mic 2";
                
            if (nexo.Runtime.audioVumeters.virtualMic[1].isTalking != 0)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_TALKING;
            }

            row.Cells[colAcsiDescription.Index].Style.ForeColor = Color.Gray;
            row.Cells[colAcsiType.Index].Value = comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.MPS_8Z];
        }

        // When both virtual mics share the address, this block runs after the two above and
        // overwrites the description with the combined text; either mic talking marks the row as
        // talking.
        if (virtualMicAddr1 == addr && virtualMicAddr2 == addr)
        {
            // Address selected as ACSINet virtual mic 1 and 2
            if (discovered)
                row.Cells[colAcsiDescription.Index].Value = @"WARNING: Conflict detected with ACSINet Virtual Mic 1/2";
            else
                row.Cells[colAcsiDescription.Index].Value = @"Controlled by ACSINet Virtual Mic 1/2";
                
            if (nexo.Runtime.audioVumeters.virtualMic[0].isTalking != 0)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_TALKING;
            }
            if (nexo.Runtime.audioVumeters.virtualMic[1].isTalking != 0)
            {
                row.Cells[colMicStatus.Index].Value = TEXT_TALKING;
            }

            row.Cells[colAcsiDescription.Index].Style.ForeColor = Color.Gray;
            row.Cells[colAcsiType.Index].Value = comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.MPS_8Z];
        }

        // Show the link status
        if (installed && discovered)
        {
            row.Cells[colLinkStatus.Index].Value = TEXT_LINKED;
            row.Cells[colLinkStatus.Index].Style.ForeColor = Color.Green;

            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Black;
            row.Cells[colFwVer.Index].Style.ForeColor = Color.Black;
        }
        else if (installed)
        {
            row.Cells[colLinkStatus.Index].Value = TEXT_MISSING;
            row.Cells[colLinkStatus.Index].Style.ForeColor = Color.Red;

            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Black;
            row.Cells[colFwVer.Index].Style.ForeColor = Color.Black;
        }
        else if (discovered)
        {
            row.Cells[colLinkStatus.Index].Value = TEXT_DISCOVERED;
            row.Cells[colLinkStatus.Index].Style.ForeColor = Color.Navy;

            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Navy;
            row.Cells[colFwVer.Index].Style.ForeColor = Color.Navy;
        }
        else
        {
            row.Cells[colLinkStatus.Index].Value = TEXT_EMPTY;
            row.Cells[colLinkStatus.Index].Style.ForeColor = Color.Gray;

            row.Cells[colAcsiType.Index].Style.ForeColor = Color.Gray;
            row.Cells[colFwVer.Index].Style.ForeColor = Color.Gray;
        }

        // Element color (Gray or Black)
        for (int i = colAcsiAddr.Index; i <= colAcsiDescription.Index-1; i++)
        {
            if (!(installed || discovered))
            {
                row.Cells[i].Style.ForeColor = Color.Gray;
            }
            else if (row.Cells[i].Style.ForeColor == Color.Gray)
            {
                row.Cells[i].Style.ForeColor = Color.Black;
            }
        }
        // Cleared here, after all writes, so later user edits in this row reach the change
        // handler.
        Automatico = false;
    }


    /// <summary>
    /// Actualiza los datos de los micrófonos virtuales en la tabla
    /// (Este se debe llamar en cuanto se cambie la dirección de los micrófonos virtuales de la pestaña principal)
    /// </summary>
    /// <param name="newVirtualMicAddr1">Nueva dirección ACSI para el control virtual 1 (0 si no se editó)</param>
    /// <param name="newVirtualMicAddr2">Nueva dirección ACSI para el control virtual 2 (0 si no se editó)</param>
    public void UpdateVirtualMicAddress(int newVirtualMicAddr1, int newVirtualMicAddr2)
    {
        // Stored before redrawing so both the colour pass and the reload see the new addresses; 0
        // means unassigned.
        virtualMicAddr1 = newVirtualMicAddr1;
        virtualMicAddr2 = newVirtualMicAddr2;
        UpdateFormLayoutVirtualMic();          // Actualizar colores
        // Outside edit mode the table is reloaded at once so virtual mic rows appear, or
        // disappear, without waiting for a device update.
        if (!editModeActive)
            UpdateDataOnForm();         // Actualizar la info de los mic virtuales
    }

    #endregion


    #region Métodos para envío de los cambios














    /// <summary>
    /// Verifica que la nueva configuración ingresada sea válida
    /// </summary>
    /// <param name="errorMsg">Mensaje de error a mostrar</param>
    /// <returns>True si la configuración es válida</returns>
    public bool ValidateNewAcsiConfig(ref string errorMsg)
    {
        // An empty grid is valid. Only installed rows are checked, and the first invalid one stops
        // the check and names its address.
        int i;
        callavia_device.AcsiDeviceConfig_t dev = default;

        if (dgDevices.RowCount <= 0)
            return true;

        // Valida cada una de las filas de la tabla
        for (i = 0; i<dgDevices.RowCount; i++)
        {
            if (dgDevices.Rows[i].Cells != null && dgDevices.Rows[i].Cells[colInstalled.Index] != null)
            {
                // Invalid means the address is not a byte or the model text maps to none of the
                // MPS or VAP types.
                if ((bool)dgDevices.Rows[i].Cells[colInstalled.Index].Value)
                {
                    if (!ReadDeviceConfigFromRow(i, ref dev))
                    {
                        // Si el dispositivo tiene cambios y es inválido plantear el error
                        errorMsg = "Invalid configruation on address " + dgDevices.Rows[i].Cells[colAcsiAddr.Index].Value.ToString();
                        return false;
                    }
                }
            }
                
        }
        return true;
    }
    /// <summary>
    /// Fills devConfig from one grid row and returns false when the address or model does not
    /// parse; customProfile is always 0, and the other fields are filled even when parsing fails.
    /// </summary>
    private bool ReadDeviceConfigFromRow(int rowIndex, ref callavia_device.AcsiDeviceConfig_t devConfig)
    {
        bool rowConfigValid = true;

        if (rowIndex >= dgDevices.RowCount)
            return false;

        // Row index beyond the grid returns false before reading anything.
        using (DataGridViewRow row = dgDevices.Rows[rowIndex])
        {
            rowConfigValid &= Byte.TryParse(row.Cells[colAcsiAddr.Index].Value.ToString(), out devConfig.addr);
            rowConfigValid &= TryParseFormDeviceModel(row.Cells[colAcsiType.Index].Value.ToString(), out devConfig.type);
            devConfig.customProfile = 0;
            devConfig.supervised = Convert.ToBoolean(row.Cells[colSupervision.Index].Value);
            devConfig.description = row.Cells[colAcsiDescription.Index].Value.ToString();

            return rowConfigValid;
        }
    }

    /// <summary>
    /// Envía el nuevo comando de escritura de configuración ACSIBus completa y actualiza los datos en el formulario.
    /// </summary>
    private void SendNewAcsiConfig()
    {
        // Sends one complete configuration: the plug-and-play flag, the topology and only the
        // installed rows; addresses left out are not configured.
        int i;
        callavia_device.AcsiLocalBusConfig_t localAcsiBusConfig = new callavia_device.AcsiLocalBusConfig_t();

        localAcsiBusConfig.plugAndPlayEnabled = meldarelCheckPlugAndPlay.Checked;

        // Single-branch is forced when the firmware does not support the topology setting,
        // whatever the combo shows.
        if (!IsLocalAcsiBusTopologySupported())
        {
            localAcsiBusConfig.localACSIBusMode = callavia_device.Acsi2LocalBusMode_t.SINGLE_BRANCH;
        }
        else
        {
            localAcsiBusConfig.localACSIBusMode = comboBoxLocalAcsiBusMode.SelectedIndex == ComboTopologyIndexDual
                ? callavia_device.Acsi2LocalBusMode_t.DUAL_BRANCH
                : callavia_device.Acsi2LocalBusMode_t.SINGLE_BRANCH;
        }

        localAcsiBusConfig.devices = new callavia_device.AcsiDeviceConfig_t[0];            // Referencia en 0 ya que no siempre se enviarán todos los dispositivos

        // recorre las filas del dg y añade al configlocalAcsiBusConfig los dispositivos instalados
        if (dgDevices.RowCount > 0)
        {
            for (i = 0; i<dgDevices.RowCount; i++)
            {
                if (dgDevices.Rows[i].Cells != null && dgDevices.Rows[i].Cells[colInstalled.Index] != null)
                {
                    if ((bool)dgDevices.Rows[i].Cells[colInstalled.Index].Value)
                    {
                        // The array grows by one for each installed row, so its length equals the
                        // number of installed rows.
                        Array.Resize(ref localAcsiBusConfig.devices, localAcsiBusConfig.devices.Length + 1);
                        ReadDeviceConfigFromRow(i, ref localAcsiBusConfig.devices[localAcsiBusConfig.devices.Length - 1]);
                    }
                }
            }
        }
        
        // The send happens only with a device; the form is refreshed later through the device's
        // data events.
        if (nexo != null)
            nexo.SetAcsiBusConfig(localAcsiBusConfig);
        
    }

    /// <summary>
    /// Método para detectar si hay microfonos instalados en el bus ACSI (Para validaciones y otros)
    /// </summary>
    /// <returns>True si hay al menos 1 microfono instalado el bus</returns>
    public bool HasInstalledMicrophones()
    {
        // Answers from the grid, so during editing it reflects unsent changes rather than the
        // device configuration.
        int i;

        if (dgDevices.RowCount > 0)
        {
            for (i = 0; i<dgDevices.RowCount; i++)
            {
                if ((bool)dgDevices.Rows[i].Cells[colInstalled.Index].Value)
                    return true;
            }
        }

        return false;
    }



    #endregion


    #region Auxiliares de parse

    /// <summary>
    /// Maps model text to a device type by substring, after trimming and upper-casing. Contains
    /// also matches longer names, so the more specific VAP name is tested before the shorter one.
    /// Only MPS and VAP types return true; hub, ONE, NEO and unknown text still set their type but
    /// return false, which makes the row invalid.
    /// </summary>
    private static bool TryParseFormDeviceModel(string modelStr, out byte type)
    {
        bool result = true;
        callavia_device.ACSIDeviceTypes_t typeEnum = callavia_device.ACSIDeviceTypes_t.NONE;

        modelStr = modelStr.Trim().ToUpper();
        if (modelStr.Contains(ToolConfig.GetBrandedText("VAP1FES")))                                    // Primero de los Vap para que no detecte mal a los vap cuando busca texto MPS
        {
            typeEnum = callavia_device.ACSIDeviceTypes_t.VAP1FES;
        }
        else if (modelStr.Contains(ToolConfig.GetBrandedText("VAP1")))
        {
            typeEnum = callavia_device.ACSIDeviceTypes_t.VAP1;
        }
        else if (modelStr.Contains(ToolConfig.GetBrandedText("MPS")))
        {
            // An MPS name containing "+" or "PLUS" is the plus model, e.g. "MPS8Z+" gives
            // MPS_8Z_PLUS and "MPS8Z" gives MPS_8Z.
            if (modelStr.Contains("+") || modelStr.ToUpper().Contains("PLUS"))
                typeEnum = callavia_device.ACSIDeviceTypes_t.MPS_8Z_PLUS;
            else
                typeEnum = callavia_device.ACSIDeviceTypes_t.MPS_8Z;
        }
        else if (modelStr.Contains(ToolConfig.GetBrandedText("NEXO")))
        {
            typeEnum = callavia_device.ACSIDeviceTypes_t.NEXO_HUB;

            result = false;
        }
        else if (modelStr.Contains("ONE"))
        {
            typeEnum = callavia_device.ACSIDeviceTypes_t.NEXO_ONE;

            result = false;
        }
        else if (modelStr.Contains(ToolConfig.GetBrandedText("NEO")))
        {
            typeEnum = callavia_device.ACSIDeviceTypes_t.NEO_8Z;

            result = false;
        }
        else
        {
            // el dispositivo no está
            typeEnum = callavia_device.ACSIDeviceTypes_t.NONE;

            result = false;
        }

        type = (byte)typeEnum;
        return result;
    }
    /// <summary>
    /// Reverse of the combo order: any type without its own case, NONE included, shows as
    /// comboBoxItems[0].
    /// </summary>
    private static string ParseDevModelToComboBoxValue(byte devModel)
    {
        string retval = comboBoxItems[0];

        switch ((callavia_device.ACSIDeviceTypes_t)(devModel))
        {
            case callavia_device.ACSIDeviceTypes_t.MPS_8Z:
                retval = comboBoxItems[1];
                break;
            case callavia_device.ACSIDeviceTypes_t.MPS_8Z_PLUS:
                retval = comboBoxItems[2];
                break;
            case callavia_device.ACSIDeviceTypes_t.VAP1:
                retval = comboBoxItems[3];
                break;
            case callavia_device.ACSIDeviceTypes_t.VAP1FES:
                retval = comboBoxItems[4];
                break;
            default:
                retval = comboBoxItems[0];
                break;
        }
        return retval;
    }
    /// <summary>
    /// Only the address column is handled. Two numbers compare numerically, e.g. 2 before 10; if
    /// either cell is not a number both are compared as text. Other columns keep the grid's default
    /// comparison.
    /// </summary>
    private void dgDevices_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
    {

        // ACSI ADDRESS
        if (e.Column.Name == colAcsiAddr.Name)
        {
            if (int.TryParse(e.CellValue1?.ToString(), out int TestValue1))
            {
                if (int.TryParse(e.CellValue2?.ToString(), out int TestValue2))
                {
                    e.SortResult = TestValue1.CompareTo(TestValue2);
                }
                else
                {
                    e.SortResult = string.Compare(e.CellValue1?.ToString(), e.CellValue2?.ToString());
                }
            }
            else
            {
                e.SortResult = string.Compare(e.CellValue1?.ToString(), e.CellValue2?.ToString());
            }

            e.Handled = true;
        }


    }
    #endregion


    #region Métodos para manejo del monitor de información y loggin de solicitudes de palabra


    /// <summary>
    /// Runs on the device event; it only stores the snapshot and flags it, and the timer rebuilds
    /// the grid.
    /// </summary>
    private void TalkMonitorEventHandler(callavia_device.TalkMonitorRuntimeInfo_t obj)
    {
        TalkMonitor = obj;
        updateTalkMonitor = true;
    }

    // Actualizar el DataGrid con los datos recibidos
    private void UpdateTalkMonitorDataGrid()
    {
        // Slots whose request timestamp is in year 1 (the DateTime default) are treated as empty
        // and dropped; the rest are taken in ascending operation id order.
        var validItems = TalkMonitor.talkMonitorItems
        .Where(i => i.talkRequest.timestamp.Year != 1)
        .OrderBy(i => i.talkOperationId)
        .ToArray();



        if (validItems.Length == 0)
        {
            updateTalkMonitor = false;
            return;
        }

        // Example: with 250 seen before and a batch whose highest id is 3, the ids restarted, so
        // the table and both counters are reset and the batch is shown from scratch.
        int highestOperationIdInBatch = validItems.Max(i => i.talkOperationId);

        // Detectar overflow o reinicio del dispositivo: operationId menor que el mayor visto
        if (highestSeenTalkMonitorOperationId >= 0 && highestOperationIdInBatch < highestSeenTalkMonitorOperationId)
        {
            // Limpiar tabla y resetear contadores
            dgTalkMonitor.Rows.Clear();
            lastClearedTalkMonitorOperationId = -1;
            highestSeenTalkMonitorOperationId = -1;
        }

        // Intenta agregar a la tabla todos los talkMonitorItems que estén en estado solicitud de palabra, 
        // siempre y cuando no hayan sido borrado de la lista en el datagrid junto con todos los mensajes previos.
        foreach (var newItem in validItems)
        {
            // Skips ids at or below the last cleared id, so items still in the device buffer do
            // not come back after the user clears the log.
            if (lastClearedTalkMonitorOperationId < newItem.talkOperationId)
            {
                // An existing row for the same operation id is updated in place instead of getting
                // a second row.
                DataGridViewRow row = dgTalkMonitor.Rows.Cast<DataGridViewRow>()
                .FirstOrDefault(r => Convert.ToUInt16(r.Cells["colTalkOperationId"].Value) == newItem.talkOperationId);

                string resultStr = callavia_device.TalkMonitorRuntimeInfo_t.GetDescription(newItem.talkRequest.result);
                string stopTimestampStr = newItem.talkStop.timestamp.ToString();
                string stopReasonStr = callavia_device.TalkMonitorRuntimeInfo_t.GetDescription(newItem.talkStop.trigger);

                // Update existing row
                if (row != null)
                {
                    // While talk is running or stopping, or when the request was not granted,
                    // there is no meaningful stop, so its time and reason show as a dash.
                    if (newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STARTED ||
                    newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STOP_REQUESTED ||
                    newItem.talkRequest.result != callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_talk_result.TALK_GRANTED)
                    {
                        stopTimestampStr = "-";
                        stopReasonStr = "-";
                    }

                    row.Cells["colTalkStatus"].Value = callavia_device.TalkMonitorRuntimeInfo_t.GetDescription(newItem.state);
                    row.Cells["colResult"].Value = callavia_device.TalkMonitorRuntimeInfo_t.GetDescription(newItem.talkRequest.result);
                    row.Cells["colStopTimestamp"].Value = stopTimestampStr;
                    row.Cells["colStopReason"].Value = stopReasonStr;

                    if (newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STARTED ||
                    newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STOP_REQUESTED)
                    {
                        row.Cells["colTalkStatus"].Style.ForeColor = Color.Blue;
                    }
                    else
                    {
                        row.Cells["colTalkStatus"].Style.ForeColor = Color.Black;
                    }
                }
                // Insert new row at top
                else
                {
                    // New rows follow the same dash rule; a talk still running also shows no
                    // result yet.
                    if (newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STARTED ||
                        newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STOP_REQUESTED ||
                        newItem.talkRequest.result != callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_talk_result.TALK_GRANTED)
                    {
                        // Handle different cases where this should not be indicated
                        if (newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STARTED)
                            resultStr = "-";

                        stopTimestampStr = "-";
                        stopReasonStr = "-";
                    }

                    // Labels the address with its virtual mic role, or else with the model shown
                    // in the device table; no suffix is added when the model is none.
                    string micAddr = "Addr: " + newItem.addr.ToString() + " ";

                    if (newItem.addr == virtualMicAddr1 && newItem.addr == virtualMicAddr2)
                        micAddr += "(" + "Virtual Mic 1/2" + ")";
                    else if (newItem.addr == virtualMicAddr1)
                        micAddr += "(" + "Virtual Mic 1" + ")";
                    else if (newItem.addr == virtualMicAddr2)
                        micAddr += "(" + "Virtual Mic 2" + ")";
                    else
                    {
                        // Si no es uno de los microfonos virtuales, colocar un nombre de microfono, pero si hay error colocarlo
                        TryGetMicModelByAddr(newItem.addr, out string type);
                        if (type != comboBoxItems[(byte)callavia_device.ACSIDeviceTypes_t.NONE])
                            micAddr += "(" + type + ")";
                    }

                    // Rows are inserted at the top, so the newest operation is first, matching the
                    // top-row scroll below.
                    dgTalkMonitor.Rows.Insert(0,
                        newItem.talkOperationId.ToString(),
                        micAddr,
                        callavia_device.TalkMonitorRuntimeInfo_t.GetDescription(newItem.state),
                        newItem.talkRequest.timestamp.ToString(),
                        resultStr,
                        stopTimestampStr,
                        stopReasonStr);


                    if (newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STARTED ||
                        newItem.state == callavia_device.TalkMonitorRuntimeInfo_t.talk_monitor_state.STATE_TALK_STOP_REQUESTED)
                    {
                        dgTalkMonitor.Rows[0].Cells["colTalkStatus"].Style.ForeColor = Color.Blue;
                    }

                    // Items arrive oldest first, so once the cap is reached each new insert pushes
                    // the oldest row off the bottom.
                    if (dgTalkMonitor.Rows.Count > TALK_MONITOR_MAX_ROWS)
                    {
                        dgTalkMonitor.Rows.RemoveAt(dgTalkMonitor.Rows.Count - 1);
                    }
                }
            }
        }

        // Actualizar el mayor operation id visto
        highestSeenTalkMonitorOperationId = Math.Max(highestSeenTalkMonitorOperationId, highestOperationIdInBatch);

        if (dgTalkMonitor.Rows.Count > 0)
        {
            dgTalkMonitor.ClearSelection();
            dgTalkMonitor.FirstDisplayedScrollingRowIndex = 0;
        }

        updateTalkMonitor = false;
    } // UpdateTalkMonitorDataGrid


    public bool TryGetMicModelByAddr(byte addr, out string type)
    {
        bool found = false;
        type = ParseDevModelToComboBoxValue((byte)(callavia_device.ACSIDeviceTypes_t.NONE));

        foreach (DataGridViewRow row in dgDevices.Rows)
        {
            // buscar la fila que tenga en colAcsiAddr.Index el valor indicado.
            if (row.Cells[colAcsiAddr.Index].Value != null && byte.TryParse(row.Cells[colAcsiAddr.Index].Value.ToString(), out byte micAddr))
            {
                if (micAddr == addr)
                {
                    TryParseFormDeviceModel(row.Cells[colAcsiType.Index].Value?.ToString(), out byte typeByte);
                    type = ParseDevModelToComboBoxValue(typeByte);
                    found = true;
                }
            }
        }

        return found;   // false indicates microphone was not found
    }

    /// <summary>
    /// Once the grid is visible, every timer tick also requests talk-monitor data from the device.
    /// </summary>
    private void btnTalkMonitor_Click(object sender, EventArgs e)
    {
        // Deshabilitar y ocultar el botón para abrir el monitor inicialmente
        btnTalkMonitor.Enabled = false;
        btnTalkMonitor.Visible = false;

        // Habilitar y hacer visible el botón para cerrar el monitor inicialmente
        btnClearTalkMonitor.Enabled = true;
        btnClearTalkMonitor.Visible = true;

        // Habilitar y hacer visible el monitor inicialmente
        dgTalkMonitor.Visible = true;

        // Expandir el contenedor para tener el espacio para mostrar el monitor
        groupBoxTalkMonitor.Size = new Size(975, 178);
    }

    // Limpiar el talk monitor
    private void btnClearTalkMonitor_Click(object sender, EventArgs e)
    {
        // Remembers the highest id on screen so the device's buffer, which is not cleared, cannot
        // refill the table with those operations.
        if (dgTalkMonitor.Rows.Count != 0)
        {
            // Realiza una consulta para obtener el mayor valor de talkOperationId en la tabla y guardar
            // el mayor valor para evitar que haya repetición en la tabla al solicitar todos los mensajes 
            // del buffer del device, ya que esto no se limpia si no que sigue al limite de mensajes
            lastClearedTalkMonitorOperationId = dgTalkMonitor.Rows
            .Cast<DataGridViewRow>()
            .Max(r => Convert.ToInt32(r.Cells["colTalkOperationId"].Value));

            dgTalkMonitor.Rows.Clear();
        }
    }


    #endregion


    #region Windows Form Designer generated code

    /// <summary>
    /// Disposes designer components, which includes timerRefresco, so the refresh timer stops with
    /// the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. Grid column order matters: the colour loop in UpdateDeviceOnDataGrid walks
    /// every column from address up to just before Description. The timer ticks every 500 ms; the
    /// topology combo lists single before dual; Installed starts hidden and the grid read-only; the
    /// talk monitor sits in row 3 of panelGeneral.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
        this.meldarelEditBar1 = new meldarelEditBar();
        this.timerRefresco = new System.Windows.Forms.Timer(this.components);
        this.groupBox2 = new GroupBox();
        this.comboBoxLocalAcsiBusMode = new ComboBox();
        this.meldarelCheckPlugAndPlay = new meldarelCheckControl();
        this.labelBusTopology = new Label();
        this.groupBox1 = new GroupBox();
        this.dgDevices = new DataGridView();
        this.colAcsiAddr = new DataGridViewTextBoxColumn();
        this.colAcsiMic = new DataGridViewTextBoxColumn();
        this.colInstalled = new DataGridViewCheckBoxColumn();
        this.colSupervision = new DataGridViewCheckBoxColumn();
        this.colAcsiType = new DataGridViewComboBoxColumn();
        this.colFwVer = new DataGridViewTextBoxColumn();
        this.colLinkStatus = new DataGridViewTextBoxColumn();
        this.colMicStatus = new DataGridViewTextBoxColumn();
        this.colAcsiDescription = new DataGridViewTextBoxColumn();
        this.AcsiDisabledLabel = new Label();
        this.groupBoxTalkMonitor = new GroupBox();
        this.talkMonitorDisabledLabel = new Label();
        this.btnClearTalkMonitor = new Button();
        this.btnTalkMonitor = new Button();
        this.dgTalkMonitor = new DataGridView();
        this.colTalkOperationId = new DataGridViewTextBoxColumn();
        this.colMicAddr = new DataGridViewTextBoxColumn();
        this.colTalkStatus = new DataGridViewTextBoxColumn();
        this.colStartTimestamp = new DataGridViewTextBoxColumn();
        this.colResult = new DataGridViewTextBoxColumn();
        this.colStopTimestamp = new DataGridViewTextBoxColumn();
        this.colStopReason = new DataGridViewTextBoxColumn();
        this.panelGeneral = new TableLayoutPanel();
        this.groupBox2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        ((ISupportInitialize)(this.dgDevices)).BeginInit();
        this.groupBoxTalkMonitor.SuspendLayout();
        ((ISupportInitialize)(this.dgTalkMonitor)).BeginInit();
        this.panelGeneral.SuspendLayout();
        this.SuspendLayout();
        // 
        // meldarelEditBar1
        // 
        this.meldarelEditBar1.BackColor = Color.Transparent;
        this.meldarelEditBar1.Dock = DockStyle.Top;
        this.meldarelEditBar1.EditModeActive = false;
        this.meldarelEditBar1.EditModeEntryEnabled = true;
        this.meldarelEditBar1.Location = new Point(0, 0);
        this.meldarelEditBar1.Margin = new Padding(0);
        this.meldarelEditBar1.MaximumSize = new Size(5000, 29);
        this.meldarelEditBar1.MinimumSize = new Size(50, 29);
        this.meldarelEditBar1.Name = "meldarelEditBar1";
        this.meldarelEditBar1.Size = new Size(1398, 29);
        this.meldarelEditBar1.TabIndex = 0;
        this.meldarelEditBar1.EditModeChanged += new EditModeChangedEventHandler(this.meldarelEditBar1_EditModeChanged);
        // 
        // timerRefresco
        // 
        this.timerRefresco.Enabled = true;
        this.timerRefresco.Interval = 500;
        this.timerRefresco.Tick += new EventHandler(this.timerRefresco_Tick);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.comboBoxLocalAcsiBusMode);
        this.groupBox2.Controls.Add(this.meldarelCheckPlugAndPlay);
        this.groupBox2.Controls.Add(this.labelBusTopology);
        this.groupBox2.Dock = DockStyle.Fill;
        this.groupBox2.Location = new Point(3, 38);
        this.groupBox2.MaximumSize = new Size(975, 400);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new Size(975, 84);
        this.groupBox2.TabIndex = 0;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Local ACSI Bus Configuration";
        // 
        // comboBoxLocalAcsiBusMode
        // 
        this.comboBoxLocalAcsiBusMode.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxLocalAcsiBusMode.Enabled = false;
        this.comboBoxLocalAcsiBusMode.Font = new Font("Arial", 8F);
        this.comboBoxLocalAcsiBusMode.FormattingEnabled = true;
        this.comboBoxLocalAcsiBusMode.Items.AddRange(new object[] {
        "Single-branch (port ACSI 1)",
        "Dual-branch (ports ACSI 2A + 2B)"});
        this.comboBoxLocalAcsiBusMode.Location = new Point(158, 49);
        this.comboBoxLocalAcsiBusMode.Name = "comboBoxLocalAcsiBusMode";
        this.comboBoxLocalAcsiBusMode.Size = new Size(194, 22);
        this.comboBoxLocalAcsiBusMode.TabIndex = 2;
        // 
        // meldarelCheckPlugAndPlay
        // 
        this.meldarelCheckPlugAndPlay.Checked = false;
        this.meldarelCheckPlugAndPlay.EditModeActive = false;
        this.meldarelCheckPlugAndPlay.Location = new Point(17, 21);
        this.meldarelCheckPlugAndPlay.Margin = new Padding(0);
        this.meldarelCheckPlugAndPlay.MinimumSize = new Size(70, 23);
        this.meldarelCheckPlugAndPlay.Name = "meldarelCheckPlugAndPlay";
        this.meldarelCheckPlugAndPlay.ReadOnly = false;
        this.meldarelCheckPlugAndPlay.Size = new Size(209, 23);
        this.meldarelCheckPlugAndPlay.TabIndex = 0;
        this.meldarelCheckPlugAndPlay.TitleText = "Enable Plug and Play:";
        this.meldarelCheckPlugAndPlay.TitleWidth = 140;
        // 
        // labelBusTopology
        // 
        this.labelBusTopology.AutoSize = true;
        this.labelBusTopology.Font = new Font("Arial", 8F);
        this.labelBusTopology.Location = new Point(84, 52);
        this.labelBusTopology.Name = "labelBusTopology";
        this.labelBusTopology.Size = new Size(73, 14);
        this.labelBusTopology.TabIndex = 1;
        this.labelBusTopology.Text = "Bus topology:";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.dgDevices);
        this.groupBox1.Dock = DockStyle.Fill;
        this.groupBox1.Location = new Point(3, 128);
        this.groupBox1.MaximumSize = new Size(975, 800);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(975, 394);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Local ACSI Bus Devices";
        // 
        // dgDevices
        // 
        this.dgDevices.AllowUserToAddRows = false;
        this.dgDevices.AllowUserToDeleteRows = false;
        this.dgDevices.AllowUserToResizeColumns = false;
        this.dgDevices.AllowUserToResizeRows = false;
        this.dgDevices.BackgroundColor = Color.Silver;
        this.dgDevices.BorderStyle = BorderStyle.None;
        this.dgDevices.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new Font("Arial", 8F);
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.dgDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgDevices.ColumnHeadersHeight = 20;
        this.dgDevices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgDevices.Columns.AddRange(new DataGridViewColumn[] {
        this.colAcsiAddr,
        this.colAcsiMic,
        this.colInstalled,
        this.colSupervision,
        this.colAcsiType,
        this.colFwVer,
        this.colLinkStatus,
        this.colMicStatus,
        this.colAcsiDescription});
        this.dgDevices.Dock = DockStyle.Fill;
        this.dgDevices.GridColor = SystemColors.ControlDark;
        this.dgDevices.Location = new Point(3, 16);
        this.dgDevices.MultiSelect = false;
        this.dgDevices.Name = "dgDevices";
        this.dgDevices.ReadOnly = true;
        this.dgDevices.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.dgDevices.RowHeadersVisible = false;
        this.dgDevices.RowTemplate.Height = 22;
        this.dgDevices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgDevices.Size = new Size(969, 375);
        this.dgDevices.TabIndex = 0;
        this.dgDevices.CellContentClick += new DataGridViewCellEventHandler(this.dgDevices_CellContentClick);
        this.dgDevices.CellValueChanged += new DataGridViewCellEventHandler(this.dgDevices_CellValueChanged);
        // 
        // colAcsiAddr
        // 
        this.colAcsiAddr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colAcsiAddr.DefaultCellStyle = dataGridViewCellStyle2;
        this.colAcsiAddr.HeaderText = "ACSI Addr";
        this.colAcsiAddr.MaxInputLength = 2;
        this.colAcsiAddr.Name = "colAcsiAddr";
        this.colAcsiAddr.ReadOnly = true;
        this.colAcsiAddr.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colAcsiAddr.Width = 64;
        // 
        // colAcsiMic
        // 
        this.colAcsiMic.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colAcsiMic.DefaultCellStyle = dataGridViewCellStyle2;
        this.colAcsiMic.HeaderText = "ACSI Port";
        this.colAcsiMic.MaxInputLength = 2;
        this.colAcsiMic.Name = "colAcsiMic";
        this.colAcsiMic.ReadOnly = true;
        this.colAcsiMic.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colAcsiMic.Width = 64;
        // 
        // colInstalled
        // 
        this.colInstalled.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colInstalled.HeaderText = "Installed";
        this.colInstalled.Name = "colInstalled";
        this.colInstalled.ReadOnly = true;
        this.colInstalled.Visible = false;
        this.colInstalled.Width = 64;
        // 
        // colSupervision
        // 
        this.colSupervision.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.colSupervision.HeaderText = "Supervised";
        this.colSupervision.Name = "colSupervision";
        this.colSupervision.ReadOnly = true;
        this.colSupervision.Width = 64;
        // 
        // colAcsiType
        // 
        this.colAcsiType.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colAcsiType.DefaultCellStyle = dataGridViewCellStyle3;
        this.colAcsiType.FlatStyle = FlatStyle.Flat;
        this.colAcsiType.HeaderText = "Mic Model";
        this.colAcsiType.Name = "colAcsiType";
        this.colAcsiType.ReadOnly = true;
        // 
        // colFwVer
        // 
        this.colFwVer.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colFwVer.DefaultCellStyle = dataGridViewCellStyle4;
        this.colFwVer.HeaderText = "FW Version";
        this.colFwVer.MaxInputLength = 32;
        this.colFwVer.Name = "colFwVer";
        this.colFwVer.ReadOnly = true;
        this.colFwVer.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colFwVer.Width = 70;
        // 
        // colLinkStatus
        // 
        this.colLinkStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colLinkStatus.DefaultCellStyle = dataGridViewCellStyle5;
        this.colLinkStatus.HeaderText = "Link Status";
        this.colLinkStatus.MaxInputLength = 64;
        this.colLinkStatus.Name = "colLinkStatus";
        this.colLinkStatus.ReadOnly = true;
        this.colLinkStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colLinkStatus.Width = 140;
        // 
        // colMicStatus
        // 
        this.colMicStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colMicStatus.DefaultCellStyle = dataGridViewCellStyle6;
        this.colMicStatus.HeaderText = "Mic Status";
        this.colMicStatus.MaxInputLength = 64;
        this.colMicStatus.Name = "colMicStatus";
        this.colMicStatus.ReadOnly = true;
        this.colMicStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colMicStatus.Width = 140;
        // 
        // colAcsiDescription
        // 
        this.colAcsiDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        this.colAcsiDescription.FillWeight = 10000F;
        this.colAcsiDescription.HeaderText = "Description";
        this.colAcsiDescription.MaxInputLength = 32;
        this.colAcsiDescription.MinimumWidth = 100;
        this.colAcsiDescription.Name = "colAcsiDescription";
        this.colAcsiDescription.ReadOnly = true;
        this.colAcsiDescription.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // AcsiDisabledLabel
        // 
        this.AcsiDisabledLabel.AutoSize = true;
        this.AcsiDisabledLabel.Font = new Font("Arial", 8F);
        this.AcsiDisabledLabel.ForeColor = Color.FromArgb(210, 105, 30);
        this.AcsiDisabledLabel.Location = new Point(161, 10);
        this.AcsiDisabledLabel.Name = "AcsiDisabledLabel";
        this.AcsiDisabledLabel.Size = new Size(408, 14);
        this.AcsiDisabledLabel.TabIndex = 2;
        this.AcsiDisabledLabel.Text = ToolConfig.GetBrandedText("Local ACSI Bus disabled due to NEXO-HUB configured as ACSINet Cluster Receiver");
        this.AcsiDisabledLabel.Visible = false;
        // 
        // groupBoxTalkMonitor
        // 
        this.groupBoxTalkMonitor.Controls.Add(this.talkMonitorDisabledLabel);
        this.groupBoxTalkMonitor.Controls.Add(this.btnClearTalkMonitor);
        this.groupBoxTalkMonitor.Controls.Add(this.btnTalkMonitor);
        this.groupBoxTalkMonitor.Controls.Add(this.dgTalkMonitor);
        this.groupBoxTalkMonitor.Location = new Point(3, 528);
        this.groupBoxTalkMonitor.MaximumSize = new Size(975, 300);
        this.groupBoxTalkMonitor.Name = "groupBoxTalkMonitor";
        this.groupBoxTalkMonitor.Size = new Size(975, 53);
        this.groupBoxTalkMonitor.TabIndex = 7;
        this.groupBoxTalkMonitor.TabStop = false;
        this.groupBoxTalkMonitor.Text = "ACSINet Mic Talk Operations Logger";
        // 
        // talkMonitorDisabledLabel
        // 
        this.talkMonitorDisabledLabel.AutoSize = true;
        this.talkMonitorDisabledLabel.Font = new Font("Arial", 8F);
        this.talkMonitorDisabledLabel.ForeColor = Color.FromArgb(210, 105, 30);
        this.talkMonitorDisabledLabel.Location = new Point(161, 24);
        this.talkMonitorDisabledLabel.Name = "talkMonitorDisabledLabel";
        this.talkMonitorDisabledLabel.Size = new Size(433, 14);
        this.talkMonitorDisabledLabel.TabIndex = 6;
        this.talkMonitorDisabledLabel.Text = ToolConfig.GetBrandedText("ACSINet Talk Monitor disabled due to NEXO-HUB configured as ACSINet Cluster Receiver");
        this.talkMonitorDisabledLabel.Visible = false;
        // 
        // btnClearTalkMonitor
        // 
        this.btnClearTalkMonitor.BackColor = SystemColors.Control;
        this.btnClearTalkMonitor.FlatAppearance.BorderColor = Color.DarkGray;
        this.btnClearTalkMonitor.FlatStyle = FlatStyle.Flat;
        this.btnClearTalkMonitor.Location = new Point(866, 149);
        this.btnClearTalkMonitor.Name = "btnClearTalkMonitor";
        this.btnClearTalkMonitor.Size = new Size(103, 23);
        this.btnClearTalkMonitor.TabIndex = 4;
        this.btnClearTalkMonitor.Text = "Clear Talk Logger";
        this.btnClearTalkMonitor.UseVisualStyleBackColor = false;
        this.btnClearTalkMonitor.Visible = false;
        this.btnClearTalkMonitor.Click += new EventHandler(this.btnClearTalkMonitor_Click);
        // 
        // btnTalkMonitor
        // 
        this.btnTalkMonitor.BackColor = SystemColors.Control;
        this.btnTalkMonitor.FlatAppearance.BorderColor = Color.DarkGray;
        this.btnTalkMonitor.FlatStyle = FlatStyle.Flat;
        this.btnTalkMonitor.Location = new Point(10, 20);
        this.btnTalkMonitor.Name = "btnTalkMonitor";
        this.btnTalkMonitor.Size = new Size(145, 23);
        this.btnTalkMonitor.TabIndex = 3;
        this.btnTalkMonitor.Text = "Open ACSINet Talk Logger";
        this.btnTalkMonitor.UseVisualStyleBackColor = false;
        this.btnTalkMonitor.Click += new EventHandler(this.btnTalkMonitor_Click);
        // 
        // dgTalkMonitor
        // 
        this.dgTalkMonitor.AllowUserToAddRows = false;
        this.dgTalkMonitor.AllowUserToDeleteRows = false;
        this.dgTalkMonitor.AllowUserToResizeColumns = false;
        this.dgTalkMonitor.AllowUserToResizeRows = false;
        this.dgTalkMonitor.BackgroundColor = Color.Silver;
        this.dgTalkMonitor.BorderStyle = BorderStyle.None;
        this.dgTalkMonitor.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle7.BackColor = SystemColors.Control;
        dataGridViewCellStyle7.Font = new Font("Arial", 8F);
        dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
        this.dgTalkMonitor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
        this.dgTalkMonitor.ColumnHeadersHeight = 20;
        this.dgTalkMonitor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgTalkMonitor.Columns.AddRange(new DataGridViewColumn[] {
        this.colTalkOperationId,
        this.colMicAddr,
        this.colTalkStatus,
        this.colStartTimestamp,
        this.colResult,
        this.colStopTimestamp,
        this.colStopReason});
        this.dgTalkMonitor.GridColor = SystemColors.ControlDark;
        this.dgTalkMonitor.Location = new Point(3, 16);
        this.dgTalkMonitor.MultiSelect = false;
        this.dgTalkMonitor.Name = "dgTalkMonitor";
        this.dgTalkMonitor.ReadOnly = true;
        this.dgTalkMonitor.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        this.dgTalkMonitor.RowHeadersVisible = false;
        this.dgTalkMonitor.RowTemplate.Height = 22;
        this.dgTalkMonitor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.dgTalkMonitor.Size = new Size(969, 130);
        this.dgTalkMonitor.TabIndex = 0;
        this.dgTalkMonitor.Visible = false;
        // 
        // colTalkOperationId
        // 
        this.colTalkOperationId.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colTalkOperationId.DefaultCellStyle = dataGridViewCellStyle8;
        this.colTalkOperationId.HeaderText = "TalkOpId";
        this.colTalkOperationId.MaxInputLength = 2;
        this.colTalkOperationId.Name = "colTalkOperationId";
        this.colTalkOperationId.ReadOnly = true;
        this.colTalkOperationId.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colTalkOperationId.Visible = false;
        this.colTalkOperationId.Width = 70;
        // 
        // colMicAddr
        // 
        this.colMicAddr.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colMicAddr.DefaultCellStyle = dataGridViewCellStyle9;
        this.colMicAddr.HeaderText = "Mic Addr";
        this.colMicAddr.Name = "colMicAddr";
        this.colMicAddr.ReadOnly = true;
        this.colMicAddr.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colMicAddr.Width = 150;
        // 
        // colTalkStatus
        // 
        this.colTalkStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colTalkStatus.DefaultCellStyle = dataGridViewCellStyle10;
        this.colTalkStatus.HeaderText = "Current Status";
        this.colTalkStatus.MaxInputLength = 2;
        this.colTalkStatus.Name = "colTalkStatus";
        this.colTalkStatus.ReadOnly = true;
        this.colTalkStatus.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colTalkStatus.Width = 150;
        // 
        // colStartTimestamp
        // 
        this.colStartTimestamp.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colStartTimestamp.DefaultCellStyle = dataGridViewCellStyle11;
        this.colStartTimestamp.HeaderText = "Talk Request Timestamp";
        this.colStartTimestamp.Name = "colStartTimestamp";
        this.colStartTimestamp.ReadOnly = true;
        this.colStartTimestamp.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colStartTimestamp.Width = 150;
        // 
        // colResult
        // 
        this.colResult.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colResult.DefaultCellStyle = dataGridViewCellStyle12;
        this.colResult.HeaderText = "Talk Request Result";
        this.colResult.Name = "colResult";
        this.colResult.ReadOnly = true;
        this.colResult.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colResult.Width = 150;
        // 
        // colStopTimestamp
        // 
        this.colStopTimestamp.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colStopTimestamp.DefaultCellStyle = dataGridViewCellStyle13;
        this.colStopTimestamp.HeaderText = "Talk Stop Timestamp";
        this.colStopTimestamp.Name = "colStopTimestamp";
        this.colStopTimestamp.ReadOnly = true;
        this.colStopTimestamp.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.colStopTimestamp.Width = 150;
        // 
        // colStopReason
        // 
        this.colStopReason.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.colStopReason.DefaultCellStyle = dataGridViewCellStyle14;
        this.colStopReason.HeaderText = "Talk Stop Reason";
        this.colStopReason.MaxInputLength = 64;
        this.colStopReason.Name = "colStopReason";
        this.colStopReason.ReadOnly = true;
        this.colStopReason.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // panelGeneral
        // 
        this.panelGeneral.AutoScroll = true;
        this.panelGeneral.ColumnCount = 1;
        this.panelGeneral.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.panelGeneral.Controls.Add(this.meldarelEditBar1, 0, 0);
        this.panelGeneral.Controls.Add(this.groupBox1, 0, 2);
        this.panelGeneral.Controls.Add(this.groupBox2, 0, 1);
        this.panelGeneral.Controls.Add(this.groupBoxTalkMonitor, 0, 3);
        this.panelGeneral.Dock = DockStyle.Fill;
        this.panelGeneral.Location = new Point(0, 0);
        this.panelGeneral.Name = "panelGeneral";
        this.panelGeneral.RowCount = 4;
        this.panelGeneral.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
        this.panelGeneral.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
        this.panelGeneral.RowStyles.Add(new RowStyle());
        this.panelGeneral.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
        this.panelGeneral.Size = new Size(1398, 734);
        this.panelGeneral.TabIndex = 5;
        // 
        // formAcsiBus
        // 
        this.AutoScaleDimensions = new SizeF(6F, 14F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.ClientSize = new Size(1398, 734);
        this.Controls.Add(this.AcsiDisabledLabel);
        this.Controls.Add(this.panelGeneral);
        this.Name = "formAcsiBus";
        this.Text = "formAcsiBus";
        this.FormClosing += new FormClosingEventHandler(this.formAcsiBus_FormClosing);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        ((ISupportInitialize)(this.dgDevices)).EndInit();
        this.groupBoxTalkMonitor.ResumeLayout(false);
        this.groupBoxTalkMonitor.PerformLayout();
        ((ISupportInitialize)(this.dgTalkMonitor)).EndInit();
        this.panelGeneral.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private IContainer components = null;
    private TableLayoutPanel panelGeneral;
    private meldarelEditBar meldarelEditBar1;
    /// <summary>
    /// Enabled from construction and drives every refresh; it stops when components are disposed.
    /// </summary>
    private System.Windows.Forms.Timer timerRefresco;
    private meldarelCheckControl meldarelCheckPlugAndPlay;
    private Label labelBusTopology;
    /// <summary>
    /// Enabled only while editing on firmware that supports topology; otherwise it is forced to
    /// single-branch.
    /// </summary>
    private ComboBox comboBoxLocalAcsiBusMode;
    private GroupBox groupBox1;
    /// <summary>
    /// One row per shown address; address cells hold text, parsed back to a byte wherever rows are
    /// looked up.
    /// </summary>
    private DataGridView dgDevices;
    private GroupBox groupBox2;
    private DataGridViewTextBoxColumn colAcsiAddr;
    private DataGridViewTextBoxColumn colAcsiMic;
    /// <summary>
    /// Only visible in edit mode; a checked cell means the row is sent as configured.
    /// </summary>
    private DataGridViewCheckBoxColumn colInstalled;
    private DataGridViewCheckBoxColumn colSupervision;
    private DataGridViewComboBoxColumn colAcsiType;
    private DataGridViewTextBoxColumn colFwVer;
    private DataGridViewTextBoxColumn colLinkStatus;
    private DataGridViewTextBoxColumn colMicStatus;
    private DataGridViewTextBoxColumn colAcsiDescription;
    private Label AcsiDisabledLabel;
    private GroupBox groupBoxTalkMonitor;
    /// <summary>
    /// Newest operation at the top, at most TALK_MONITOR_MAX_ROWS rows.
    /// </summary>
    private DataGridView dgTalkMonitor;
    private Button btnTalkMonitor;
    private Button btnClearTalkMonitor;
    private Label talkMonitorDisabledLabel;
    /// <summary>
    /// Hidden column holding the operation id, used to match updates to existing rows and to find
    /// the highest id when clearing.
    /// </summary>
    private DataGridViewTextBoxColumn colTalkOperationId;
    private DataGridViewTextBoxColumn colMicAddr;
    private DataGridViewTextBoxColumn colTalkStatus;
    private DataGridViewTextBoxColumn colStartTimestamp;
    private DataGridViewTextBoxColumn colResult;
    private DataGridViewTextBoxColumn colStopTimestamp;
    private DataGridViewTextBoxColumn colStopReason;

    #endregion
}
