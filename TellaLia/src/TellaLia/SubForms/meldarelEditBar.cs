/*
 * A toolbar control that switches between a view mode and an edit mode. Outside edit mode only the
 * entry button shows; inside it the status label and the confirm and discard buttons show. All
 * three buttons share one click handler, which sets the flags, refreshes visibility through
 * UpdateView, then raises EditModeChanged. The Standard and Advanced radio buttons appear in edit
 * mode only after ControlModeActive has been set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace TellaLia.SubForms
{
	[DefaultEvent("EditModeChanged")]
	public partial class meldarelEditBar : UserControl
	{
		public bool EditModeActive
		{
			get { return editModeActive; }
			set
			{
				// Setting this refreshes the view but does not raise EditModeChanged; only the
				// button clicks do.
				editModeActive = value;
				UpdateView();
			}
		}

		public bool EditModeEntryEnabled
		{
			get { return btnEnterEdit.Enabled; }
			set { btnEnterEdit.Enabled = value; }
		}

		public bool ConfirmChanges { get { return confirmChanges; } }

		public bool ControlModeActive
		{
			set
			{
				// Both radio buttons are enabled whatever value is assigned, while controlMode
				// alone decides their visibility in UpdateView.
				controlMode = value;
				rbAdvanced.Enabled = true;
				rbNormalMode.Enabled = true;
			}
		}

		public bool AdvancedModeSelected
		{
			get { return rbAdvanced.Checked; }
			set
			{
				// Both radios sit in panel2, so checking one unchecks the other and
				// rbNormalModeChanged raises ControlModeChanged.
				rbNormalMode.Checked = !value;
				rbAdvanced.Checked = value;
			}
		}

		public event EditModeChangedEventHandler EditModeChanged;

		protected virtual void OnModeChanged(bool editModeActive, bool confirmChanges)
		{
			this.EditModeChanged?.Invoke(editModeActive, confirmChanges);
		}

		public event ControlModeEventHandler ControlModeChanged;

		protected virtual void OnControlModesChanged(bool advancedMode)
		{
			this.ControlModeChanged?.Invoke(advancedMode);
		}

		private bool editModeActive = false;

		private bool confirmChanges = false;

        private bool controlMode; //is the bar in "with control mode" modus?

		public meldarelEditBar()
		{
			this.InitializeComponent();
			this.UpdateView();
		}

		private void barEditMode_Load(object sender, EventArgs e)
		{
			this.UpdateView();
		}

		private void UpdateView()
		{
			this.SuspendLayout();
			this.labelStatus.Visible = this.editModeActive;
			this.btnEnterEdit.Visible = !this.editModeActive;
			this.btnConfirm.Visible = this.editModeActive;
			this.btnDiscard.Visible = this.editModeActive;
			// When controlMode is false the radios keep their current visibility, hidden as set in
			// the designer.
			if (controlMode)
			{
				this.rbAdvanced.Visible = this.editModeActive;
				this.rbNormalMode.Visible = this.editModeActive;
			}

            // Ensure component colors are always defined regardless of edit mode state
            btnConfirm.ForeColor = Color.DarkGreen;
            btnDiscard.ForeColor = Color.DarkRed;
            labelStatus.ForeColor = Color.Navy;

			// Transparent accent elements so only background changes
			labelStatus.BackColor = Color.Transparent;
			panel2.BackColor = Color.Transparent;

			this.BackColor = this.editModeActive ? Color.LightYellow : Color.Transparent;
			this.ResumeLayout();
		}

		private void btnEditModeClick(object sender, EventArgs e)
		{
			if (sender.Equals(this.btnEnterEdit))
			{
				this.editModeActive = true;
				this.confirmChanges = false;
				// Resetting to Standard can raise ControlModeChanged before EditModeChanged is
				// raised below.
				this.rbNormalMode.Checked = true;
			}
			else
			{
				this.editModeActive = false;
				// Confirm gives true and Discard gives false.
				this.confirmChanges = sender.Equals(this.btnConfirm);
			}

			this.UpdateView();
			this.OnModeChanged(this.editModeActive, this.confirmChanges);
		}

		private void rbNormalModeChanged(object sender, EventArgs e)
		{
			// Standard switches state on every change between the two radios, so each switch
			// raises this once.
			this.OnControlModesChanged(this.rbAdvanced.Checked);
		}
	}
}
