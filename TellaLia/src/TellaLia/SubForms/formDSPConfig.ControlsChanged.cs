/*
 * Declares a byte-sized enum naming four volume gains and four EQ gains, nested in the DSP
 * configuration form.
 */
using BelraRo;

namespace TellaLia.SubForms
{
	public partial class formDSPConfig : BaseForm
	{
		#region ENUM COMMON TO ALL SUBFORMS

		public enum controls_changed : byte
		{
			Gain_Vol1,
			Gain_Vol2,
			Gain_Vol3,
			Gain_Vol4,
			Gain_EQ1,
			Gain_EQ2,
			Gain_EQ3,
			Gain_EQ4
		}

		#endregion ENUM COMMON TO ALL SUBFORMS
	}
}
