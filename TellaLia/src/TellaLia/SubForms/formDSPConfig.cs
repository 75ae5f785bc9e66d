/*
 * Shows and edits the live DSP settings of a connected device: two inputs and two outputs, each
 * with volume, mute and a three-band equalizer, plus pre-gain, high-pass filter and level detector
 * on the inputs. A timer drives the form. It first drains a queue of deferred volume and EQ-gain
 * changes, one per tick once 300 ms pass without new changes. Only when the queue is empty and
 * 1000 ms have passed does it copy the device's runtime values back into the controls, with
 * refreshingScreen set so the change events this raises send nothing back. Mute, EQ enable, HPF,
 * pre-gain and level detector edits go straight to the device, while Save stores the runtime
 * values as configuration and Discard clears them.
 */
using BelraRo;
using TelteTor;
using OxyPlot;

namespace TellaLia.SubForms;

public partial class formDSPConfig : BaseForm
{
    private void timerRefresco_Tick(object sender, EventArgs e)
    {
        // Does nothing without a device object or an open connection, so queued actions stay in
        // the list until a connection exists.
        if (nexo is null)
            return;

        if (!nexo.ConnectionOpen)
            return;

        // Timer para mantener actualizado el dispositivo y refrescar en la interfaz lo último leido
        if (listPendingActions.Count > 0 && (DateTime.Now - lastSetCommand).TotalMilliseconds > 300)
        {
            // lastSetCommand moves forward on every queued change, so a continuous drag sends
            // nothing until it pauses for 300 ms. Then one queued action goes out per tick and the
            // refresh is skipped for that tick; for example, Gain_Vol1 and Gain_EQ2 both queued
            // take two ticks.
            sendPendingActions();
            return;
        }
        else if (updatePending && (DateTime.Now - lastSetCommand).TotalMilliseconds >= 1000 && listPendingActions.Count == 0)
        {
            // The refresh needs an empty queue and 1000 ms since the last change, so device values
            // cannot overwrite a slider the user just moved. refreshingScreen must be set before
            // any control is written, because writing Value, Checked or SelectedIndex raises the
            // same events that otherwise send commands or queue actions.
            refreshingScreen = true;

            // With no equalizer runtime, or a first input band reporting frequency 0, the refresh
            // stops here. updatePending stays true, so the next eligible tick tries again.
            if (nexo.Runtime.eqRuntime.phyInputs is null || nexo.Runtime.eqRuntime.phyInputs[0].frequency == 0)
                return;

            // Each group compares the device runtime with the stored configuration, and any
            // difference shows the unsaved label and the Save and Discard buttons. The
            // non-short-circuit | evaluates all three comparisons.
            bool audioChanged = !callavia_device.AudioConfig_t.SameValueAs(nexo.Runtime.audioRuntime, nexo.Config.audio);
            bool eqChanged = !callavia_device.EqConfig_t.SameValueAs(nexo.Runtime.eqRuntime, nexo.Config.eq);
            bool advancedChanged = !callavia_device.DspAdvConfig_t.SameValueAs(nexo.Runtime.dspAdvRuntime, nexo.Config.dspAdv);
            bool isDiscardable = audioChanged | eqChanged | advancedChanged;

            labelAudioRuntime.Visible = isDiscardable;
            btnDiscard.Visible = isDiscardable;
            btnDiscard.Enabled = isDiscardable;
            btnSave.Visible = isDiscardable;
            btnSave.Enabled = isDiscardable;

            // Control de Entrada 1
            chBoxAttenuator1.Checked = (nexo.Runtime.dspAdvRuntime.inputPreGain[0].flags & 1) != 0;
            // Pre-gain flags use value 1 for the attenuator and 2 for the boost, the same packing
            // buildAndSendPreGain uses; flags 2, for example, checks only Boost and enables its
            // numeric box.
            chBoxBoost1.Checked = (nexo.Runtime.dspAdvRuntime.inputPreGain[0].flags & 2) != 0;
            numBoost1.Value = nexo.Runtime.dspAdvRuntime.inputPreGain[0].boost;
            numBoost1.Enabled = chBoxBoost1.Checked;

            tbVolume1.Value = (int)nexo.Runtime.audioRuntime.phyInputs[0].vol;
            chBoxMute1.Checked = nexo.Runtime.audioRuntime.phyInputs[0].mute;

            // The band control arrays hold twelve bands in blocks of three: 0-2 input 1, 3-5 input
            // 2, 6-8 output 1, 9-11 output 2. The runtime's phyInputs bands 0-5 map one to one
            // onto 0-5, and phyOutputs 0-5 onto 6-11. The enable array and SetEqualizerParameters
            // use one index per channel, 0 to 3.
            meldarelCheckControlEnableEq[0].Checked = nexo.Runtime.audioRuntime.phyInputs[0].eq;

            for (byte j = 0; j < 3; j++)
            {
                meldarelNumFrequency[j].Value = nexo.Runtime.eqRuntime.phyInputs[j].frequency;
                // eqType is used directly as the combo index, so the combo's item order must match
                // the enum's numeric values.
                cBFilterType[j].SelectedIndex = (byte)nexo.Runtime.eqRuntime.phyInputs[j].eqType;
                meldarelNumQ[j].Value = (decimal)nexo.Runtime.eqRuntime.phyInputs[j].Q_Slope;
                trackbarEq[j].Value = (int)nexo.Runtime.eqRuntime.phyInputs[j].gain;
            }

            chBoxHPFEnabled1.Checked = nexo.Runtime.audioRuntime.phyInputs[0].hpf;
            freqHPF1.Value = nexo.Runtime.dspAdvRuntime.inputHPF[0].freq;

            meldarelNumControlRms1.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[0].rms_tc;
            meldarelNumControlHold1.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[0].hold_ms;
            // The decay limit is applied from the rms value just written and before decay is
            // assigned, so the device's decay meets a Maximum that already reflects the new rms.
            ApplyLevelDetectorDecayLimit(meldarelNumControlRms1, meldarelNumControlDecay1);
            meldarelNumControlDecay1.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[0].decay;
            meldarelNumControlThreshold1.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[0].threshold;

            // Control de Entrada 2
            chBoxAttenuator2.Checked = (nexo.Runtime.dspAdvRuntime.inputPreGain[1].flags & 1) != 0;
            chBoxBoost2.Checked = (nexo.Runtime.dspAdvRuntime.inputPreGain[1].flags & 2) != 0;
            numBoost2.Value = nexo.Runtime.dspAdvRuntime.inputPreGain[1].boost;
            numBoost2.Enabled = chBoxBoost2.Checked;

            tbVolume2.Value = (int)nexo.Runtime.audioRuntime.phyInputs[1].vol;
            chBoxMute2.Checked = nexo.Runtime.audioRuntime.phyInputs[1].mute;

            meldarelCheckControlEnableEq[1].Checked = nexo.Runtime.audioRuntime.phyInputs[1].eq;

            for (byte j = 3; j < 6; j++)
            {
                meldarelNumFrequency[j].Value = nexo.Runtime.eqRuntime.phyInputs[j].frequency;
                cBFilterType[j].SelectedIndex = (byte)nexo.Runtime.eqRuntime.phyInputs[j].eqType;
                meldarelNumQ[j].Value = (decimal)nexo.Runtime.eqRuntime.phyInputs[j].Q_Slope;
                trackbarEq[j].Value = (int)nexo.Runtime.eqRuntime.phyInputs[j].gain;
            }

            chBoxHPFEnabled2.Checked = nexo.Runtime.audioRuntime.phyInputs[1].hpf;
            freqHPF2.Value = nexo.Runtime.dspAdvRuntime.inputHPF[1].freq;

            meldarelNumControlRms2.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[1].rms_tc;
            meldarelNumControlHold2.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[1].hold_ms;
            // Same ordering as input 1: limit first, then decay.
            ApplyLevelDetectorDecayLimit(meldarelNumControlRms2, meldarelNumControlDecay2);
            meldarelNumControlDecay2.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[1].decay;
            meldarelNumControlThreshold2.Value = nexo.Runtime.dspAdvRuntime.inputLevelDetectors[1].threshold;

            // Control de Salida 1
            meldarelCheckControlEnableEq[2].Checked = nexo.Runtime.audioRuntime.phyOutputs[0].eq;

            for (byte j = 0; j < 3; j++)
            {
                // Output bands 0-2 of the runtime fill controls 6-8; the +6 offset skips both
                // input blocks.
                meldarelNumFrequency[j + 6].Value = (decimal)nexo.Runtime.eqRuntime.phyOutputs[j].frequency;
                cBFilterType[j + 6].SelectedIndex = (byte)nexo.Runtime.eqRuntime.phyOutputs[j].eqType;
                meldarelNumQ[j + 6].Value = (decimal)nexo.Runtime.eqRuntime.phyOutputs[j].Q_Slope;
                trackbarEq[j + 6].Value = (int)nexo.Runtime.eqRuntime.phyOutputs[j].gain;
            }

            tbVolume3.Value = (int)nexo.Runtime.audioRuntime.phyOutputs[0].vol;
            chBoxMute3.Checked = nexo.Runtime.audioRuntime.phyOutputs[0].mute;

            // Control de Salida 2
            meldarelCheckControlEnableEq[3].Checked = nexo.Runtime.audioRuntime.phyOutputs[1].eq;

            for (byte j = 3; j < 6; j++)
            {
                // Output bands 3-5 fill controls 9-11.
                meldarelNumFrequency[j + 6].Value = (decimal)nexo.Runtime.eqRuntime.phyOutputs[j].frequency;
                cBFilterType[j + 6].SelectedIndex = (byte)nexo.Runtime.eqRuntime.phyOutputs[j].eqType;
                meldarelNumQ[j + 6].Value = (decimal)nexo.Runtime.eqRuntime.phyOutputs[j].Q_Slope;
                trackbarEq[j + 6].Value = (int)nexo.Runtime.eqRuntime.phyOutputs[j].gain;
            }

            tbVolume4.Value = (int)nexo.Runtime.audioRuntime.phyOutputs[1].vol;
            chBoxMute4.Checked = nexo.Runtime.audioRuntime.phyOutputs[1].mute;

            for (int i = 0; i < 4; i++)
            {
                // Runs once per channel, after all twelve bands have been written.
                SetEqualizerParameters(i);
            }

            // Which ACSI port carries the audio input depends on the device's mode, so the two
            // port captions swap.
            if (NexoAcsinetModeHelper.NexoUsesAcsiPort2AsAudioInput(nexo))
            {
                labelAcsiInput.Text = "(Port ACSI 2)";
                labelAcsiOutput.Text = "(Port ACSI 1)";
            }
            else
            {
                labelAcsiInput.Text = "(Port ACSI 1)";
                labelAcsiOutput.Text = "(Port ACSI 2)";
            }

            // Clearing updatePending stops further refreshes until it is set again.
            // refreshingScreen is cleared last so the user's next edits are sent.
            updatePending = false;
            refreshingScreen = false;
        }
    }

    private void formDSPConfig_Load(object sender, EventArgs e)
    {
        // The mute, EQ-enable and HPF controls are composites. The first CheckBox inside each is
        // found and its CheckedChanged is wired to a handler, which then reads the composite's
        // Checked. If a composite holds no CheckBox, its handler is not attached and that setting
        // is never sent from this form.
        CheckBox? checkMute1 = chBoxMute1.Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkMute2 = chBoxMute2.Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkMute3 = chBoxMute3.Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkMute4 = chBoxMute4.Controls.OfType<CheckBox>().FirstOrDefault();

        CheckBox? checkedEq1 = meldarelCheckControlEnableEq[0].Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkedEq2 = meldarelCheckControlEnableEq[1].Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkedEq3 = meldarelCheckControlEnableEq[2].Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkedEq4 = meldarelCheckControlEnableEq[3].Controls.OfType<CheckBox>().FirstOrDefault();

        CheckBox? checkedHPFEnabled1 = chBoxHPFEnabled1.Controls.OfType<CheckBox>().FirstOrDefault();
        CheckBox? checkedHPFEnabled2 = chBoxHPFEnabled2.Controls.OfType<CheckBox>().FirstOrDefault();

        if (checkMute1 is not null)
            checkMute1.CheckedChanged += ChBoxMute1_Click;

        if (checkMute2 is not null)
            checkMute2.CheckedChanged += ChBoxMute2_Click;

        if (checkMute3 is not null)
            checkMute3.CheckedChanged += ChBoxMute3_Click;

        if (checkMute4 is not null)
            checkMute4.CheckedChanged += ChBoxMute4_Click;

        if (checkedEq1 is not null)
            checkedEq1.CheckedChanged += EqInput1_ValueChanged;

        if (checkedEq2 is not null)
            checkedEq2.CheckedChanged += EqInput2_ValueChanged;

        if (checkedEq3 is not null)
            checkedEq3.CheckedChanged += EqOutput1_ValueChanged;

        if (checkedEq4 is not null)
            checkedEq4.CheckedChanged += EqOutput2_ValueChanged;

        if (checkedHPFEnabled1 is not null)
            checkedHPFEnabled1.CheckedChanged += HPFInput1_ValueChanged;

        if (checkedHPFEnabled2 is not null)
            checkedHPFEnabled2.CheckedChanged += HPFInput2_ValueChanged;
    }

    /// <summary>Construye y manda las flags de atenuador/boost para una entrada.</summary>
    private void buildAndSendPreGain(byte inputCh)
    {
        // flags starts at 0 and gets 1 for the attenuator and 2 for the boost; with Boost checked
        // and value 6 this sends flags 2, boost 6. Channels other than 1 or 2 return without
        // sending.
        callavia_device.DspAdvConfig_t.input_pre_gain_config_t pg = new();
        pg.flags = 0;

        if (inputCh == 1)
        {
            if (chBoxAttenuator1.Checked) pg.flags |= 1;
            if (chBoxBoost1.Checked) pg.flags |= 2;
            // A decimal-to-byte cast drops the fraction and throws OverflowException outside
            // 0..255, so numBoost ranges must fit a byte.
            pg.boost = (byte)numBoost1.Value;
        }
        else if (inputCh == 2)
        {
            if (chBoxAttenuator2.Checked) pg.flags |= 1;
            if (chBoxBoost2.Checked) pg.flags |= 2;
            pg.boost = (byte)numBoost2.Value;
        }
        else
        {
            return;
        }

        nexo?.SetRuntimePregain(inputCh, pg);
    }

    private void ChBoxMute1_Click(object sender, EventArgs e)
    {
        // Skipped during a refresh so copying device state into the box does not echo it back.
        // Unlike volume, mute is sent at once rather than queued.
        if (refreshingScreen)
            return;

        byte inputCh = 1;
        bool mute = chBoxMute1.Checked;

        nexo?.SetRuntimeInputMute(inputCh, mute);
    }

    private void ChBoxMute2_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        byte inputCh = 2;
        bool mute = chBoxMute2.Checked;

        nexo?.SetRuntimeInputMute(inputCh, mute);
    }

    private void ChBoxMute3_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        // Boxes 3 and 4 belong to the outputs, so they call the output mute with channels 1 and 2.
        byte outputCh = 1;
        bool mute = chBoxMute3.Checked;

        nexo?.SetRuntimeOutputMute(outputCh, mute);
    }

    private void ChBoxMute4_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        byte outputCh = 2;
        bool mute = chBoxMute4.Checked;

        nexo?.SetRuntimeOutputMute(outputCh, mute);
    }

    /// <summary>
    /// Sends all three bands of input 1 together with its enable flag. It is called by the enable
    /// checkbox and, through the queue, by sendPendingActions with null arguments, which is why
    /// both parameters are nullable. Band values are read from the controls at the moment of
    /// sending.
    /// </summary>
    private void EqInput1_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte inputCh = 1;
        bool enable = meldarelCheckControlEnableEq[0].Checked;

        callavia_device.EqConfig_t.callavia_eq[] EQs = new callavia_device.EqConfig_t.callavia_eq[3];

        for (int i = 0; i < 3; i++)
        {
            EQs[i].frequency = (ushort)meldarelNumFrequency[i].Value;
            EQs[i].eqType = (callavia_device.EqConfig_t.callavia_eq_type)(byte)cBFilterType[i].SelectedIndex;
            EQs[i].Q_Slope = (float)meldarelNumQ[i].Value;
            // An int-to-sbyte cast keeps only the low byte outside a checked context, so trackbar
            // gains must stay within -128..127 to arrive unchanged.
            EQs[i].gain = (sbyte)trackbarEq[i].Value;
        }

        // The channel's equalizer model is updated from the controls before the command goes out.
        SetEqualizerParameters(0);

        nexo?.SetRuntimeInputEQ(inputCh, enable, EQs);
    }

    private void EqInput2_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte inputCh = 2;
        bool enable = meldarelCheckControlEnableEq[1].Checked;

        callavia_device.EqConfig_t.callavia_eq[] EQs = new callavia_device.EqConfig_t.callavia_eq[3];

        for (int i = 0; i < 3; i++)
        {
            // Input 2 reads controls 3-5 into band slots 0-2 of the message.
            EQs[i].frequency = (ushort)meldarelNumFrequency[i + 3].Value;
            EQs[i].eqType = (callavia_device.EqConfig_t.callavia_eq_type)(byte)cBFilterType[i + 3].SelectedIndex;
            EQs[i].Q_Slope = (float)meldarelNumQ[i + 3].Value;
            EQs[i].gain = (sbyte)trackbarEq[i + 3].Value;
        }

        SetEqualizerParameters(1);

        nexo?.SetRuntimeInputEQ(inputCh, enable, EQs);
    }

    private void EqOutput1_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte outputCh = 1;
        bool enable = meldarelCheckControlEnableEq[2].Checked;

        callavia_device.EqConfig_t.callavia_eq[] EQs = new callavia_device.EqConfig_t.callavia_eq[3];

        for (int i = 0; i < 3; i++)
        {
            // The +6 offset selects output 1's controls.
            EQs[i].frequency = (ushort)meldarelNumFrequency[i + 6].Value;
            EQs[i].eqType = (callavia_device.EqConfig_t.callavia_eq_type)(byte)cBFilterType[i + 6].SelectedIndex;
            EQs[i].Q_Slope = (float)meldarelNumQ[i + 6].Value;
            EQs[i].gain = (sbyte)trackbarEq[i + 6].Value;
        }

        SetEqualizerParameters(2);

        nexo?.SetRuntimeOutputEQ(outputCh, enable, EQs);
    }

    private void EqOutput2_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte outputCh = 2;
        bool enable = meldarelCheckControlEnableEq[3].Checked;

        callavia_device.EqConfig_t.callavia_eq[] EQs = new callavia_device.EqConfig_t.callavia_eq[3];

        for (int i = 0; i < 3; i++)
        {
            // The +9 offset selects output 2's controls.
            EQs[i].frequency = (ushort)meldarelNumFrequency[i + 9].Value;
            EQs[i].eqType = (callavia_device.EqConfig_t.callavia_eq_type)(byte)cBFilterType[i + 9].SelectedIndex;
            EQs[i].Q_Slope = (float)meldarelNumQ[i + 9].Value;
            EQs[i].gain = (sbyte)trackbarEq[i + 9].Value;
        }

        SetEqualizerParameters(3);

        nexo?.SetRuntimeOutputEQ(outputCh, enable, EQs);
    }

    /// <summary>
    /// Sends input 1's high-pass enable and cutoff immediately; gain is always sent as 0.
    /// </summary>
    private void HPFInput1_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte inputCh = 1;
        bool enable = chBoxHPFEnabled1.Checked;

        callavia_device.DspAdvConfig_t.high_pass_filter_config_t hpf;
        // A decimal-to-ushort cast throws OverflowException outside 0..65535 and drops any
        // fraction.
        hpf.freq = (ushort)freqHPF1.Value;
        hpf.gain = 0;

        nexo?.SetRuntimeInputHPF(inputCh, enable, hpf);
    }

    private void HPFInput2_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        byte inputCh = 2;
        bool enable = chBoxHPFEnabled2.Checked;

        callavia_device.DspAdvConfig_t.high_pass_filter_config_t hpf;
        hpf.freq = (ushort)freqHPF2.Value;
        hpf.gain = 0;

        nexo?.SetRuntimeInputHPF(inputCh, enable, hpf);
    }

    /// <summary>
    /// Caps the decay control at the rms time constant, first clamped to at most 10000 and at least
    /// decay's Minimum, and lowers the decay value if it exceeds that cap. Example: rms 12000 with
    /// decay 15000 gives Maximum 10000 and decay 10000; rms 300 with decay 200 gives Maximum 300
    /// and keeps 200.
    /// </summary>
    private static void ApplyLevelDetectorDecayLimit(meldarelNumControl rmsTc, meldarelNumControl decay)
    {
        decimal rms = rmsTc.Value;
        if (rms > 10000)
            rms = 10000;
        if (rms < decay.Minimum)
            rms = decay.Minimum;

        // The old value is read before Maximum is set, so the comparison uses the value as it was.
        decimal oldDecay = decay.Value;
        decay.Maximum = rms;
        decimal newDecay = oldDecay > rms ? rms : oldDecay;
        decay.Value = newDecay;
    }

    private void LevelDetectorInput1_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        // The decay is clamped before the message is built, so the decay sent respects the cap
        // derived from the current rms.
        ApplyLevelDetectorDecayLimit(meldarelNumControlRms1, meldarelNumControlDecay1);

        byte inputCh = 1;

        callavia_device.DspAdvConfig_t.level_detector_config_t cfg;
        cfg.rms_tc = (ushort)meldarelNumControlRms1.Value;
        cfg.hold_ms = (ushort)meldarelNumControlHold1.Value;
        cfg.decay = (ushort)meldarelNumControlDecay1.Value;
        // Threshold comes from a decimal, so the sbyte cast throws OverflowException outside
        // -128..127.
        cfg.threshold = (sbyte)meldarelNumControlThreshold1.Value;

        nexo?.SetRuntimeInputLevelDetector(inputCh, cfg);
    }

    private void LevelDetectorInput2_ValueChanged(object? sender, EventArgs? e)
    {
        if (refreshingScreen)
            return;

        ApplyLevelDetectorDecayLimit(meldarelNumControlRms2, meldarelNumControlDecay2);

        byte inputCh = 2;

        callavia_device.DspAdvConfig_t.level_detector_config_t cfg;
        cfg.rms_tc = (ushort)meldarelNumControlRms2.Value;
        cfg.hold_ms = (ushort)meldarelNumControlHold2.Value;
        cfg.decay = (ushort)meldarelNumControlDecay2.Value;
        cfg.threshold = (sbyte)meldarelNumControlThreshold2.Value;

        nexo?.SetRuntimeInputLevelDetector(inputCh, cfg);
    }

    /// <summary>
    /// Queues a deferred change. The timestamp is refreshed on every call, which postpones sending
    /// until 300 ms of quiet, and the list holds each kind only once. Many slider events therefore
    /// collapse into one command that reads the slider's latest value when sent.
    /// </summary>
    private void annotateEvent(controls_changed cmd)
    {
        lastSetCommand = DateTime.Now;

        if (!listPendingActions.Contains(cmd))
            listPendingActions.Add(cmd);
    }

    private void TbVolume1_ValueChanged(object sender, EventArgs e)
    {
        // The label is updated before the refreshingScreen check so it follows the slider even
        // when the timer writes the value.
        labelVolume1.Text = tbVolume1.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_Vol1);
    }

    private void TbVolume2_ValueChanged(object sender, EventArgs e)
    {
        labelVolume2.Text = tbVolume2.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_Vol2);
    }

    private void TbVolume3_ValueChanged(object sender, EventArgs e)
    {
        labelVolume3.Text = tbVolume3.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_Vol3);
    }

    private void TbVolume4_ValueChanged(object sender, EventArgs e)
    {
        labelVolume4.Text = tbVolume4.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_Vol4);
    }

    private void trackbarEq1_Scroll(object sender, EventArgs e)
    {
        // Refreshes all three gain labels of input 1's bands and queues Gain_EQ1, which later
        // resends all three bands through EqInput1_ValueChanged.
        labelGain1.Text = trackbarEq1.Value.ToString();
        labelGain2.Text = trackbarEq2.Value.ToString();
        labelGain3.Text = trackbarEq3.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_EQ1);
    }

    private void trackbarEq2_Scroll(object sender, EventArgs e)
    {
        // Input 2's bands, queued as Gain_EQ2.
        labelGain4.Text = trackbarEq4.Value.ToString();
        labelGain5.Text = trackbarEq5.Value.ToString();
        labelGain6.Text = trackbarEq6.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_EQ2);
    }

    private void trackbarEq3_Scroll(object sender, EventArgs e)
    {
        // Output 1's bands, queued as Gain_EQ3.
        labelGain7.Text = trackbarEq7.Value.ToString();
        labelGain8.Text = trackbarEq8.Value.ToString();
        labelGain9.Text = trackbarEq9.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_EQ3);
    }

    private void trackbarEq4_Scroll(object sender, EventArgs e)
    {
        // Output 2's bands, queued as Gain_EQ4.
        labelGain10.Text = trackbarEq10.Value.ToString();
        labelGain11.Text = trackbarEq11.Value.ToString();
        labelGain12.Text = trackbarEq12.Value.ToString();

        if (refreshingScreen)
            return;

        annotateEvent(controls_changed.Gain_EQ4);
    }

    private void sendPendingActions()
    {
        // Handles only the oldest queued action per call. The caller must ensure the list is not
        // empty, since [0] throws otherwise.
        controls_changed csnd = listPendingActions[0];

        switch (csnd)
        {
            case controls_changed.Gain_Vol1:
                // Volume is read from the slider at send time, so intermediate drag positions are
                // never sent.
                nexo?.SetRuntimeInputVolume(1, (float)tbVolume1.Value);
                break;

            case controls_changed.Gain_Vol2:
                nexo?.SetRuntimeInputVolume(2, (float)tbVolume2.Value);
                break;

            case controls_changed.Gain_Vol3:
                nexo?.SetRuntimeOutputVolume(1, (float)tbVolume3.Value);
                break;

            case controls_changed.Gain_Vol4:
                nexo?.SetRuntimeOutputVolume(2, (float)tbVolume4.Value);
                break;

            case controls_changed.Gain_EQ1:
                // EQ entries reuse the channel's EQ handler, which rebuilds and sends all three
                // bands of that channel.
                EqInput1_ValueChanged(null, null);
                break;

            case controls_changed.Gain_EQ2:
                EqInput2_ValueChanged(null, null);
                break;

            case controls_changed.Gain_EQ3:
                EqOutput1_ValueChanged(null, null);
                break;

            case controls_changed.Gain_EQ4:
                EqOutput2_ValueChanged(null, null);
                break;

            default:
                break;
        }

        // Because annotateEvent never stores duplicates, Remove takes out exactly this entry. A
        // later change of the same kind is queued again.
        listPendingActions.Remove(csnd);
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
        if (nexo is null)
            return;

        if (nexo.ConnectionOpen == false)
            return;

        // Stores the three runtime groups as configuration, which is what the timer compares
        // against to decide whether Save and Discard are shown.
        nexo.SetAudioConfig(nexo.Runtime.audioRuntime, nexo.Runtime.eqRuntime, nexo.Runtime.dspAdvRuntime);
    }

    private void btnDiscard_Click(object sender, EventArgs e)
    {
        if (nexo is null)
            return;

        if (!nexo.ConnectionOpen)
            return;

        // Asks the device to drop the runtime changes; no control is touched here.
        nexo?.ClearRuntimeAudioConfig();
    }

    private void RecalcularCurva(int eqIndex)
    {
        // Rebuilds one channel's plot. The drawer computes the response curve from that channel's
        // equalizer model, and each band adds a marker at its frequency and boost. Both lists then
        // replace what plotControlEq shows at that index.
        var drawer = MELDARELGraphicEqualizer.EqUtility.EqualizerDrawer.Instance(equalizers[eqIndex]);

        drawer.CalculatePoints(2000);

        List<DataPoint> programPoints = drawer.GetPoints();

        List<DataPoint> filterPoints = new List<DataPoint>();
        for (int i = 0; i < equalizers[eqIndex].GetNumberOfBands(); i++)
        {
            filterPoints.Add(new DataPoint(equalizers[eqIndex].GetFilter(i).GetFrequency(), equalizers[eqIndex].GetFilter(i).GetBoost()));
        }

        plotControlEq[eqIndex].UpdateEqualizerDisplay(programPoints, filterPoints);
    }

    /// <summary>
    /// Degradado 1: marcas segunles correspondientes y envía la orden al dispositivo.
    /// </summary>
    private void chBoxAttenuator1_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        if (chBoxAttenuator1.Checked)
            chBoxBoost1.Checked = false;     // mutuamente exclusivos

        // The box is enabled from Boost's state, so checking the attenuator also disables the
        // boost value. The resulting flags are then sent.
        numBoost1.Enabled = chBoxBoost1.Checked;

        buildAndSendPreGain(1);
    }

    /// <summary>
    /// Degradado 2: marcas segunles correspondientes y envía la orden al dispositivo.
    /// </summary>
    private void chBoxAttenuator2_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        if (chBoxAttenuator2.Checked)
            chBoxBoost2.Checked = false;     // mutuamente exclusivos

        // Same rule for input 2: the boost box follows Boost after the exclusion is applied.
        numBoost2.Enabled = chBoxBoost2.Checked;

        buildAndSendPreGain(2);
    }

    /// <summary>
    /// Boost entrada 1: marcas segunles correspondientes y envía la orden al dispositivo.
    /// </summary>
    private void chBoxBoost1_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        if (chBoxBoost1.Checked)
            chBoxAttenuator1.Checked = false;     // mutuamente exclusivos

        // Checking Boost clears the attenuator first, so the flags sent are never 3 from this
        // path.
        numBoost1.Enabled = chBoxBoost1.Checked;

        buildAndSendPreGain(1);
    }

    /// <summary>
    /// Boost entrada 2: marcas segunles correspondientes y envía la orden al dispositivo.
    /// </summary>
    private void chBoxBoost2_Click(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        if (chBoxBoost2.Checked)
            chBoxAttenuator2.Checked = false;     // mutuamente exclusivos

        // Same exclusion and send for input 2.
        numBoost2.Enabled = chBoxBoost2.Checked;

        buildAndSendPreGain(2);
    }

    /// <summary>
    /// Cambio en el boost entrada 1: envía la orden al dispositivo.
    /// </summary>
    private void numBoost1_ValueChanged(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        // Each boost change resends the flags too, so flags and boost value always travel
        // together.
        buildAndSendPreGain(1);
    }

    /// <summary>
    /// Cambio en el boost entrada 2: envía la orden al dispositivo.
    /// </summary>
    private void numBoost2_ValueChanged(object sender, EventArgs e)
    {
        if (refreshingScreen)
            return;

        // Same as input 1, for channel 2.
        buildAndSendPreGain(2);
    }

    // =====================================================================
    // De aquí abajo no se toca nada del diseñador de VS
    // =====================================================================
    protected override void Dispose(bool disposing)
    {
        // The components container is disposed only when called through Dispose, not from a
        // finalizer. The base form then releases its own resources.
        if (disposing && (components is not null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
