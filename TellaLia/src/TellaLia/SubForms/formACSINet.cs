/*
 * Hosts the ACSINet domain settings and three embedded tab forms (hub, local bus, virtual mic),
 * all sharing one device object. The constructor wires the tabs: a tab's request to enter edit
 * mode is granted at once, while every exit goes through TabEditModeExit, which on a save runs
 * HasCrossConflict and either reopens edit mode or lets the tab commit. A timer tick polls runtime
 * data, reloads the domain fields from the stored config when an update is flagged and no domain
 * edit is open, and locks domain editing while the hub role forbids it. Closing unsubscribes from
 * the device event and closes each tab.
 */
using BelraRo;
using TelteTor.SubForms;
using static TelteTor.NexoAcsinetModeHelper;

namespace TellaLia.SubForms
{
    /// <summary>
    /// "ACSI && ACSINet" page: the ACSINet domain settings plus the hub, local ACSI bus and
    /// virtual mic pages as tabs. It relays their edit mode, runs the cross-tab checks before a
    /// save and keeps the bus page told of the virtual mic addresses.
    /// </summary>
    public partial class formACSINet : BaseForm
    {
        #region GLOBAL PARAMS
        private callavia_device callavia;
        private formCallaviaHub hubForm;
        private formAcsiBus acsiBusForm;
        private formVirtualMic virtualMicForm;

        /// <summary>
        /// Starts true so the first tick fills the domain fields; it is set again by device date
        /// events and after leaving domain edit mode.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Stamped by each domain save; the tick won't reload the fields from the stored config
        /// until drawDelayMs (1000 ms) have passed since then.
        /// </summary>
        private DateTime lastSetCommand = DateTime.MinValue;
        private const int drawDelayMs = 1000;

        /// <summary>In edit mode while the domain settings or any tab is.</summary>
        public override bool EditModeActive
        {
            get
            {
                return editBarDomain.EditModeActive || hubForm.EditModeActive
                    || acsiBusForm.EditModeActive || virtualMicForm.EditModeActive;
            }
        }
        #endregion

        #region FORM EVENTS
        public formACSINet(ref callavia_device callaviaObj, byte userAccessLevel)
        {
            // Without a device the form disposes itself before InitializeComponent, so no tab
            // forms are created and no handlers are attached.
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();
            callavia = callaviaObj;

            hubForm = new formCallaviaHub(ref callavia);
            acsiBusForm = new formAcsiBus(ref callavia);
            virtualMicForm = new formVirtualMic(ref callavia);
            AddTab(tabPageHub, hubForm);
            AddTab(tabPageAcsiBus, acsiBusForm);
            AddTab(tabPageVirtualMic, virtualMicForm);

            // The bus tab is given the hub tab, and each virtual mic address change is forwarded
            // to it.
            acsiBusForm.SetNexoHubForm(hubForm);
            virtualMicForm.VirtualMicAddressChangedEvent += acsiBusForm.UpdateVirtualMicAddress;

            // Entering edit mode needs no check, so the tab is told to enter directly; only exits
            // can be refused.
            hubForm.EditModeEnterEvent += _ => hubForm.EnterEditMode();
            hubForm.EditModeExitEvent += confirm => TabEditModeExit(AcsinetCrossConfigTab.Hub, confirm);
            acsiBusForm.EditModeEnterEvent += _ => acsiBusForm.EnterEditMode();
            acsiBusForm.EditModeExitEvent += confirm => TabEditModeExit(AcsinetCrossConfigTab.AcsiBus, confirm);
            virtualMicForm.EditModeEnterEvent += _ => virtualMicForm.EnterEditMode();
            virtualMicForm.EditModeExitEvent += confirm => TabEditModeExit(AcsinetCrossConfigTab.VirtualMic, confirm);

            callavia.OnDateEvent += OnDateEventHandler;
        }

        private static void AddTab(TabPage page, Form form)
        {
            // A Form must have TopLevel false before it can be added to another control's
            // Controls; it is then docked and shown inside the tab page.
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            page.Controls.Add(form);
            form.Show();
        }

        private void formACSINet_FormClosing(object sender, FormClosingEventArgs e)
        {
            // callavia is null only when the constructor returned early.
            if (callavia != null)
                callavia.OnDateEvent -= OnDateEventHandler;
            foreach (Form tab in new Form[] { hubForm, acsiBusForm, virtualMicForm })
            {
                // A tab never shown has no handle, and Close() would then skip its FormClosing (where it unsubscribes).
                _ = tab.Handle;
                tab.Close();
            }
        }

        private void OnDateEventHandler(object sender, EventArgs e)
        {
            updatePending = true;
        }

        /// <summary>The other tabs are locked while one is being edited.</summary>
        private void tabControlAcsinet_Selecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = EditModeActive;
        }

        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            // Nothing is polled or redrawn without an open connection.
            if (callavia == null || !callavia.ConnectionOpen)
                return;

            // Runtime data the tabs show: talking flags / vumeters (bus and virtual mic tabs) and
            // the domain info.
            callavia.RequestAudioVumeters();
            if (tabControlAcsinet.SelectedTab == tabPageDomain)
                callavia.RequestAcsinetDomainInfo();

            // A flagged reload is deferred while the domain bar is in edit mode, so typed values
            // are not overwritten; it stays pending until a later tick passes every condition.
            if (updatePending && !editBarDomain.EditModeActive && (DateTime.Now - lastSetCommand).TotalMilliseconds >= drawDelayMs)
            {
                updatePending = false;
                numDomainId.Value = callavia.Config.acsinet.domainUID;
                numDeviceId.Value = callavia.Config.acsinet.deviceId;
                numMonitorBtnId.Value = callavia.Config.acsinet.monitorBtnId;
                numMonitorAcsiAddr.Value = callavia.Config.acsinet.monitorAcsiAddr;
            }

            var info = callavia.Runtime.domainInfo;
            // TrimEnd removes trailing NUL padding from the name; a null name prints as empty.
            labelDomainInfo.Text = $"Domain name: {info.domainName?.TrimEnd('\0')}\r\n" +
                $"Senders: {info.senderCount}    ACSINet channel: {info.acsinetChannel}    Concurrency: {info.concurrency}\r\n" +
                $"Zones: {info.zones}    Groups: {info.groups}    Events: {info.events}";

            // The domain settings are locked while the hub is a cluster sender or a gateway to an
            // ACSIv1 site.
            string lockMsg = NexoIsAcsinetDomainConfigDisabledByGatewayAcsiv1(callavia) ? ClusterReceiverAcsiv1DomainConfigDisabledMessage
                : NexoIsClusterSender(callavia) ? ClusterSenderDomainConfigDisabledMessage : string.Empty;
            // An empty lockMsg means no lock: the label is hidden and edit entry allowed. The
            // gateway check wins when both apply.
            labelDomainDisabled.Text = ToolConfig.GetBrandedText(lockMsg);
            labelDomainDisabled.Visible = lockMsg != string.Empty;
            editBarDomain.EditModeEntryEnabled = lockMsg == string.Empty;
        }
        #endregion

        #region EDIT MODE
        private void editBarDomain_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (editMode)
                SetDomainEditMode(true);
            else
                TabEditModeExit(AcsinetCrossConfigTab.Domain, confirmChanges);
        }

        private void SetDomainEditMode(bool editMode)
        {
            editBarDomain.EditModeActive = editMode;
            numDomainId.EditModeActive = editMode;
            numDeviceId.EditModeActive = editMode;
            numMonitorBtnId.EditModeActive = editMode;
            numMonitorAcsiAddr.EditModeActive = editMode;
        }

        /// <summary>
        /// A save is checked against the other tabs first; on a conflict the message is shown and
        /// the tab stays in edit mode with its values.
        /// </summary>
        private void TabEditModeExit(AcsinetCrossConfigTab tab, bool confirmChanges)
        {
            string message = string.Empty;
            // Only a save is checked; a discard always exits.
            bool conflict = confirmChanges && HasCrossConflict(tab, ref message);
            if (conflict)
                MessageBox.Show(ToolConfig.GetBrandedText(message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            switch (tab)
            {
                case AcsinetCrossConfigTab.Domain:
                    if (conflict)
                        SetDomainEditMode(true);
                    else
                        ExitDomainEditMode(confirmChanges);
                    break;
                case AcsinetCrossConfigTab.Hub:
                    if (conflict)
                        hubForm.EnterEditMode();
                    else
                        hubForm.ExitEditMode(confirmChanges);
                    break;
                case AcsinetCrossConfigTab.AcsiBus:
                    if (conflict)
                        acsiBusForm.EnterEditMode();
                    else
                        acsiBusForm.ExitEditMode(confirmChanges);
                    break;
                case AcsinetCrossConfigTab.VirtualMic:
                    if (conflict)
                        virtualMicForm.EnterEditMode();
                    else
                        virtualMicForm.ExitEditMode(confirmChanges);
                    break;
            }
        }

        /// <summary>
        /// The tab being saved brings its edited values (the hub tab its whole edited config), the
        /// others their stored config.
        /// </summary>
        private bool HasCrossConflict(AcsinetCrossConfigTab tab, ref string message)
        {
            // The saved tab supplies its edited values, the rest come from the stored config; e.g.
            // saving the domain with numDomainId at 5 checks uid 5 against the stored virtual mic
            // and hub config.
            uint domainUid = tab == AcsinetCrossConfigTab.Domain ? (uint)numDomainId.Value : callavia.Config.acsinet.domainUID;
            var virtualMic = tab == AcsinetCrossConfigTab.VirtualMic ? virtualMicForm.BuildVirtualMicConfigFromUi() : callavia.Config.virtualMic;
            var hub = tab == AcsinetCrossConfigTab.Hub ? hubForm.BuildHubConfigFromUi() : callavia.Config.hub;

            // Checked first, and only for a hub save: a hub set as cluster receiver in the UI
            // conflicts with a configured PrioNet transmitter, and the licensed check is then
            // skipped.
            if (tab == AcsinetCrossConfigTab.Hub && hubForm.IsUiClusterReceiverActive() && NexoIsPrioNetTxConfigured(callavia))
            {
                message = ClusterReceiverPrioNetTxConflictMessage;
                return true;
            }

            // The hub cluster id is always read from the hub form and the microphone state from
            // the bus form, whichever tab is being saved.
            return TryGetLicensedHubCrossConflict(domainUid, hubForm.GetCallaviaHubClusterId(), HasAnyVirtualMicConfigured(in virtualMic),
                acsiBusForm.HasInstalledMicrophones(), false, in hub, callavia, out message, out _);
        }

        private void ExitDomainEditMode(bool confirmChanges)
        {
            if (confirmChanges)
            {
                var acsinet = callavia.Config.acsinet;
                // The decimal control values are cast to the config field types before
                // SetAcsinetConfig sends them.
                acsinet.domainUID = (uint)numDomainId.Value;
                acsinet.deviceId = (byte)numDeviceId.Value;
                acsinet.monitorBtnId = (byte)numMonitorBtnId.Value;
                acsinet.monitorAcsiAddr = (ushort)numMonitorAcsiAddr.Value;
                callavia.SetAcsinetConfig(acsinet);
                // Starts the redraw delay, so the next reload waits at least 1000 ms after this
                // save.
                lastSetCommand = DateTime.Now;
            }

            SetDomainEditMode(false);
            // Flags a reload; after a discard it restores the stored values on a later tick,
            // subject to the same delay.
            updatePending = true;
        }
        #endregion
    }
}
