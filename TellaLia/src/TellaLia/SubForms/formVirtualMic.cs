/*
 * Edits and shows a device's virtual mic settings: mic 1 (or, in A1 Mic Bus mode, four bus mics
 * sharing virtualMic1), mic 2, and the GPIO triggers. The device events only raise flags. The
 * refresh timer then copies nexo.Config into the controls, repaints levels and LEDs, syncs the
 * radio buttons and tells the owner the mic addresses. The owner drives edit mode through the
 * events. On save, ExitEditMode builds a config from the controls and validates its GPIO use
 * against itself and against the RS232, EPS and PrioNet reservations. It then settles the GPIO
 * port directions, which may prompt and send a port config, and sends the virtual mic config.
 * gpioCfgPending carries direction changes between calls within one save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelraRo;
using static BelraRo.callavia_device;

namespace TellaLia.SubForms
{
    public partial class formVirtualMic : BaseForm
    {
        #region GLOBAL PARAMS
        /// <summary>
        /// Device whose Config and Runtime feed the controls and which receives the new configs. It
        /// stays null only when the constructor got null, and several methods return early in that
        /// case.
        /// </summary>
        private callavia_device nexo;
        /// <summary>
        /// Edit state lives in the edit bar, so anything asking the form asks the bar.
        /// </summary>
        public override bool EditModeActive { get { return meldarelEditBar1.EditModeActive; } }

        /// <summary>
        /// Starts true so the first timer tick loads the controls. It is set again by the device
        /// date event and by ExitEditMode. The tick clears it only after a complete reload, and
        /// Updaterb waits for that before deriving the mic mode from the config.
        /// </summary>
        private bool updatePending = true;
        /// <summary>
        /// Set by the device's vumeter refresh event. The tick repaints noise-gate labels and LEDs
        /// when it is set.
        /// </summary>
        private bool updateVumeter = false;
        /// <summary>
        /// False means the next tick must send the addresses to the owner, and that tick then sets
        /// it to true. It starts false, so the first tick always notifies.
        /// </summary>
        private bool updateVirtualMicAddr = false;
        /// <summary>
        /// Copied from rbA1MicBus in RBGenericMic_CheckedChanged. It decides whether the mic 1
        /// controls or the bus controls feed virtualMic1 when building, validating and notifying.
        /// </summary>
        private bool busA1Mode = false;
        /// <summary>
        /// Time of the last SetVirtualMicConfig. The tick waits at least 3000 ms after it before
        /// reloading controls from nexo.Config. Validation failures reset it to MinValue so the
        /// reload is not held back.
        /// </summary>
        private DateTime lastSetCommand = DateTime.MinValue;
        // GPIO config as changed by this save so far; nexo.Config keeps the old one until re-read.
        private GpioPortConfig_t? gpioCfgPending;

        /// <summary>
        /// The three bus arrays share one index: entry i is bus mic i+1, virtualMic1.pin[i], and
        /// bit i of the runtime talk and busy masks.
        /// </summary>
        private meldarelCheckControl[] meldarelCheckControlVimc;
        private meldarelNumControl[] meldarelNumControlButtonIds;
        private System.Windows.Forms.Panel[] meldarelLedVirtualMic;
        /// <summary>
        /// The three trigger arrays share one index: entry i is GPIO i+1, bit i of the trigger
        /// enabled and activationValue masks, and buttonID[i].
        /// </summary>
        private meldarelCheckControl[] meldarelCheckControlTriggers;
        private System.Windows.Forms.ComboBox[] cBActivationLvlTriggers;
        private meldarelNumControl[] meldarelNumButtonTriggers;

        // Same owner API as formAcsiBus: the owner (formACSINet) answers these with
        // EnterEditMode / ExitEditMode, and is told the virtual mic addresses (0 = none).
        public event Action<bool> EditModeEnterEvent;
        public event Action<bool> EditModeExitEvent;
        public event Action<int, int> VirtualMicAddressChangedEvent;
        #endregion

        #region FORM EVENTS
        /// <summary>
        /// With a null device the form disposes itself and returns before InitializeComponent, so
        /// no controls or arrays exist. The arrays are built after InitializeComponent because they
        /// hold the designer's controls. The two device subscriptions made here are removed in
        /// formVirtualMic_FormClosing.
        /// </summary>
        public formVirtualMic(ref callavia_device nexoObj)
        {
            if (nexoObj == null)
            {
                Dispose();
                return;
            }

            InitializeComponent();

            meldarelCheckControlVimc = new[] { meldarelCheckA1Bus1, meldarelCheckA1Bus2, meldarelCheckA1Bus3, meldarelCheckA1Bus4 };
            meldarelNumControlButtonIds = new[] { meldarelNumControlButtonIdA1Bus1, meldarelNumControlButtonIdA1Bus2, meldarelNumControlButtonIdA1Bus3, meldarelNumControlButtonIdA1Bus4 };
            meldarelLedVirtualMic = new[] { ledVirtualMic11, ledVirtualMic12, ledVirtualMic13, ledVirtualMic14 };
            meldarelCheckControlTriggers = new[] { meldarelCheckControlGPIO1Trigger, meldarelCheckControlGPIO2Trigger, meldarelCheckControlGPIO3Trigger, meldarelCheckControlGPIO4Trigger,
                meldarelCheckControlGPIO5Trigger, meldarelCheckControlGPIO6Trigger, meldarelCheckControlGPIO7Trigger, meldarelCheckControlGPIO8Trigger };
            cBActivationLvlTriggers = new[] { cBActivationLvl1Trigger, cBActivationLvl2Trigger, cBActivationLvl3Trigger, cBActivationLvl4Trigger,
                cBActivationLvl5Trigger, cBActivationLvl6Trigger, cBActivationLvl7Trigger, cBActivationLvl8Trigger };
            meldarelNumButtonTriggers = new[] { meldarelNumButtonID1Trigger, meldarelNumButtonID2Trigger, meldarelNumButtonID3Trigger, meldarelNumButtonID4Trigger,
                meldarelNumButtonID5Trigger, meldarelNumButtonID6Trigger, meldarelNumButtonID7Trigger, meldarelNumButtonID8Trigger };

            nexo = nexoObj;
            // Both handlers only set flags; the control updates happen later on the timer tick.
            nexo.OnDateEvent += OnDateEventHandler;
            nexo.vumetersRefreshEvent += VumetersEventHandler;

            // Shows the panel of the mode the designer checks (Generic Mic).
            RBGenericMic_CheckedChanged(null, EventArgs.Empty);
        }

        // Template name kept from formExample; the designer wires it.
        private void formVirtualMic_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removes exactly the two handlers added in the constructor. The null check covers a
            // form built with a null device.
            if (nexo != null)
            {
                nexo.OnDateEvent -= OnDateEventHandler;
                nexo.vumetersRefreshEvent -= VumetersEventHandler;
            }
        }

        private void OnDateEventHandler(object sender, EventArgs e)
        {
            updatePending = true;
        }

        private void VumetersEventHandler(object sender, EventArgs e)
        {
            updateVumeter = true;
        }

        /// <summary>
        /// The form does not change its own state here; it only raises the matching event. Entering
        /// always passes false, and leaving passes whether the user confirmed.
        /// </summary>
        private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
        {
            if (editModeActive)
                EditModeEnterEvent?.Invoke(false);
            else
                EditModeExitEvent?.Invoke(confirmChanges);
        }

        /// <summary>
        /// Also used after a rejected save. The tick never reloads while the bar is in edit mode,
        /// so the user's values stay in the controls.
        /// </summary>
        public void EnterEditMode()
        {
            meldarelEditBar1.EditModeActive = true;
            UpdateFormLayout();
        }

        /// <summary>
        /// Save = validate, resolve the GPIO directions (may prompt), then send. A rejected save
        /// stays in edit mode with the user's values.
        /// </summary>
        public void ExitEditMode(bool confirmChanges)
        {
            string errorMsg = string.Empty;

            // Cancel skips straight to leaving edit mode. The reload that follows brings back the
            // device values.
            if (confirmChanges)
            {
                // This copy is what gets checked for directions and sent.
                // ValidateNewVirtualMicConfig builds its own copy again for the conflict checks.
                var proposed = BuildVirtualMicConfigFromUi();
                if (!ValidateNewVirtualMicConfig(ref errorMsg))
                {
                    // errorMsg holds the first duplicate or conflict found by the validation.
                    MessageBox.Show(errorMsg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    EnterEditMode();
                    return;
                }
                // Returns false only when the user declines a direction prompt, and then the save
                // stops. Pin directions applied in its loop before the prompt have already been
                // sent with SetGpioPortConfig.
                if (!TryResolveVirtualMicGpioPortDirectionConflict(in proposed))
                {
                    EnterEditMode();
                    return;
                }
                // Setting lastSetCommand starts the 3000 ms hold-off on reloading controls.
                nexo.SetVirtualMicConfig(proposed);
                lastSetCommand = DateTime.Now;
            }

            // On both save and cancel, updatePending makes the tick reload every control from
            // nexo.Config once the hold-off allows. Unsent edits are dropped at that point.
            meldarelEditBar1.EditModeActive = false;
            updatePending = true;
            // Re-send the addresses once the controls are reloaded (a cancel restores them).
            updateVirtualMicAddr = false;
            UpdateFormLayout();
        }
        #endregion

        #region Layout
        /// <summary>
        /// Edit state of the controls that follow the edit bar, the mic enables and the timeout checks.
        /// </summary>
        private void UpdateFormLayout()
        {
            // Called on entering and leaving edit mode and whenever one of the hooked inner check
            // boxes changes. A mic's controls are editable only in edit mode with its enable check
            // ticked. A timeout number also needs its timeout check. Trigger controls follow edit
            // mode alone.
            bool edit = meldarelEditBar1.EditModeActive;
            bool mic1 = edit && meldarelCheck1.Checked;
            bool mic2 = edit && meldarelCheck2.Checked;

            meldarelCheck1.EditModeActive = edit;
            meldarelNumControlACSIAddr1.EditModeActive = mic1;
            meldarelNumControlButtonId1.EditModeActive = mic1;
            meldarelCheckControlTimeout1.EditModeActive = mic1;
            meldarelNumControlTimeout1.EditModeActive = mic1 && meldarelCheckControlTimeout1.Checked;
            // The timeout label is shown whenever the timeout is unchecked, in or out of edit
            // mode. An unchecked timeout is saved as 0.
            labelTimeout01.Visible = !meldarelCheckControlTimeout1.Checked;
            meldarelCheckBusy1.EditModeActive = mic1;
            meldarelNCGPIOIdBusy1.EditModeActive = mic1;
            cBActivationLvlBusy1.Enabled = mic1;

            meldarelCheck2.EditModeActive = edit;
            meldarelNumControlACSIAddr2.EditModeActive = mic2;
            meldarelNumControlButtonId2.EditModeActive = mic2;
            meldarelCheckControlTimeout2.EditModeActive = mic2;
            meldarelNumControlTimeout2.EditModeActive = mic2 && meldarelCheckControlTimeout2.Checked;
            labelTimeout02.Visible = !meldarelCheckControlTimeout2.Checked;
            meldarelCheckBusy2.EditModeActive = mic2;
            meldarelNCGPIOIdBusy2.EditModeActive = mic2;
            cBActivationLvlBusy2.Enabled = mic2;

            meldarelNumControlACSIAddrA1Bus.EditModeActive = edit;
            meldarelCheckControlTimeoutA1Bus.EditModeActive = edit;
            meldarelNumControlTimeoutA1Bus.EditModeActive = edit && meldarelCheckControlTimeoutA1Bus.Checked;
            labelTimeout0A1Bus.Visible = !meldarelCheckControlTimeoutA1Bus.Checked;
            for (int i = 0; i < meldarelCheckControlVimc.Length; i++)
            {
                meldarelCheckControlVimc[i].EditModeActive = edit;
                // A bus mic's button ID is editable only when that bus mic is ticked. Its talk and
                // busy GPIOs are fixed, so they have no controls here.
                meldarelNumControlButtonIds[i].EditModeActive = edit && meldarelCheckControlVimc[i].Checked;
            }

            meldarelNumControlACSIAddr3.EditModeActive = edit;
            for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_TRIGGER_PIN_NUMBER; i++)
            {
                meldarelCheckControlTriggers[i].EditModeActive = edit;
                cBActivationLvlTriggers[i].Enabled = edit;
                meldarelNumButtonTriggers[i].EditModeActive = edit;
            }
        }

        /// <summary>
        /// Runs every tick: the radio buttons (which have no handlers of their own), the talk GPIO
        /// controls they select, the cluster receiver lock and, outside edit mode, the Generic /
        /// A1 Mic Bus choice from the config (bus mics 2-4 only exist in A1 bus mode).
        /// </summary>
        private void Updaterb()
        {
            bool edit = meldarelEditBar1.EditModeActive;

            rBGenericMic.Enabled = edit;
            rbA1MicBus.Enabled = edit;
            // Chained assignment: the GPIO and audio-level radios of a mic share one enable state,
            // which follows that mic's check.
            rbGPIO1.Enabled = rbAudioLvl1.Enabled = edit && meldarelCheck1.Checked;
            rbGPIO2.Enabled = rbAudioLvl2.Enabled = edit && meldarelCheck2.Checked;
            // The talk GPIO number and its activation-level combo are editable only when the mic
            // is enabled and GPIO mode is selected. The combo simply copies the number control's
            // state.
            meldarelNCGPIOIdTalk1.EditModeActive = rbGPIO1.Enabled && rbGPIO1.Checked;
            cBActivationLvlTalk1.Enabled = meldarelNCGPIOIdTalk1.EditModeActive;
            meldarelNCGPIOIdTalk2.EditModeActive = rbGPIO2.Enabled && rbGPIO2.Checked;
            cBActivationLvlTalk2.Enabled = meldarelNCGPIOIdTalk2.EditModeActive;
            labelVumValue1.Visible = rbAudioLvl1.Checked;
            labelVumValue2.Visible = rbAudioLvl2.Checked;

            // On a cluster receiver the label is shown outside edit mode and entering edit mode is
            // blocked.
            AcsiDisabledLabel.Visible = TelteTor.NexoAcsinetModeHelper.NexoIsClusterReceiver(nexo) && !edit;
            meldarelEditBar1.EditModeEntryEnabled = !TelteTor.NexoAcsinetModeHelper.NexoIsClusterReceiver(nexo);

            // Outside edit mode, once a reload has finished, the mode comes from the config. Any
            // active pin after pin[0] selects A1 Mic Bus. For example, only pin[0] active gives
            // Generic Mic, and pin[2] active gives A1 Mic Bus. The null check covers a config
            // without a pin array.
            if (!edit && !updatePending && nexo.Config.virtualMic.virtualMic1.pin != null)
            {
                var pins = nexo.Config.virtualMic.virtualMic1.pin;
                rbA1MicBus.Checked = pins.Skip(1).Any(p => VirtualMicConfig_t.IsVirtualMicPinActive(in p));
                rBGenericMic.Checked = !rbA1MicBus.Checked;
            }
        }

        /// <summary>
        /// Tells the owner the ACSI addresses the enabled virtual mics use (0 = none).
        /// </summary>
        private void NotifyVirtualMicAddressChanged(object sender, EventArgs e)
        {
            // In A1 mode any ticked bus mic makes addr1 the bus address. For example, bus mic 3
            // ticked with bus address 12 gives 12, and no bus mic ticked gives 0. In Generic mode
            // addr1 follows the mic 1 check and address. addr2 does not depend on the mode.
            int addr1 = busA1Mode
                ? (meldarelCheckControlVimc.Any(c => c.Checked) ? (int)meldarelNumControlACSIAddrA1Bus.Value : 0)
                : (meldarelCheck1.Checked ? (int)meldarelNumControlACSIAddr1.Value : 0);
            int addr2 = meldarelCheck2.Checked ? (int)meldarelNumControlACSIAddr2.Value : 0;
            VirtualMicAddressChangedEvent?.Invoke(addr1, addr2);
        }
        #endregion

        #region Config from UI
        /// <summary>
        /// In A1 Mic Bus mode, bus mic i uses the fixed pair shown on the page: talk GPIO 2i+1 and
        /// busy GPIO 2i+2, both active LOW.
        /// </summary>
        public VirtualMicConfig_t BuildVirtualMicConfigFromUi()
        {
            // Starts from a new config and copies the two source fields from the current config,
            // because no control edits them. The code writes pin[0], pin[i] and buttonID[i]
            // directly, so those arrays must already exist in a newly constructed
            // VirtualMicConfig_t.
            var cfg = new VirtualMicConfig_t();
            cfg.virtualMic1.source = nexo.Config.virtualMic.virtualMic1.source;
            cfg.virtualMic2.source = nexo.Config.virtualMic.virtualMic2.source;

            if (!busA1Mode)
            {
                // Generic mode writes only pin[0]. Pins 1 to 3 keep whatever the new config gives
                // them, which Updaterb then reads as Generic mode as long as none of them is
                // active.
                cfg.virtualMic1.addr = (byte)meldarelNumControlACSIAddr1.Value;
                // An unchecked timeout is stored as 0, which the reload reads back as unchecked.
                cfg.virtualMic1.talkTimeout = (ushort)(meldarelCheckControlTimeout1.Checked ? meldarelNumControlTimeout1.Value : 0);
                cfg.virtualMic1.pin[0] = BuildPinFromUi(meldarelCheck1, rbAudioLvl1, meldarelCheckBusy1, meldarelNumControlButtonId1,
                    meldarelNCGPIOIdTalk1, meldarelNCGPIOIdBusy1, cBActivationLvlTalk1, cBActivationLvlBusy1);
            }
            else
            {
                cfg.virtualMic1.addr = (byte)meldarelNumControlACSIAddrA1Bus.Value;
                cfg.virtualMic1.talkTimeout = (ushort)(meldarelCheckControlTimeoutA1Bus.Checked ? meldarelNumControlTimeoutA1Bus.Value : 0);
                for (int i = 0; i < meldarelCheckControlVimc.Length; i++)
                {
                    // enabled and enabledBusy get the same byte, GPIO mode or Disabled. A ticked
                    // bus mic therefore always has its busy output active as well.
                    byte on = (byte)(meldarelCheckControlVimc[i].Checked ? VirtualMicConfig_t.virtual_mic_mode.VIRTUAL_MIC_GPIO : VirtualMicConfig_t.virtual_mic_mode.Disabled);
                    cfg.virtualMic1.pin[i].enabled = on;
                    cfg.virtualMic1.pin[i].enabledBusy = on;
                    cfg.virtualMic1.pin[i].buttonId = (byte)meldarelNumControlButtonIds[i].Value;
                    // For example, bus mic index 2 (the third) gets talk GPIO 5 and busy GPIO 6.
                    // ValidateNewVirtualMicConfig checks the same pairs.
                    cfg.virtualMic1.pin[i].GPIOTalk = (byte)(i * 2 + 1);
                    cfg.virtualMic1.pin[i].GPIOBusy = (byte)(i * 2 + 2);
                }
            }

            // Mic 2 is built in both modes from its own controls.
            cfg.virtualMic2.addr = (byte)meldarelNumControlACSIAddr2.Value;
            cfg.virtualMic2.talkTimeout = (ushort)(meldarelCheckControlTimeout2.Checked ? meldarelNumControlTimeout2.Value : 0);
            cfg.virtualMic2.pin = BuildPinFromUi(meldarelCheck2, rbAudioLvl2, meldarelCheckBusy2, meldarelNumControlButtonId2,
                meldarelNCGPIOIdTalk2, meldarelNCGPIOIdBusy2, cBActivationLvlTalk2, cBActivationLvlBusy2);

            cfg.virtualMicTriggers.addr = (byte)meldarelNumControlACSIAddr3.Value;
            for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_TRIGGER_PIN_NUMBER; i++)
            {
                // Each ticked trigger sets bit i. For example, triggers 1 and 3 ticked give
                // enabled = 0b101 = 5. Combo index 1 sets the matching activationValue bit, and
                // index 0 leaves it clear.
                if (meldarelCheckControlTriggers[i].Checked)
                    cfg.virtualMicTriggers.enabled |= (byte)(1 << i);
                if (cBActivationLvlTriggers[i].SelectedIndex == 1)
                    cfg.virtualMicTriggers.activationValue |= (byte)(1 << i);
                cfg.virtualMicTriggers.buttonID[i] = (byte)meldarelNumButtonTriggers[i].Value;
            }

            return cfg;
        }

        /// <summary>
        /// Maps one mic's controls to a pin entry. An unticked mic gives Disabled. A ticked one
        /// gives audio level or GPIO mode depending on the radio. Busy becomes 1 or 0, and the
        /// combo indexes are stored as the talk and busy modes.
        /// </summary>
        private static VirtualMicConfig_t.virtual_mic_pins BuildPinFromUi(meldarelCheckControl enable, RadioButton audioLvl, meldarelCheckControl busy,
            meldarelNumControl buttonId, meldarelNumControl gpioTalk, meldarelNumControl gpioBusy, ComboBox modeTalk, ComboBox modeBusy)
        {
            return new VirtualMicConfig_t.virtual_mic_pins
            {
                enabled = (byte)(!enable.Checked ? VirtualMicConfig_t.virtual_mic_mode.Disabled
                    : audioLvl.Checked ? VirtualMicConfig_t.virtual_mic_mode.VIRTUAL_MIC_AUDIO_LVL : VirtualMicConfig_t.virtual_mic_mode.VIRTUAL_MIC_GPIO),
                enabledBusy = (byte)(busy.Checked ? 1 : 0),
                buttonId = (byte)buttonId.Value,
                GPIOTalk = (byte)gpioTalk.Value,
                GPIOBusy = (byte)gpioBusy.Value,
                modeTalk = (byte)modeTalk.SelectedIndex,
                modeBusy = (byte)modeBusy.SelectedIndex
            };
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Does nothing without a device or an open connection. Its steps run in order: reload the
        /// controls, repaint the meters, sync the radios in Updaterb, then notify the addresses.
        /// </summary>
        private void timerRefresco_Tick(object sender, EventArgs e)
        {
            if (nexo == null) return;
            if (!nexo.ConnectionOpen) return;

            if (updatePending)
            {
                if (!meldarelEditBar1.EditModeActive)
                {
                    // Holds off the reload for 3000 ms after a send. updatePending stays set, so a
                    // later tick does the reload.
                    if ((DateTime.Now - lastSetCommand).TotalMilliseconds >= 3000)
                    {
                        #region Mic 1

                        meldarelNumControlACSIAddr1.Value = nexo.Config.virtualMic.virtualMic1.addr;
                        meldarelNumControlTimeout1.Value = nexo.Config.virtualMic.virtualMic1.talkTimeout;
                        meldarelCheckControlTimeout1.Checked = nexo.Config.virtualMic.virtualMic1.talkTimeout != 0;

                        meldarelNumControlButtonId1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].buttonId;
                        // Bits 0 and 1 of enabled: either one marks the mic as on, and bit 1
                        // selects audio level. The radios change only for an enabled mic, so a
                        // disabled mic keeps its last radio choice.
                        meldarelCheck1.Checked = (nexo.Config.virtualMic.virtualMic1.pin[0].enabled & (1 << 0 | 1 << 1)) != 0;
                        if (meldarelCheck1.Checked) 
                        {
                            rbAudioLvl1.Checked = (nexo.Config.virtualMic.virtualMic1.pin[0].enabled & 1 << 1) != 0;
                            rbGPIO1.Checked = !rbAudioLvl1.Checked;
                        }
                        labelVumValue1.Visible = rbAudioLvl1.Checked;
                        meldarelCheckBusy1.Checked = nexo.Config.virtualMic.virtualMic1.pin[0].enabledBusy != 0;
                        
                        meldarelNCGPIOIdTalk1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].GPIOTalk;
                        meldarelNCGPIOIdBusy1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].GPIOBusy;

                        cBActivationLvlTalk1.SelectedIndex = nexo.Config.virtualMic.virtualMic1.pin[0].modeTalk;
                        cBActivationLvlBusy1.SelectedIndex = nexo.Config.virtualMic.virtualMic1.pin[0].modeBusy;
                        // Detector 0 gives mic 1's threshold and detector 1 gives mic 2's. A
                        // missing detector array leaves a blank label.
                        if (nexo.Runtime.dspAdvRuntime.inputLevelDetectors == null)
                            labelLvl1.Text = " ";
                        else 
                            labelLvl1.Text = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[0].threshold.ToString() + " dB";

                        if (meldarelCheckControlTimeout1.Checked)
                            labelTimeout01.Visible = false;
                        else
                            labelTimeout01.Visible = true;

                        #endregion

                        #region Mic 2

                        meldarelNumControlACSIAddr2.Value = nexo.Config.virtualMic.virtualMic2.addr;
                        meldarelNumControlTimeout2.Value = nexo.Config.virtualMic.virtualMic2.talkTimeout;
                        meldarelCheckControlTimeout2.Checked = nexo.Config.virtualMic.virtualMic2.talkTimeout != 0;

                        meldarelNumControlButtonId2.Value = nexo.Config.virtualMic.virtualMic2.pin.buttonId;
                        meldarelCheck2.Checked = (nexo.Config.virtualMic.virtualMic2.pin.enabled & (1 << 0 | 1 << 1)) != 0;
                        if (meldarelCheck2.Checked)
                        {
                            rbAudioLvl2.Checked = (nexo.Config.virtualMic.virtualMic2.pin.enabled & 1 << 1) != 0;
                            rbGPIO2.Checked = !rbAudioLvl2.Checked;
                        }
                        labelVumValue2.Visible = rbAudioLvl2.Checked;
                        meldarelCheckBusy2.Checked = nexo.Config.virtualMic.virtualMic2.pin.enabledBusy != 0;

                        meldarelNCGPIOIdTalk2.Value = nexo.Config.virtualMic.virtualMic2.pin.GPIOTalk;
                        meldarelNCGPIOIdBusy2.Value = nexo.Config.virtualMic.virtualMic2.pin.GPIOBusy;

                        cBActivationLvlTalk2.SelectedIndex = nexo.Config.virtualMic.virtualMic2.pin.modeTalk;
                        cBActivationLvlBusy2.SelectedIndex = nexo.Config.virtualMic.virtualMic2.pin.modeBusy;
                        if (nexo.Runtime.dspAdvRuntime.inputLevelDetectors == null)
                            labelLvl2.Text = " ";
                        else 
                            labelLvl2.Text = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[1].threshold.ToString() + " dB"; 
                        if (meldarelCheckControlTimeout2.Checked)
                            labelTimeout02.Visible = false;
                        else
                            labelTimeout02.Visible = true;

                        #endregion

                        #region Mics A1 Bus

                        // The bus panel loads from the same virtualMic1 as the mic 1 panel. Both
                        // panels therefore hold the device values whichever mode is shown.
                        meldarelNumControlACSIAddrA1Bus.Value = nexo.Config.virtualMic.virtualMic1.addr;
                        meldarelNumControlTimeoutA1Bus.Value = nexo.Config.virtualMic.virtualMic1.talkTimeout;
                        meldarelCheckControlTimeoutA1Bus.Checked = nexo.Config.virtualMic.virtualMic1.talkTimeout != 0;

                        for (int i = 0; i < meldarelCheckControlVimc.Length; i++)
                        {
                            meldarelCheckControlVimc[i].Checked = (nexo.Config.virtualMic.virtualMic1.pin[i].enabled & (1 << 0 | 1 << 1)) != 0;
                            meldarelNumControlButtonIds[i].Value = nexo.Config.virtualMic.virtualMic1.pin[i].buttonId;
                        }

                        if (meldarelCheckControlTimeoutA1Bus.Checked)
                            labelTimeout0A1Bus.Visible = false;
                        else
                            labelTimeout0A1Bus.Visible = true;

                        #endregion

                        #region Triggers

                        meldarelNumControlACSIAddr3.Value = nexo.Config.virtualMic.virtualMicTriggers.addr;
                        for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_TRIGGER_PIN_NUMBER; i++)
                        {
                            // This is the reverse of BuildVirtualMicConfigFromUi: bit i of enabled
                            // sets check i, and bit i of activationValue selects combo index 1.
                            meldarelCheckControlTriggers[i].Checked = (nexo.Config.virtualMic.virtualMicTriggers.enabled & (1 << i)) != 0;
                            cBActivationLvlTriggers[i].SelectedIndex = (nexo.Config.virtualMic.virtualMicTriggers.activationValue & (1 << i)) != 0 ? 1 : 0;
                            meldarelNumButtonTriggers[i].Value = nexo.Config.virtualMic.virtualMicTriggers.buttonID[i];
                        }

                        #endregion

                        // Cleared only here, after every panel has been loaded.
                        updatePending = false;
                    }
                }
            }

            // The noise-gate label is green when the gate is enabled and gray otherwise. Each LED
            // shows talking in green, then busy in orange, then idle in gray, and talking wins
            // over busy.
            if (updateVumeter)
            {
                labelVumValue1.Text = nexo.Runtime.audioVumeters.virtualMic[0].vumNoiseGate + " dB";
                if (nexo.Runtime.audioVumeters.virtualMic[0].enableNoiseGate != 0)
                    labelVumValue1.ForeColor = Color.Green;
                else
                    labelVumValue1.ForeColor = Color.Gray;

                // Mic 1 uses bit 0 of virtualMic[0]. Mic 2 uses bit 0 of virtualMic[1].
                if ((nexo.Runtime.audioVumeters.virtualMic[0].isTalking & (1 << 0)) != 0)
                    ledVirtualMic1.BackColor = Color.Green;
                else if ((nexo.Runtime.audioVumeters.virtualMic[0].isBusy & (1 << 0)) != 0)
                    ledVirtualMic1.BackColor = Color.Orange;
                else
                    ledVirtualMic1.BackColor = Color.Gainsboro;

                labelVumValue2.Text = nexo.Runtime.audioVumeters.virtualMic[1].vumNoiseGate + " dB";
                if (nexo.Runtime.audioVumeters.virtualMic[1].enableNoiseGate != 0)
                    labelVumValue2.ForeColor = Color.Green;
                else
                    labelVumValue2.ForeColor = Color.Gray;
                if ((nexo.Runtime.audioVumeters.virtualMic[1].isTalking & (1 << 0)) != 0)
                    ledVirtualMic2.BackColor = Color.Green;
                else if ((nexo.Runtime.audioVumeters.virtualMic[1].isBusy & (1 << 0)) != 0)
                    ledVirtualMic2.BackColor = Color.Orange;
                else
                    ledVirtualMic2.BackColor = Color.Gainsboro;

                for (int i = 0; i < meldarelCheckControlVimc.Length; i++)
                {
                    // Bus LED i reads bit i of the same virtualMic[0] masks. For example,
                    // isTalking = 0b0100 turns bus LED 3 green. Bus mic 1 and mic 1 share bit 0.
                    if ((nexo.Runtime.audioVumeters.virtualMic[0].isTalking & (1 << i)) != 0)
                        meldarelLedVirtualMic[i].BackColor = Color.Green;
                    else if ((nexo.Runtime.audioVumeters.virtualMic[0].isBusy & (1 << i)) != 0)
                        meldarelLedVirtualMic[i].BackColor = Color.Orange;
                    else
                        meldarelLedVirtualMic[i].BackColor = Color.Gainsboro;
                }
            }

            Updaterb();

            // Notifies once after each reset of the flag, which happens at construction and in
            // ExitEditMode. It runs after the reload step of the same tick.
            if (!updateVirtualMicAddr)
            {
                NotifyVirtualMicAddressChanged(null, null);
                updateVirtualMicAddr = true;
            }
        }

        /// <summary>
        /// The composite controls hide their CheckBox, so this finds the first inner one and hooks
        /// its CheckedChanged. A control without one is not hooked. Timeout checks only refresh the
        /// layout, while mic checks also send the addresses to the owner.
        /// </summary>
        private void meldarelCheckControlTimeout_Load(object sender, EventArgs e)
        {
            var checkTimeout1 = meldarelCheckControlTimeout1.Controls.OfType<CheckBox>().FirstOrDefault();
            var checkTimeout2 = meldarelCheckControlTimeout2.Controls.OfType<CheckBox>().FirstOrDefault();
            var checkTimeoutA1Bus = meldarelCheckControlTimeoutA1Bus.Controls.OfType<CheckBox>().FirstOrDefault();

            var ciMic1 = meldarelCheck1.Controls.OfType<CheckBox>().FirstOrDefault();
            var ciMic2 = meldarelCheck2.Controls.OfType<CheckBox>().FirstOrDefault();
            var ciMicA1Bus1 = meldarelCheckA1Bus1.Controls.OfType<CheckBox>().FirstOrDefault();
            var ciMicA1Bus2 = meldarelCheckA1Bus2.Controls.OfType<CheckBox>().FirstOrDefault();
            var ciMicA1Bus3 = meldarelCheckA1Bus3.Controls.OfType<CheckBox>().FirstOrDefault();
            var ciMicA1Bus4 = meldarelCheckA1Bus4.Controls.OfType<CheckBox>().FirstOrDefault();
            if (checkTimeout1 != null)
                checkTimeout1.CheckedChanged += meldarelCheckControlTimeout_CheckedChanged;

            if (checkTimeout2 != null)
                checkTimeout2.CheckedChanged += meldarelCheckControlTimeout_CheckedChanged;

            if (checkTimeoutA1Bus != null)
                checkTimeoutA1Bus.CheckedChanged += meldarelCheckControlTimeout_CheckedChanged;

            if (ciMic1 != null)
                ciMic1.CheckedChanged += meldarelCheckVirtualMic_Changed;

            if (ciMic2 != null)
                ciMic2.CheckedChanged += meldarelCheckVirtualMic_Changed;

            if (ciMicA1Bus1 != null)
                ciMicA1Bus1.CheckedChanged += meldarelCheckVirtualMic_Changed;

            if (ciMicA1Bus2 != null)
                ciMicA1Bus2.CheckedChanged += meldarelCheckVirtualMic_Changed;

            if (ciMicA1Bus3 != null)
                ciMicA1Bus3.CheckedChanged += meldarelCheckVirtualMic_Changed;

            if (ciMicA1Bus4 != null)
                ciMicA1Bus4.CheckedChanged += meldarelCheckVirtualMic_Changed;
        }

        private void meldarelCheckControlTimeout_CheckedChanged(object sender, EventArgs e)
        {
            UpdateFormLayout();
        }

        private void meldarelCheckVirtualMic_Changed(object sender, EventArgs e)
        {
            UpdateFormLayout();
            NotifyVirtualMicAddressChanged(null, null);
        }

        /// <summary>
        /// Returns false at once without a device or when the serial port is disabled. Both
        /// reservation arrays are indexed 0 to 7 for GPIO 1 to 8. On a conflict errorMsg lists the
        /// pins, in singular or plural form. For example, overlap only at index 3 gives "This GPIO
        /// pin (GPIO4)…".
        /// </summary>
        private bool HasVirtualMicRs232Conflict(in BelraRo.callavia_device.VirtualMicConfig_t proposedVm, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (nexo == null) return false;
            if (!nexo.Config.serialPort.enable) return false;

            var vmPinsUsed = BelraRo.callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(in proposedVm);
            var rs232PinsUsed = BelraRo.callavia_device.SerialPortConfig_t.GetGpioPinsReservedForRs232SerialPort(true);

            var conflictingPins = new HashSet<int>();
            for (int i = 0; i < 8; i++)
            {
                if (vmPinsUsed[i] && rs232PinsUsed[i])
                {
                    conflictingPins.Add(i + 1);
                }
            }

            if (conflictingPins.Count == 0) return false;

            // The pins are collected in ascending order already, and the sort keeps the list
            // ordered however they are gathered.
            string pinList = string.Join(", ",
                conflictingPins.OrderBy(p => p).Select(p => $"GPIO{p}"));

            if (conflictingPins.Count == 1)
            {
                errorMsg =
                    $"This GPIO pin ({pinList}) is already in use by RS232 Serial Port. " +
                    $"Please make a different selection or disable RS232 in the I/O configuration to free this pin.";
            }
            else
            {
                errorMsg =
                    $"These GPIO pins ({pinList}) are already in use by RS232 Serial Port. " +
                    $"Please make a different selection or disable RS232 in the I/O configuration to free these pins.";
            }

            return true;
        }

        /// <summary>
        /// Checks whether the proposed Virtual Mic GPIO assignments overlap with GPIO pins
        /// reserved for EPS power supervision.
        /// </summary>
        private bool HasVirtualMicEpsPowerConflict(in BelraRo.callavia_device.VirtualMicConfig_t proposedVm, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (nexo == null) return false;

            var vmPinsUsed = BelraRo.callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(in proposedVm);
            var config = nexo.Config;
            // Unlike the RS232 check, there is no enable test here. The reserved pins come
            // straight from the power config.
            var epsPinsUsed = BelraRo.NexoPowerConfig.GetGpioPinsReservedForEpsSupervision(in config.power);

            var conflictingPins = new HashSet<int>();
            for (int i = 0; i < 8; i++)
            {
                if (vmPinsUsed[i] && epsPinsUsed[i])
                    conflictingPins.Add(i + 1);
            }

            if (conflictingPins.Count == 0) return false;

            string pinList = string.Join(", ",
                conflictingPins.OrderBy(p => p).Select(p => $"GPIO{p}"));

            if (conflictingPins.Count == 1)
            {
                errorMsg =
                    $"This GPIO pin ({pinList}) is already in use by EPS power supervision. " +
                    $"Please make a different selection or edit the Power configuration to free this pin.";
            }
            else
            {
                errorMsg =
                    $"These GPIO pins ({pinList}) are already in use by EPS power supervision. " +
                    $"Please make a different selection or edit the Power configuration to free these pins.";
            }

            return true;
        }

        /// <summary>
        /// Checks whether the proposed Virtual Mic GPIO assignments overlap with GPIO pins
        /// reserved by PrioNet.
        /// </summary>
        private bool HasVirtualMicPrioNetConflict(in BelraRo.callavia_device.VirtualMicConfig_t proposedVm, out string errorMsg)
        {
            errorMsg = string.Empty;

            if (nexo == null) return false;

            var vmPinsUsed = BelraRo.callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(in proposedVm);
            var config = nexo.Config;
            // Same pattern as the EPS check, with the reserved pins taken from the PrioNet config.
            var prioPinsUsed = BelraRo.PrioNetConfig.GetGpioPinsReservedByPrioNet(in config.prionet);

            var conflictingPins = new HashSet<int>();
            for (int i = 0; i < 8; i++)
            {
                if (vmPinsUsed[i] && prioPinsUsed[i])
                    conflictingPins.Add(i + 1);
            }

            if (conflictingPins.Count == 0) return false;

            string pinList = string.Join(", ",
                conflictingPins.OrderBy(p => p).Select(p => $"GPIO{p}"));

            if (conflictingPins.Count == 1)
            {
                errorMsg =
                    $"This GPIO pin ({pinList}) is already in use by PrioNet Config. " +
                    $"Please make a different selection or edit the PrioNet configuration to free this pin.";
            }
            else
            {
                errorMsg =
                    $"These GPIO pins ({pinList}) are already in use by PrioNet Config. " +
                    $"Please make a different selection or edit the PrioNet configuration to free these pins.";
            }

            return true;
        }

        /// <summary>
        /// Sorts each pin the proposed config needs. A pin the saved config already reserves gets
        /// its direction applied without asking. An input wanted on an output port is asked about.
        /// An output wanted on an input port is set silently. An output wanted on a port that is
        /// already an output is asked about. An input on an input port needs nothing. It returns
        /// false if either question is declined, and true when there is no device or no pin to
        /// handle.
        /// </summary>
        private bool TryResolveVirtualMicGpioPortDirectionConflict(in BelraRo.callavia_device.VirtualMicConfig_t proposed)
        {
            if (nexo == null) return true;
            // Resetting here makes this save's direction changes start from nexo.Config and then
            // build on one another in ApplyVirtualMicGpioDirection.
            gpioCfgPending = null;

            var virtualMicGpioPins = new List<(int pin, bool virtualMicNeedsOutput)>();
            CollectVirtualMicGpioPinRequirements(in proposed, virtualMicGpioPins);
            if (virtualMicGpioPins.Count == 0) return true;

            var config = nexo.Config;
            // Read from the saved config, not the proposed one, so these are pins the virtual mic
            // already uses.
            var vmReserved = BelraRo.callavia_device.VirtualMicConfig_t.GetGpioPinsReservedByVirtualMic(in config.virtualMic);
            var ioOutPins = nexo.Config.gpioCfg.outPins;
            var portIsOutput = new List<int>();
            var vmDrivesHwOutput = new List<int>();

            foreach (var item in virtualMicGpioPins)
            {
                int pin = item.pin;
                bool virtualMicNeedsOutput = item.virtualMicNeedsOutput;
                if (pin < 1 || pin > 8) continue;

                // For example, pin 3 gives bit 0b100 (4) in outPins.
                int bit = 1 << (pin - 1);
                bool ioPortOutput = (ioOutPins & bit) != 0;

                if (vmReserved[pin - 1])
                {
                    ApplyVirtualMicGpioDirection(pin, virtualMicNeedsOutput);
                    continue;
                }

                if (!virtualMicNeedsOutput && ioPortOutput)
                    portIsOutput.Add(pin);
                else if (virtualMicNeedsOutput && !ioPortOutput)
                    ApplyVirtualMicGpioDirection(pin, true);
                else if (virtualMicNeedsOutput && ioPortOutput)
                    vmDrivesHwOutput.Add(pin);
            }

            if (portIsOutput.Count > 0)
            {
                var pinText = string.Join(", ", portIsOutput.OrderBy(p => p).Select(p => $"GPIO {p}"));
                var r = MessageBox.Show(
                    $"The following pins are configured as outputs: {pinText}.\n\n" +
                    "Do you want to change them to inputs for ACSINet Virtual Mic?",
                    "Output Pins Detected",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                // Declining stops before the switch, but directions applied in the loop above have
                // already been sent.
                if (r != DialogResult.Yes) return false;

                foreach (var p in portIsOutput)
                    ApplyVirtualMicGpioDirection(p, false);
            }

            if (vmDrivesHwOutput.Count > 0)
            {
                var pinText = string.Join(", ", vmDrivesHwOutput.OrderBy(p => p).Select(p => $"GPIO {p}"));
                var r = MessageBox.Show(
                    $"The following pins are configured as outputs: {pinText}.\n\n" +
                    "Do you want them to be controlled by ACSINet Virtual Mic?",
                    "Output Pins Detected",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);
                if (r != DialogResult.Yes) return false;

                // After a Yes the listed pins are set to output. They are already outputs, so
                // ApplyVirtualMicGpioDirection sends nothing unless an earlier change in this save
                // cleared them.
                foreach (var p in vmDrivesHwOutput)
                    ApplyVirtualMicGpioDirection(p, true);
            }

            return true;
        }

        /// <summary>
        /// Lists each GPIO the config would use and whether it must be an output. Talk pins and
        /// triggers are inputs, and busy pins are outputs. Pins outside 1 to 8 are dropped. The
        /// list may hold the same pin twice.
        /// </summary>
        private static void CollectVirtualMicGpioPinRequirements(
            in BelraRo.callavia_device.VirtualMicConfig_t cfg,
            List<(int pin, bool virtualMicNeedsOutput)> dst)
        {
            void Add(byte pin, bool needsOutput)
            {
                if (pin < 1 || pin > 8) return;
                dst.Add((pin, needsOutput));
            }

            if (cfg.virtualMic1.pin != null)
            {
                foreach (var pinCfg in cfg.virtualMic1.pin)
                {
                    // For a virtualMic1 pin, enabled 1 adds the talk pin and then checks busy.
                    // Enabled 2 adds no talk pin but still checks busy. Any other value skips the
                    // entry, busy included.
                    if (pinCfg.enabled == 1)
                        Add(pinCfg.GPIOTalk, needsOutput: false);
                    else if (pinCfg.enabled != 2)
                        continue;

                    if (pinCfg.enabledBusy != 0)
                        Add(pinCfg.GPIOBusy, needsOutput: true);
                }
            }

            var mic2 = cfg.virtualMic2.pin;
            // Mic 2 adds its busy pin for any non-zero enabled, but adds its talk pin only when
            // enabled is 1.
            if (mic2.enabled != 0)
            {
                if (mic2.enabled == 1)
                    Add(mic2.GPIOTalk, needsOutput: false);
                if (mic2.enabledBusy != 0)
                    Add(mic2.GPIOBusy, needsOutput: true);
            }

            for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_TRIGGER_PIN_NUMBER; i++)
            {
                // Trigger bit i maps to GPIO i+1. For example, enabled = 5 adds GPIO 1 and GPIO 3
                // as inputs.
                if ((cfg.virtualMicTriggers.enabled & (1 << i)) != 0)
                    Add((byte)(i + 1), needsOutput: false);
            }
        }

        /// <summary>Applies Virtual Mic GPIO output/input choice to <see cref="BelraRo.callavia_device.GpioPortConfig_t"/> outPins only.</summary>
        private void ApplyVirtualMicGpioDirection(int pin, bool needsOutput)
        {
            // Builds on gpioCfgPending, so several pins in one save add up instead of each
            // starting from nexo.Config. It sends only when outPins changes. For example, outPins
            // 0b101 with pin 3 set to input gives 0b001, which is sent. Setting pin 1 to output
            // leaves it 0b101, and nothing is sent.
            if (nexo == null || pin < 1 || pin > 8) return;
            int bit = 1 << (pin - 1);
            var gc = gpioCfgPending ?? nexo.Config.gpioCfg;
            byte before = gc.outPins;
            if (needsOutput)
                gc.outPins |= (byte)bit;
            else
                gc.outPins &= (byte)~bit;
            gpioCfgPending = gc;
            if (gc.outPins != before)
                nexo.SetGpioPortConfig(gc);
        }

        /// <summary>
        /// Checks the values in the controls for a GPIO used twice, in this order: mic 2 talk (GPIO
        /// mode only) and busy, then mic 1 talk and busy or the bus pairs, then the triggers. It
        /// then checks the built config against RS232, EPS and PrioNet. The first failure sets
        /// errorMsg, resets lastSetCommand and returns false. For example, bus mic 1 ticked takes
        /// GPIO 1 and 2, so ticking trigger 2 fails on GPIO 2.
        /// </summary>
        public bool ValidateNewVirtualMicConfig(ref string errorMsg)
        {
            HashSet<int> pins = new HashSet<int>();

            if (meldarelCheck2.Checked)
            {
                if (rbGPIO2.Checked)
                {
                    // The set is still empty here, so the first pin cannot be a duplicate.
                    int pin = (int)meldarelNCGPIOIdTalk2.Value;
                    pins.Add(pin);
                }
                if (meldarelCheckBusy2.Checked)
                {
                    int pin = (int)meldarelNCGPIOIdBusy2.Value;
                    if (!pins.Add(pin))
                    {
                        errorMsg = "GPIO " + pin.ToString() + " cannot be assigned to multiple functions.";
                        lastSetCommand = DateTime.MinValue;
                        return false;
                    }
                }
            }
            if (!busA1Mode)
            {
                if (meldarelCheck1.Checked)
                {
                    if (rbGPIO1.Checked)
                    {
                        int pin = (int)meldarelNCGPIOIdTalk1.Value;
                        if (!pins.Add(pin))
                        {
                            errorMsg = "GPIO " + pin.ToString() + " cannot be assigned to multiple functions.";
                            lastSetCommand = DateTime.MinValue;
                            return false;
                        }
                    }
                    if (meldarelCheckBusy1.Checked)
                    {
                        int pin = (int)meldarelNCGPIOIdBusy1.Value;
                        if (!pins.Add(pin))
                        {
                            errorMsg = "GPIO " + pin.ToString() + " cannot be assigned to multiple functions.";
                            lastSetCommand = DateTime.MinValue;
                            return false;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_1_PIN_NUMBER; i++)
                {
                    if (meldarelCheckControlVimc[i].Checked)
                    {
                        // Bus mic i takes the fixed pair 2i+1 and 2i+2, matching
                        // BuildVirtualMicConfigFromUi.
                        if (!pins.Add((i * 2) + 1))
                        {
                            errorMsg = "GPIO " + ((i * 2) + 1).ToString() + " cannot be assigned to multiple functions.";
                            lastSetCommand = DateTime.MinValue;
                            return false;
                        }
                        if (!pins.Add((i * 2) + 2))
                        {
                            errorMsg = "GPIO " + (i * 2 + 2).ToString() + " cannot be assigned to multiple functions.";
                            lastSetCommand = DateTime.MinValue;
                            return false;
                        }
                    }
                }
            }

            for (int i = 0; i < VirtualMicConfig_t.VIRTUAL_MIC_TRIGGER_PIN_NUMBER; i++)
                if (meldarelCheckControlTriggers[i].Checked)
                {
                    int pin = i + 1;
                    if (!pins.Add(pin))
                    {
                        errorMsg = "GPIO " + pin.ToString() + " cannot be assigned to multiple functions.";
                        lastSetCommand = DateTime.MinValue;
                        return false;
                    }
                }

            if (nexo != null)
            {
                var proposed = BuildVirtualMicConfigFromUi();
                // Each call overwrites errorMsg, so only the message of the check that fails is
                // kept. RS232 is checked first, then EPS, then PrioNet.
                if (HasVirtualMicRs232Conflict(in proposed, out errorMsg))
                {
                    lastSetCommand = DateTime.MinValue;
                    return false;
                }
                if (HasVirtualMicEpsPowerConflict(in proposed, out errorMsg))
                {
                    lastSetCommand = DateTime.MinValue;
                    return false;
                }
                if (HasVirtualMicPrioNetConflict(in proposed, out errorMsg))
                {
                    lastSetCommand = DateTime.MinValue;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Also called directly by the constructor with a null sender. It sets busA1Mode and shows
        /// only the chosen panel. It then reloads both the mic 1 panel and the bus panel from
        /// nexo.Config, so switching modes discards unsent edits to either one.
        /// </summary>
        private void RBGenericMic_CheckedChanged(object? sender, EventArgs e)
        {
            if (nexo == null) return;

            busA1Mode = rbA1MicBus.Checked;
            // Hide / display panels
            groupBoxA1MicBus.Enabled = busA1Mode;
            groupBoxA1MicBus.Visible = busA1Mode;
            groupBox1.Enabled = !busA1Mode;
            groupBox1.Visible = !busA1Mode;
            // Load UI values for Mic 1
            meldarelNumControlACSIAddr1.Value = nexo.Config.virtualMic.virtualMic1.addr;
            meldarelNumControlTimeout1.Value = nexo.Config.virtualMic.virtualMic1.talkTimeout;
            meldarelCheckControlTimeout1.Checked = nexo.Config.virtualMic.virtualMic1.talkTimeout != 0;

            meldarelNumControlButtonId1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].buttonId;
            meldarelCheck1.Checked = (nexo.Config.virtualMic.virtualMic1.pin[0].enabled & (1 << 0 | 1 << 1)) != 0;
            // Unlike the timer reload, the radios are set here even when mic 1 is disabled.
            rbAudioLvl1.Checked = (nexo.Config.virtualMic.virtualMic1.pin[0].enabled & 1 << 1) != 0;
            rbGPIO1.Checked = !rbAudioLvl1.Checked;
            meldarelCheckBusy1.Checked = nexo.Config.virtualMic.virtualMic1.pin[0].enabledBusy != 0;

            meldarelNCGPIOIdTalk1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].GPIOTalk;
            meldarelNCGPIOIdBusy1.Value = nexo.Config.virtualMic.virtualMic1.pin[0].GPIOBusy;

            cBActivationLvlTalk1.SelectedIndex = nexo.Config.virtualMic.virtualMic1.pin[0].modeTalk;
            cBActivationLvlBusy1.SelectedIndex = nexo.Config.virtualMic.virtualMic1.pin[0].modeBusy;

            // Load UI values for Mics A1 Bus
            meldarelNumControlACSIAddrA1Bus.Value = nexo.Config.virtualMic.virtualMic1.addr;
            meldarelNumControlTimeoutA1Bus.Value = nexo.Config.virtualMic.virtualMic1.talkTimeout;
            meldarelCheckControlTimeoutA1Bus.Checked = nexo.Config.virtualMic.virtualMic1.talkTimeout != 0;

            // The loop reads pin[0] to pin[3], so virtualMic1.pin must hold at least four entries.
            for (int i = 0; i < meldarelCheckControlVimc.Length; i++)
            {
                meldarelCheckControlVimc[i].Checked = (nexo.Config.virtualMic.virtualMic1.pin[i].enabled & (1 << 0 | 1 << 1)) != 0;
                meldarelNumControlButtonIds[i].Value = nexo.Config.virtualMic.virtualMic1.pin[i].buttonId;
            }
        }
        
        /// <summary>
        /// Also reached from the constructor when the device is null, before InitializeComponent
        /// has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
