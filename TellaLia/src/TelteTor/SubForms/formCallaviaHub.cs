using TellaLia;
using BelraRo;
using TelteTor.Properties;

namespace TelteTor.SubForms
{
    public partial class formCallaviaHub : TellaLia.BaseForm
    {
        /// <summary>
        /// Sender takes 0, and each receiver view counts up from it in declaration order.
        /// </summary>
        private enum HubRoleView
        {
            Sender = 0,
            ReceiverDomain,
            ReceiverAcsiv1,
        }

        private const int reqClusterRuntimeInfo_ms = 1000;
        private callavia_device callavia;
        private bool editModeActive = false;
        private bool updatePending = true;
        private bool updateClusterInfo = false;

        public event Action<bool> EditModeEnterEvent;
        public event Action<bool> EditModeExitEvent;

        public override bool EditModeActive { get { return editModeActive; } }

        /// <summary>
        /// Each numeric field with the label that shows its value outside edit mode.
        /// </summary>
        private (NumericUpDown num, Label value)[] NumValuePairs => new[] {
            (numClusterID, labelClusterIDValue), (numSendersCount, labelSendersCountValue),
            (numReceiversCount, labelReceiversCountValue), (numConcurrency, labelConcurrencyValue),
            (numSenderID, labelSenderIDValue), (numReceiverID, labelReceiverIDValue),
            (numAcsiPAAddr, labelPAAddrValue), (numAcsiVAAddr, labelVAAddrValue),
            (numReceiverIDFree, labelReceiverIDValueFree), (numAcsiPAAddrFree, labelPAAddrValueFree),
            (numAcsiVAAddrFree, labelVAAddrValueFree) };

        /// <summary>
        /// A null device leaves the form disposed and never subscribes to events.
        /// </summary>
        public formCallaviaHub(ref callavia_device callaviaObj)
        {
            if (callaviaObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();
            DataGridsEnableDoubleBuffered();

            callavia = callaviaObj;
            callavia.OnDateEvent += OnDateEventHandler;
            callavia.clusterRuntimeInfoRefreshEvent += clusterRuntimeInfoRefreshEventHandler;
            checkEnableReceiverFree.CheckedChanged += checkEnableReceiverFree_CheckedChanged;
            foreach (var (num, _) in NumValuePairs)
                num.Leave += meldarelNumControl.numericUpDown_Leave;
        }

        private void formCallaviaHub_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callavia != null)
            {
                callavia.OnDateEvent -= OnDateEventHandler;
                callavia.clusterRuntimeInfoRefreshEvent -= clusterRuntimeInfoRefreshEventHandler;
            }
        }

        private void formCallaviaHub_Shown(object sender, EventArgs e)
        {
            timerRefresh_Tick(sender, e);
        }

        private void OnDateEventHandler(object sender, EventArgs e)
        {
            updatePending = true;
        }

        /// <summary>
        /// Asks for the cluster runtime on every tick; the replies raise updateClusterInfo and the
        /// grids are redrawn on a later tick. The stored config is redrawn only outside edit mode.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            if (callavia == null || !callavia.ConnectionOpen)
                return;

            callavia.RequestAcsinetClusterRuntimeInfo();
            callavia.RequestAcsinetClusterRuntimeIpAddrList();

            if (updatePending && !editModeActive && callavia.CheckItemOnDate(callavia_device.CallaviaDataVersions.HUB))
            {
                updatePending = false;
                UpdateDataOnForm();
            }

            if (updateClusterInfo && !editModeActive)
            {
                updateClusterInfo = false;
                RefreshActiveLiveMonitorDataGrids();
                UpdateClusterAudioMonitorDataGrid();
            }
        }

        /// <summary>
        /// Loads the stored hub config into the fields. One device ID serves the sender, receiver
        /// and free receiver fields, and one link supervision flag both supervision checks.
        /// </summary>
        private void UpdateDataOnForm()
        {
            var hub = callavia.Config.hub;
            bool gotHubLicense = callavia.Config.device.gotHubLicense;

            labelGotHubLicense.Text = gotHubLicense ? "found" : "not found";
            // The title sizes itself to its text, which ends past the value's designed place (under
            // Mono it covered "not f"), so the value is put right after the title.
            labelGotHubLicense.Left = hubLicenseTitleLabel.Right;
            // Without the licence only the unlicensed free receiver mode can be edited.
            meldarelEditBar1.EditModeEntryEnabled = gotHubLicense || IsHubUnlicensedFreeModeActive();

            meldarelTextClusterName.ValueText = hub.clusterName;
            numClusterID.Value = hub.clusterID;
            numSendersCount.Value = hub.clusterSendersCount;
            numReceiversCount.Value = hub.clusterReceiversCount;
            numConcurrency.Value = hub.concurrency;
            numSenderID.Value = numReceiverID.Value = numReceiverIDFree.Value = hub.deviceID;
            numAcsiPAAddr.Value = numAcsiPAAddrFree.Value = hub.acsiv1GatewayMpsAddr;
            numAcsiVAAddr.Value = numAcsiVAAddrFree.Value = hub.acsiv1GatewayVapAddr;
            checkHubSendersLinkSupervision.Checked = checkHubRcvsLinkSupervision.Checked =
                (hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_LINK_SUPERVISION) != 0;
            checkEnableReceiverFree.Checked = (hub.flags & callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE) != 0;

            UpdateEditModeOnForm();
            UpdateDeviceLiveMonitorDataGrid();
        }

        /// <summary>
        /// Edit mode shows the numeric fields, read mode the value labels in their place; the
        /// role radio buttons then hide what the selected role does not use.
        /// </summary>
        private void UpdateEditModeOnForm()
        {
            foreach (var (num, value) in NumValuePairs)
            {
                num.Visible = num.Enabled = editModeActive;
                value.Visible = !editModeActive;
                value.Text = num.Value.ToString();
            }

            labelClusterSizeValue.Text = (numSendersCount.Value + numReceiversCount.Value).ToString();
            meldarelEditBar1.EditModeActive = editModeActive;
            meldarelTextClusterName.EditModeActive = editModeActive;
            checkHubSendersLinkSupervision.EditModeActive = editModeActive;
            checkHubRcvsLinkSupervision.EditModeActive = editModeActive;
            checkEnableReceiverFree.EditModeActive = editModeActive;
            // The clear button lies over the edit bar's discard button.
            callaviaHubClearCfgBtn.Visible = !editModeActive;

            UpdateFreeModeEditView();
            UpdateRadioButtonsControl();
        }

        private void UpdateViewAccordingToWorkingMode(HubRoleView hubRole)
        {
            bool sender = hubRole == HubRoleView.Sender;
            bool gateway = hubRole == HubRoleView.ReceiverAcsiv1;

            SetRoleFieldVisible(numSenderID, labelSenderIDValue, sender);
            SetRoleFieldVisible(numReceiverID, labelReceiverIDValue, !sender);
            SetRoleFieldVisible(numAcsiPAAddr, labelPAAddrValue, gateway);
            SetRoleFieldVisible(numAcsiVAAddr, labelVAAddrValue, gateway);
            labelPAAddr.Visible = labelVAAddr.Visible = labelLineVertical.Visible = gateway;
            labelGatewayToDomain.Visible = hubRole == HubRoleView.ReceiverDomain;

            // A receiver supervises the links of the senders, a sender those of the receivers.
            labelHubSendersLinkSupervision.Visible = checkHubSendersLinkSupervision.Visible = !sender;
            labelHubRcvsLinkSupervision.Visible = checkHubRcvsLinkSupervision.Visible = sender;

            UpdateLiveMonitorAvailability();
        }

        private void SetRoleFieldVisible(NumericUpDown num, Label value, bool shown)
        {
            num.Visible = num.Enabled = shown && editModeActive;
            value.Visible = shown && !editModeActive;
        }

        private void UpdateLiveMonitorAvailability()
        {
            senderLiveMonitorLabel.Visible = !IsEffectiveClusterReceiver();
            receiverLiveMonitorLabel.Visible = !IsEffectiveClusterSender();
        }

        private bool IsHubUnlicensedFreeModeActive()
        {
            return NexoAcsinetModeHelper.NexoIsHubUnlicensedFreeModeEligible(callavia);
        }

        /// <summary>
        /// The code names no firmware for the gateway role; it is taken from the firmware that
        /// brings the unlicensed free receiver, which is a gateway to an ACSIv1 site.
        /// </summary>
        private bool IsAcsiv1GatewayFirmwareSupported()
        {
            return callavia?.Config.device.fwVersionNumeric >= NexoAcsinetModeHelper.HubUnlicensedFreeFwMin;
        }

        private void ApplyAcsiv1GatewayFirmwareRestriction()
        {
            bool supported = IsAcsiv1GatewayFirmwareSupported();
            labelAcsiv1GatewayFwWarning.Visible = !supported;
            if (!supported)
                rButtonRecvGatewayMode.Enabled = false;
        }

        private bool HubUiReceiverLike()
        {
            return IsHubUnlicensedFreeModeActive() ? IsFreeReceiverGatewayEnabled() : rButtonRecvMode.Checked;
        }

        /// <summary>The free receiver is always a gateway to an ACSIv1 site.</summary>
        private bool HubUiReceiverAcsiv1Gateway()
        {
            return HubUiReceiverLike() && (IsHubUnlicensedFreeModeActive() || rButtonRecvGatewayMode.Checked);
        }

        private bool IsEffectiveClusterReceiver()
        {
            return NexoAcsinetModeHelper.NexoIsClusterReceiver(callavia);
        }

        private bool IsEffectiveClusterSender()
        {
            return NexoAcsinetModeHelper.NexoIsClusterSender(callavia);
        }

        private bool IsFreeReceiverGatewayEnabled()
        {
            return checkEnableReceiverFree.Checked;
        }

        private void ApplyFreeModeDefaultsIfZero()
        {
            foreach (var num in new[] { numClusterID, numSendersCount, numReceiversCount, numConcurrency, numReceiverIDFree })
            {
                if (num.Value == 0)
                    num.Value = 1;
            }
        }

        private void UpdatePanelFreeConfigEnabled()
        {
            panelFreeConfig.Enabled = IsFreeReceiverGatewayEnabled();
        }

        private void UpdateFreeModeEditView()
        {
            bool free = IsHubUnlicensedFreeModeActive();
            panelHubLite.Visible = free;
            panelHubFull.Visible = !free;
            UpdatePanelFreeConfigEnabled();
        }

        /// <summary>
        /// In edit mode the role is read from the fields, otherwise from the stored config, which
        /// is what the local ACSI bus tab falls back to without this form.
        /// </summary>
        public bool IsUiClusterReceiverActive()
        {
            if (!editModeActive)
                return NexoAcsinetModeHelper.NexoIsLocalAcsiBusDisabledByClusterReceiver(callavia);

            var hub = BuildHubConfigFromUi();
            return NexoAcsinetModeHelper.IsHubClusterReceiverActive(in hub, callavia);
        }

        /// <summary>
        /// Like the local ACSI bus tab, the edit bar only tells the owner, which calls
        /// EnterEditMode or ExitEditMode.
        /// </summary>
        private void meldarelEditBar1_EditModeChanged(bool editMode, bool confirmChanges)
        {
            if (editMode)
                EditModeEnterEvent?.Invoke(false);
            else
                EditModeExitEvent?.Invoke(confirmChanges);
        }

        public void EnterEditMode()
        {
            if (!callavia.Config.device.gotHubLicense && !IsHubUnlicensedFreeModeActive())
                return;

            editModeActive = true;
            UpdateEditModeOnForm();
        }

        /// <summary>
        /// A config that fails validation keeps the form in edit mode with the user's values.
        /// </summary>
        public void ExitEditMode(bool confirmChanges)
        {
            string errorMsg = string.Empty;

            if (confirmChanges)
            {
                if (!ValidateNewHubConfig(ref errorMsg))
                {
                    MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    meldarelEditBar1.EditModeActive = true;
                    return;
                }

                callavia.SetAcsinetHubConfig(BuildHubConfigFromUi());
            }

            editModeActive = false;
            updatePending = true;
            UpdateEditModeOnForm();
        }

        private bool ValidateNewHubConfig(ref string errorMsg)
        {
            bool free = IsHubUnlicensedFreeModeActive();
            NumericUpDown pa = free ? numAcsiPAAddrFree : numAcsiPAAddr;
            NumericUpDown va = free ? numAcsiVAAddrFree : numAcsiVAAddr;

            if (numSendersCount.Value + numReceiversCount.Value > callavia_device.AcsinetHubConfig_t.ACSINET_HUB_CLUSTER_SIZE_MAX)
            {
                errorMsg = "The total devices count of the cluster must not exceed 128.";
                return false;
            }

            if (HubUiReceiverAcsiv1Gateway() && pa.Value == va.Value)
            {
                // The address fields stay red until one of them changes.
                pa.ForeColor = va.ForeColor = System.Drawing.Color.Red;
                errorMsg = "The ACSIv1 addresses for PA and VA must be different.";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Flags per AcsinetHubConfig_t: link supervision, receiver, keep button selection mode,
        /// ACSIv1 gateway. In free mode only the gateway receiver can be built.
        /// </summary>
        internal callavia_device.AcsinetHubConfig_t BuildHubConfigFromUi()
        {
            bool free = IsHubUnlicensedFreeModeActive();
            bool receiver = HubUiReceiverLike();
            var hub = new callavia_device.AcsinetHubConfig_t
            {
                clusterName = meldarelTextClusterName.ValueText,
                clusterID = (ushort)numClusterID.Value,
                clusterSendersCount = (byte)numSendersCount.Value,
                clusterReceiversCount = (byte)numReceiversCount.Value,
                concurrency = (byte)numConcurrency.Value,
                deviceID = (ushort)(free ? numReceiverIDFree.Value : receiver ? numReceiverID.Value : numSenderID.Value),
                acsiv1GatewayMpsAddr = (byte)(free ? numAcsiPAAddrFree.Value : numAcsiPAAddr.Value),
                acsiv1GatewayVapAddr = (byte)(free ? numAcsiVAAddrFree.Value : numAcsiVAAddr.Value),
            };

            if (receiver ? checkHubSendersLinkSupervision.Checked : checkHubRcvsLinkSupervision.Checked)
                hub.flags |= callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_LINK_SUPERVISION;
            if (receiver)
                hub.flags |= callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_RECEIVER_MODE;
            if (!free && rButtonKeepMode.Checked)
                hub.flags |= callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_ACSI_OP_KEEP_BTN_SELECTION_MODE;
            if (HubUiReceiverAcsiv1Gateway())
                hub.flags |= callavia_device.AcsinetHubConfig_t.CFG_FLAG_HUB_ACSIv1_GATEWAY_MODE;

            return hub;
        }
    }
}
