using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelraRo;
using GraphicEqualizer;
using MELDARELGraphicEqualizer.EqUtility;
using TellaLia.SubForms;
using Xunit;

// DSP Config, Power Config and PrioNet Config pages, opened from their side buttons
// against the in-process device stand-in.
[Collection("UI")]
public class DspPowerPrioNetTests
{
    /// <summary>
    /// Reads a private instance field by name; a misspelt name makes GetField return null and the
    /// call fail with NullReferenceException.
    /// </summary>
    private static T Field<T>(object page, string name) =>
        (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);

    /// <summary>
    /// Clicks one of the edit bar's private buttons, such as btnEnterEdit or btnConfirm.
    /// </summary>
    private static void Press(object editBar, string button) => Field<Button>(editBar, button).PerformClick();

    // The composite controls take user input through their inner box.
    private static void Tick(Control check) => check.Controls.OfType<CheckBox>().Single().Checked = true;

    /// <summary>
    /// Sets the inner NumericUpDown's Value; a value outside its Minimum to Maximum range throws.
    /// </summary>
    private static void Type(Control num, decimal value) => num.Controls.OfType<NumericUpDown>().Single().Value = value;

    [Fact]
    public void DspConfig_ChangesGoLive_SaveStoresThem_TheyReadBackFromTheDevice()
    {
        using (var app = new AppHarness())
        {
            app.Connect();
            var page = app.Open<formDSPConfig>("btnDSPConfig");
            callavia_device device = app.Get<callavia_device>("callavia");
            // No control is changed until the page has cleared updatePending.
            app.WaitFor(() => app.Ui(() => !Field<bool>(page, "updatePending")));

            app.Ui(() =>
            {
                Field<TrackBar>(page, "tbVolume1").Value = -20;
                Field<TrackBar>(page, "trackbarEq2").Value = 6; // input 1, band 2
                Type(Field<Control>(page, "meldarelNumFrequency4"), 250); // input 2, band 1
                Tick(Field<Control>(page, "chBoxHPFEnabled1"));
                Type(Field<Control>(page, "freqHPF1"), 150);
                Type(Field<Control>(page, "meldarelNumControlThreshold1"), -30);
                Field<CheckBox>(page, "chBoxBoost2").Checked = true;
                Field<NumericUpDown>(page, "numBoost2").Value = 6; // sends the pre-gain: boost on, 6 dB
            });
            // One check serves both stages: first against the Runtime copies, which change live,
            // then against the saved Config copies; input 2's pre-gain must read flags 2 and boost
            // 6.
            bool Changed(callavia_device.AudioConfig_t a, callavia_device.EqConfig_t eq, callavia_device.DspAdvConfig_t dsp) =>
                a.phyInputs[0].vol == -20 && eq.phyInputs[1].gain == 6 && eq.phyInputs[3].frequency == 250 && a.phyInputs[0].hpf
                && dsp.inputHPF[0].freq == 150 && dsp.inputLevelDetectors[0].threshold == -30 && dsp.inputPreGain[1].flags == 2 && dsp.inputPreGain[1].boost == 6;
            // While the changes are live but unsaved, the page shows labelAudioRuntime.
            app.WaitFor(() => Changed(device.Runtime.audioRuntime, device.Runtime.eqRuntime, device.Runtime.dspAdvRuntime)
                && app.Ui(() => Field<Label>(page, "labelAudioRuntime").Visible));

            app.Ui(() => Field<Button>(page, "btnSave").PerformClick());
            // After saving, the values must be in Config and the label hidden again.
            app.WaitFor(() => Changed(device.Config.audio, device.Config.eq, device.Config.dspAdv)
                && !app.Ui(() => Field<Label>(page, "labelAudioRuntime").Visible));
        }
    }

    [Fact]
    public void PowerConfig_EpsPinOnAnOutput_IsTurnedIntoAnInput_AndSaved()
    {
        using (var app = new AppHarness())
        {
            // Item 5 is stored before connecting, so the library loads GPIO 2 as an output (bit
            // 0x02).
            app.Device.Store(5, new callavia_device.GpioPortConfig_t { outPins = 0x02 }.Serialize());
            app.Connect();
            callavia_device device = app.Get<callavia_device>("callavia");
            app.WaitFor(() => device.Config.gpioCfg.outPins == 0x02);
            var page = app.Open<formPower>("btnPower");
            var bar = Field<meldarelEditBar>(page, "meldarelEditBarPower");

            // Answers Yes to the prompt about output pins raised by the confirm.
            app.Answer = DialogResult.Yes;
            app.Ui(() =>
            {
                Press(bar, "btnEnterEdit");
                Tick(Field<Control>(page, "checkBoxEpsMains"));
                Field<ComboBox>(page, "comboBoxMainsNc").SelectedIndex = 2;
                Press(bar, "btnConfirm");
            });
            // The dialog names GPIO 2, the pin set in outPins.
            Assert.StartsWith("The following pins are configured as outputs: GPIO 2.", app.Dialogs.Last());
            app.WaitFor(() => device.Config.gpioCfg.outPins == 0);
            // Item 13 holds the saved power config, read from offset 0; flag 0x08 and MainsNc 2
            // follow from the ticked EPS box and the third combo entry.
            var stored = NexoPowerConfigSerializer.FromBytes(app.Device.Item(13), 0);
            Assert.Equal(0x08u, stored.PwrConfigFlags);
            Assert.Equal(2, stored.Eps.MainsNc);
        }
    }

    [Fact]
    public void PrioNetConfig_RxNeedsADestination_ThenSavesTheStreamAndMask()
    {
        using (var app = new AppHarness())
        {
            app.Connect();
            var page = app.Open<formPrioNet>("btnPrioNet");
            var bar = Field<meldarelEditBar>(page, "meldarelEditBarPrioNet");

            app.Ui(() =>
            {
                Press(bar, "btnEnterEdit");
                Tick(Field<Control>(page, "checkBoxEnable"));
                Type(Field<Control>(page, "meldarelNumStreamId"), 5);
                Press(bar, "btnConfirm");
            });
            // An enabled receiver with no destination is refused with this message, and edit mode
            // stays on.
            Assert.Equal("Select at least one call destination for the receiver.", app.Dialogs.Last());
            Assert.True(app.Ui(() => page.EditModeActive));

            // OnForm handles the zone picker: it ticks destination 3 and presses OK.
            app.OnForm = f =>
            {
                f.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<CheckBox>().Single(c => c.Text == "3").Checked = true;
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            };
            app.Ui(() =>
            {
                Field<Button>(page, "btnEditRxZones").PerformClick();
                Press(bar, "btnConfirm");
            });
            app.WaitFor(() => PrioNetConfigSerializer.FromBytes(app.Device.Item(15), 0).General.Enabled == 1);
            PrioNetConfig stored = PrioNetConfigSerializer.FromBytes(app.Device.Item(15), 0);
            Assert.Equal(new byte[] { 239, 17, 1, 100 }, stored.General.MulticastAddr);
            // Destination 3 appears as bit 2 of the first mask byte: 1 << (3 - 1) = 4.
            Assert.Equal(new byte[] { 4, 0, 0, 0, 0, 0, 0, 0 }, stored.Rx.RxChannelMask);
        }
    }

    [Fact]
    public void EqCurve_OfAPeakingBand_PeaksAtItsFrequencyAndGain()
    {
        // A one-band equalizer with a peaking filter at 1000 Hz, Q 1.41 and +6 dB, sampled at 2000
        // points.
        var eq = new Equalizer(1);
        eq.GetFilter(0).SetParameters(callavia_device.EqConfig_t.callavia_eq_type.Peaking, 1000, 1.41, 6);
        var drawer = EqualizerDrawer.Instance(eq);
        drawer.CalculatePoints(2000);

        // The highest point must lie within 10 Hz of 1000 and 0.01 dB of 6, and the first point
        // must be near 0 dB.
        var peak = drawer.GetPoints().OrderByDescending(p => p.Y).First();
        Assert.InRange(peak.X, 990, 1010);
        Assert.InRange(peak.Y, 5.99, 6.01);
        Assert.InRange(drawer.GetPoints().First().Y, -0.1, 0.1);
    }
}
