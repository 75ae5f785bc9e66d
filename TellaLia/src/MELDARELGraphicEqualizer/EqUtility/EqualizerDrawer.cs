/*
 * Turns an equalizer into a plottable curve. CalculatePoints rebuilds the point list by summing
 * every band's dB response at n log-spaced frequencies, and GetPoints returns that list. Summing
 * in dB matches bands in cascade, whose linear gains multiply.
 */
using GraphicEqualizer;
using OxyPlot;

namespace MELDARELGraphicEqualizer.EqUtility
{
    /// <summary>
    /// Samples the summed response (dB) of an equalizer's bands at log-spaced frequencies from
    /// 20 Hz to 20 kHz.
    /// </summary>
    public class EqualizerDrawer
    {
        private const double MinFrequency = 20;
        private const double MaxFrequency = 20000;

        private readonly Equalizer equalizer;
        private List<DataPoint> points = new List<DataPoint>();

        private EqualizerDrawer(Equalizer equalizer)
        {
            this.equalizer = equalizer;
        }

        public static EqualizerDrawer Instance(Equalizer equalizer)
        {
            return new EqualizerDrawer(equalizer);
        }

        public void CalculatePoints(int n)
        {
            points = new List<DataPoint>(n);
            for (int i = 0; i < n; i++)
            {
                // With n = 3, i = 0, 1, 2 gives 20 Hz, about 632 Hz and 20 kHz; with n = 0 the
                // loop does not run and the list stays empty.
                double f = MinFrequency * Math.Pow(MaxFrequency / MinFrequency, (double)i / (n - 1));
                double db = 0;
                for (int band = 0; band < equalizer.GetNumberOfBands(); band++)
                    db += equalizer.GetFilter(band).GetResponseDb(f);
                points.Add(new DataPoint(f, db));
            }
        }

        public List<DataPoint> GetPoints()
        {
            return points;
        }
    }
}
