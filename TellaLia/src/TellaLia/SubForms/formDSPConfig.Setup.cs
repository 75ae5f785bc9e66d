/*
 * Sets up the DSP configuration page for one device. The constructor gathers the designer's
 * controls into arrays: the plots and enable checks have one entry per channel (four), and the
 * frequency, Q, filter type and gain controls have one entry per band (twelve, three per channel).
 * It also subscribes to the device's OnDateEvent, whose handler only raises updatePending, and
 * formDSPConfig_FormClosing removes that handler. SetEqualizerParameters reads one channel's band
 * controls into its Equalizer and then calls RecalcularCurva for that channel.
 */
using BelraRo;
using GraphicEqualizer;

namespace TellaLia.SubForms;

public partial class formDSPConfig : BaseForm
{
    private callavia_device? nexo;
    private List<controls_changed> listPendingActions = new List<controls_changed>();
    private DateTime lastSetCommand = DateTime.MinValue;
    /// <summary>
    /// Starts true, so the flag is already raised before the first OnDateEvent; every later event
    /// sets it again.
    /// </summary>
    private bool updatePending = true;
    private bool refreshingScreen;

    // One equalizer and one plot per channel: input 1, input 2, output 1, output 2.
    private Equalizer[] equalizers = { new Equalizer(3), new Equalizer(3), new Equalizer(3), new Equalizer(3) };
    private TellaLia.CustomControls.meldarelEqPlotControl[] plotControlEq;
    private meldarelCheckControl[] meldarelCheckControlEnableEq;
    private meldarelNumControl[] meldarelNumFrequency;
    private meldarelNumControl[] meldarelNumQ;
    private ComboBox[] cBFilterType;
    private TrackBar[] trackbarEq;

    public formDSPConfig(ref callavia_device callaviaObj, byte userAccessLevel)
    {
        // On null the form is disposed before InitializeComponent, so no control arrays are built,
        // nexo stays null and no handler is attached.
        if (callaviaObj == null)
        {
            Dispose();
            return;
        }

        InitializeComponent();

        plotControlEq = new[] { plotControlEq1, plotControlEq2, plotControlEq3, plotControlEq4 };
        meldarelCheckControlEnableEq = new[] { meldarelCheckControlEnableEq1, meldarelCheckControlEnableEq2, meldarelCheckControlEnableEq3, meldarelCheckControlEnableEq4 };
        // The band arrays run channel by channel, so k = 3 * channel + band; for example, channel
        // 2 band 1 is index 7.
        meldarelNumFrequency = new[] { meldarelNumFrequency1, meldarelNumFrequency2, meldarelNumFrequency3, meldarelNumFrequency4, meldarelNumFrequency5, meldarelNumFrequency6, meldarelNumFrequency7, meldarelNumFrequency8, meldarelNumFrequency9, meldarelNumFrequency10, meldarelNumFrequency11, meldarelNumFrequency12 };
        meldarelNumQ = new[] { meldarelNumQ1, meldarelNumQ2, meldarelNumQ3, meldarelNumQ4, meldarelNumQ5, meldarelNumQ6, meldarelNumQ7, meldarelNumQ8, meldarelNumQ9, meldarelNumQ10, meldarelNumQ11, meldarelNumQ12 };
        cBFilterType = new[] { cBFilterType1, cBFilterType2, cBFilterType3, cBFilterType4, cBFilterType5, cBFilterType6, cBFilterType7, cBFilterType8, cBFilterType9, cBFilterType10, cBFilterType11, cBFilterType12 };
        trackbarEq = new[] { trackbarEq1, trackbarEq2, trackbarEq3, trackbarEq4, trackbarEq5, trackbarEq6, trackbarEq7, trackbarEq8, trackbarEq9, trackbarEq10, trackbarEq11, trackbarEq12 };

        // Q has two decimals; the composite control does not expose its spinner's DecimalPlaces.
        foreach (meldarelNumControl q in meldarelNumQ)
            q.Controls.OfType<NumericUpDown>().First().DecimalPlaces = 2;

        nexo = callaviaObj;
        // The handler is detached in formDSPConfig_FormClosing, which checks nexo because the
        // early-return path leaves it null.
        nexo.OnDateEvent += OnDateEventHandler;
    }

    private void formDSPConfig_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (nexo != null)
            nexo.OnDateEvent -= OnDateEventHandler;
    }

    private void OnDateEventHandler(object? sender, EventArgs e)
    {
        updatePending = true;
    }

    /// <summary>
    /// Copies the three band controls of a channel (3 * eqIndex .. 3 * eqIndex + 2) into its
    /// equalizer and redraws the curve.
    /// </summary>
    private void SetEqualizerParameters(int eqIndex)
    {
        for (int band = 0; band < 3; band++)
        {
            // For eqIndex 3 this visits k = 9, 10 and 11, the last three entries, so eqIndex must
            // be 0 to 3.
            int k = eqIndex * 3 + band;
            // SelectedIndex goes through byte into the filter type enum, so the combo items must
            // be listed in the enum's order.
            equalizers[eqIndex].GetFilter(band).SetParameters((callavia_device.EqConfig_t.callavia_eq_type)(byte)cBFilterType[k].SelectedIndex, (double)meldarelNumFrequency[k].Value, (double)meldarelNumQ[k].Value, trackbarEq[k].Value);
        }

        RecalcularCurva(eqIndex);
    }
}
