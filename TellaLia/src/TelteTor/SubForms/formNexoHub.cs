/*
 * Handles events on the hub settings form. It clears the ACSINet cluster configuration after a
 * Yes/No confirmation, opens an address viewer for a nonzero cluster ID, and keeps the unlicensed
 * free-mode controls and their value labels in step with user edits. The free-mode value handlers
 * do nothing unless IsHubUnlicensedFreeModeActive returns true.
 */
using System;
using System.Windows.Forms;

namespace TelteTor.SubForms
{
    public partial class formCallaviaHub : TellaLia.BaseForm
    {
        private void callaviaHubClearCfgBtn_Click(object sender, EventArgs e)
        {
            // The conditions short-circuit left to right, so the confirmation box appears only
            // when the device has no hub license and a configuration exists. Answering No leaves
            // the configuration unchanged.
            if (!callavia.Config.device.gotHubLicense
                && callaviaHubIsConfigured()
                && MessageBox.Show(
                    "ACSINet Cluster configuration will be deleted. Do you want to continue?",
                    "Warning",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // A default-constructed config is written to the device as the cleared state.
                var emptyConfig = new BelraRo.callavia_device.AcsinetHubConfig_t();
                callavia?.SetAcsinetHubConfig(emptyConfig);
            }
        }

        private void btnViewAddrs_Click(object sender, EventArgs e)
        {
            // A cluster ID of 0 opens nothing; any other value is cast to ushort for the viewer.
            if (numClusterID.Value > 0)
            {
                new formViewAddr((ushort)numClusterID.Value).ShowDialog();
            }
        }

        private void checkEnableReceiverFree_CheckedChanged(object sender, EventArgs e)
        {
            // Defaults are applied only when the box is being checked during edit mode in free
            // mode, not when it is unchecked.
            if (IsHubUnlicensedFreeModeActive()
                && editModeActive
                && checkEnableReceiverFree.Checked)
                ApplyFreeModeDefaultsIfZero();

            UpdatePanelFreeConfigEnabled();
            // Views and edit state are refreshed only in free mode, but panel enablement above is
            // updated in every mode.
            if (IsHubUnlicensedFreeModeActive())
            {
                UpdateFreeModeEditView();
                UpdateLiveMonitorAvailability();
                if (editModeActive)
                    UpdateEditModeOnForm();
            }

            // EditModeEnterEvent is invoked with false only while edit mode is active.
            if (editModeActive)
                EditModeEnterEvent?.Invoke(false);
        }

        private void numAcsiv1GatewayAddrFree_ValueChanged(object sender, EventArgs e)
        {
            if (!IsHubUnlicensedFreeModeActive())
                return;

            // Any gateway address change resets both address fields' text colour to black and
            // copies their current values into their labels.
            numAcsiVAAddrFree.ForeColor = System.Drawing.Color.Black;
            numAcsiPAAddrFree.ForeColor = System.Drawing.Color.Black;
            labelVAAddrValueFree.Text = numAcsiVAAddrFree.Value.ToString();
            labelPAAddrValueFree.Text = numAcsiPAAddrFree.Value.ToString();
        }

        private void numReceiverIDFree_ValueChanged(object sender, EventArgs e)
        {
            if (!IsHubUnlicensedFreeModeActive())
                return;

            labelReceiverIDValueFree.Text = numReceiverIDFree.Value.ToString();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check avoids disposing a container that was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
