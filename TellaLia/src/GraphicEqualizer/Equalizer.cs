/*
 * Models an equalizer as a fixed array of filter bands and computes each band's magnitude response
 * from cookbook biquad coefficients at 48 kHz. Equalizer creates every band with defaults of 1000
 * Hz, Q 1, 0 dB boost and the enum's default type, and hands the bands out by index; callers
 * configure each one through SetParameters. GetResponseDb builds the band's numerator and
 * denominator coefficients for its type, evaluates both polynomials on the unit circle at the
 * requested frequency, and returns their ratio in dB.
 */
using BelraRo;

namespace GraphicEqualizer
{
    /// <summary>
    /// An equalizer of bands in cascade; each band is one second-order filter.
    /// </summary>
    public class Equalizer
    {
        private readonly Filter[] filters;

        public Equalizer(int numberOfBands)
        {
            // A count of zero gives an empty equalizer, while a negative count throws when the
            // array is created.
            filters = new Filter[numberOfBands];
            for (int i = 0; i < numberOfBands; i++)
                filters[i] = new Filter();
        }

        public int GetNumberOfBands()
        {
            return filters.Length;
        }

        public Filter GetFilter(int band)
        {
            // There is no range check, so an index outside 0..count-1 throws
            // IndexOutOfRangeException.
            return filters[band];
        }
    }

    /// <summary>
    /// One equalizer band: a biquad from the audio EQ cookbook formulas, at the device's 48 kHz rate.
    /// </summary>
    public class Filter
    {
        private const double SampleRate = 48000;

        private callavia_device.EqConfig_t.callavia_eq_type type;
        private double frequency = 1000;
        private double q = 1;
        private double boost;

        public void SetParameters(callavia_device.EqConfig_t.callavia_eq_type type, double frequency, double q, double boost)
        {
            this.type = type;
            this.frequency = frequency;
            this.q = q;
            this.boost = boost;
        }

        public double GetFrequency()
        {
            return frequency;
        }

        public double GetBoost()
        {
            return boost;
        }

        /// <summary>
        /// Magnitude response in dB at frequency f (Hz). Parametric is drawn as a peaking band and
        /// the Butterworth kinds are the second-order pass filters with Q = 1/sqrt(2); the pass
        /// filters ignore the boost.
        /// </summary>
        public double GetResponseDb(double f)
        {
            // Centre or corner frequency in radians per sample: 1000 Hz gives 2π·1000/48000 ≈
            // 0.131.
            double w0 = 2 * Math.PI * frequency / SampleRate;
            double cosW0 = Math.Cos(w0);
            bool butterworth = type == callavia_device.EqConfig_t.callavia_eq_type.Butterwoth_Lpf || type == callavia_device.EqConfig_t.callavia_eq_type.Butterwoth_Hpf;
            // The Butterworth kinds ignore the stored q and use 1/sqrt(2) ≈ 0.707, the maximally
            // flat second-order value.
            double alpha = Math.Sin(w0) / (2 * (butterworth ? Math.Sqrt(0.5) : q));
            // A = 10^(boost/40), the square root of the linear gain: +6 dB gives A ≈ 1.41, and 0
            // dB gives A = 1, which makes the peaking band flat.
            double a = Math.Pow(10, boost / 40);
            // 2·sqrt(A)·alpha, a term shared by both shelving forms.
            double sq = 2 * Math.Sqrt(a) * alpha;
            double b0, b1, b2, a0, a1, a2;

            switch (type)
            {
                case callavia_device.EqConfig_t.callavia_eq_type.Peaking:
                case callavia_device.EqConfig_t.callavia_eq_type.Parametric:
                    // At the band frequency this filter's gain is A², so the peak in dB equals
                    // boost.
                    b0 = 1 + alpha * a; b1 = -2 * cosW0; b2 = 1 - alpha * a;
                    a0 = 1 + alpha / a; a1 = -2 * cosW0; a2 = 1 - alpha / a;
                    break;
                case callavia_device.EqConfig_t.callavia_eq_type.Shelving_Lpf:
                    b0 = a * ((a + 1) - (a - 1) * cosW0 + sq); b1 = 2 * a * ((a - 1) - (a + 1) * cosW0); b2 = a * ((a + 1) - (a - 1) * cosW0 - sq);
                    a0 = (a + 1) + (a - 1) * cosW0 + sq; a1 = -2 * ((a - 1) + (a + 1) * cosW0); a2 = (a + 1) + (a - 1) * cosW0 - sq;
                    break;
                case callavia_device.EqConfig_t.callavia_eq_type.Shelving_Hpf:
                    b0 = a * ((a + 1) + (a - 1) * cosW0 + sq); b1 = -2 * a * ((a - 1) + (a + 1) * cosW0); b2 = a * ((a + 1) + (a - 1) * cosW0 - sq);
                    a0 = (a + 1) - (a - 1) * cosW0 + sq; a1 = 2 * ((a - 1) - (a + 1) * cosW0); a2 = (a + 1) - (a - 1) * cosW0 - sq;
                    break;
                case callavia_device.EqConfig_t.callavia_eq_type.Low_Pass:
                case callavia_device.EqConfig_t.callavia_eq_type.Butterwoth_Lpf:
                    // The zeros sit at w = π (b0 - b1 + b2 = 0), so the response falls toward 24
                    // kHz; at the corner, the gain equals the Q used, which is about -3 dB for the
                    // Butterworth Q.
                    b0 = (1 - cosW0) / 2; b1 = 1 - cosW0; b2 = b0;
                    a0 = 1 + alpha; a1 = -2 * cosW0; a2 = 1 - alpha;
                    break;
                case callavia_device.EqConfig_t.callavia_eq_type.High_Pass:
                case callavia_device.EqConfig_t.callavia_eq_type.Butterwoth_Hpf:
                    b0 = (1 + cosW0) / 2; b1 = -(1 + cosW0); b2 = b0;
                    a0 = 1 + alpha; a1 = -2 * cosW0; a2 = 1 - alpha;
                    break;
                default:
                    // Any other type contributes 0 dB, so it leaves a summed curve unchanged.
                    return 0;
            }

            double w = 2 * Math.PI * f / SampleRate;
            // 10·log10 of the squared-magnitude ratio equals 20·log10 of the magnitude ratio.
            return 10 * Math.Log10(SquaredMagnitude(b0, b1, b2, w) / SquaredMagnitude(a0, a1, a2, w));
        }

        /// <summary>|c0 + c1 e^-jw + c2 e^-2jw|^2</summary>
        private static double SquaredMagnitude(double c0, double c1, double c2, double w)
        {
            // Real and imaginary parts of the polynomial on the unit circle; the imaginary part's
            // sign is dropped because only its square is used.
            double re = c0 + c1 * Math.Cos(w) + c2 * Math.Cos(2 * w);
            double im = c1 * Math.Sin(w) + c2 * Math.Sin(2 * w);
            return re * re + im * im;
        }
    }
}
