/*
 * Paints an equalizer view on a WinForms control. UpdateEqualizerDisplay stores a curve and band
 * markers and invalidates the control. OnPaint then draws the grid, the curve and the markers,
 * mapping each (frequency, dB) pair to pixels through ToScreen. The x-axis is logarithmic from 20
 * Hz to 20 kHz, and the y-axis is linear from +20 dB at the top to -20 dB at the bottom.
 */
using OxyPlot;

namespace TellaLia.CustomControls
{
    /// <summary>
    /// Draws an equalizer curve on a log frequency axis (20 Hz to 20 kHz) and a gain axis
    /// (-20 dB to +20 dB), with one marker per band at its frequency and boost.
    /// </summary>
    public class meldarelEqPlotControl : UserControl
    {
        private const double MinFrequency = 20;
        private const double MaxFrequency = 20000;
        private const double MaxDb = 20;

        private List<DataPoint> curvePoints = new List<DataPoint>();
        private List<DataPoint> bandPoints = new List<DataPoint>();

        public meldarelEqPlotControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public void UpdateEqualizerDisplay(List<DataPoint> curve, List<DataPoint> bandMarkers)
        {
            // The lists are kept by reference, not copied, so later changes by the caller show up
            // at the next repaint.
            curvePoints = curve;
            bandPoints = bandMarkers;
            Invalidate();
        }

        private PointF ToScreen(double frequency, double db)
        {
            // X is the fraction of the three decades times the width minus 1; for example, 1 kHz
            // gives log10(50)/3 ≈ 0.566 of that width.
            float x = (float)(Math.Log10(frequency / MinFrequency) / Math.Log10(MaxFrequency / MinFrequency) * (ClientSize.Width - 1));
            // +20 dB maps to the top, 0 dB to the middle and -20 dB to the bottom; values beyond
            // ±20 dB fall outside the control.
            float y = (float)((MaxDb - db) / (2 * MaxDb) * (ClientSize.Height - 1));
            return new PointF(x, y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;

            foreach (double f in new double[] { 100, 1000, 10000 })
            {
                // MaxDb only fills the y argument; the vertical grid line uses x alone.
                PointF p = ToScreen(f, MaxDb);
                g.DrawLine(Pens.LightGray, p.X, 0, p.X, ClientSize.Height);
                g.DrawString(f >= 1000 ? (f / 1000) + "k" : f.ToString(), Font, Brushes.Gray, p.X + 1, ClientSize.Height - Font.Height);
            }
            foreach (double db in new double[] { -10, 0, 10 })
            {
                PointF p = ToScreen(MinFrequency, db);
                g.DrawLine(db == 0 ? Pens.Gray : Pens.LightGray, 0, p.Y, ClientSize.Width, p.Y);
                g.DrawString(db.ToString("+0;-0;0") + " dB", Font, Brushes.Gray, 1, p.Y);
            }

            // DrawLines needs at least two points, so an empty or single-point curve is not drawn.
            if (curvePoints.Count > 1)
                g.DrawLines(Pens.RoyalBlue, curvePoints.Select(p => ToScreen(p.X, p.Y)).ToArray());

            foreach (DataPoint band in bandPoints)
            {
                PointF p = ToScreen(band.X, band.Y);
                g.FillEllipse(Brushes.OrangeRed, p.X - 3, p.Y - 3, 6, 6);
            }
        }
    }
}
