/*
 * Subform that polls a shared device on a timer, marking a refresh as pending when the device
 * raises OnDateEvent or the edit bar changes mode.
 */
using BelraRo;

namespace TellaLia.SubForms
{
	public partial class formExample : BaseForm
	{
		#region GLOBAL PARAMS
		private callavia_device callavia;
		/// <summary>
		/// Reports the edit bar's state, so edit mode is whatever meldarelEditBar1 currently shows.
		/// </summary>
		public override bool EditModeActive
		{
			get { return meldarelEditBar1.EditModeActive; }
		}

		private bool updatePending = true;
		#endregion

		#region FORM EVENTS
		public formExample(ref callavia_device callaviaObj)
		{
			if (callaviaObj == null)
			{
				Dispose();
				return;
			}

			InitializeComponent();
			this.callavia = callaviaObj;

			this.callavia.OnDateEvent += OnDateEventHandler;
		}

		private void formExample_FormClosing(object sender, FormClosingEventArgs e)
		{

			if (callavia != null)
			{
				this.callavia.OnDateEvent -= OnDateEventHandler;
			}
		}

		private void OnDateEventHandler(object? sender, EventArgs e)
		{
			this.updatePending = true;
		}

		private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
		{
			this.updatePending = true;
		}

		private void timerRefresco_Tick(object sender, EventArgs e)
		{
			/* STOP IF NO DEVICE CONNECTED YET */
			if (this.callavia == null)
				return;

			if (!this.callavia.ConnectionOpen)
				return;

			/* REFRESH MEASUREMENTS */
			if (updatePending && !meldarelEditBar1.EditModeActive)
			{
				// Reached only when edit mode is off, so a pending refresh is held through editing
				// and cleared on the first tick after it.
				updatePending = false;

			}
		}
		#endregion

	}
}
