/*
 * Shows the device's Ethernet traffic counters and link status, refreshed by a timer. The
 * constructor keeps the shared device and subscribes to its OnDateEvent, which FormClosing
 * removes. Each tick requests fresh Ethernet statistics, then rebinds the switch-port and ENET
 * grids and rewrites the IGMP and PTP labels from callavia.Runtime.ethernetInfo, gated by
 * updatePending. Every step returns early while no device is set or its connection is closed.
 */
using BelraRo;

namespace TellaLia.SubForms
{
	public partial class formEthMonitor : BaseForm
	{
		#region GLOBAL PARAMS

		private callavia_device callavia;
		/// <summary>
		/// Starts true so the first tick redraws; cleared after each redraw.
		/// </summary>
		private bool updatePending = true;
		#endregion

		#region FORM EVENTS
		public formEthMonitor(ref callavia_device callaviaObj)
		{
			// With no device the form is disposed before InitializeComponent runs, so it has no
			// controls or subscription.
			if (callaviaObj == null)
			{
				Dispose();
				return;
			}

			InitializeComponent();
			this.callavia = callaviaObj;

			this.callavia.OnDateEvent += OnDateEventHandler;
		}

		private void formEthMonitor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (callavia != null)
			{
				// Unsubscribing stops the device from calling into the closed form on later date
				// events.
				this.callavia.OnDateEvent -= OnDateEventHandler;
			}
		}

		private void OnDateEventHandler(object? sender, EventArgs e)
		{
			updatePending = true;
		}

		private void meldarelEditBar1_EditModeChanged(bool editModeActive, bool confirmChanges)
		{
			updatePending = true;
		}

		/// <summary>
		/// Shared by dgSwitch and dgEnet; clearing each new selection keeps the read-only grids
		/// free of highlighted cells.
		/// </summary>
		private void dg_SelectionChanged(object sender, EventArgs e)
		{
			if (!(sender is DataGridView))
				return;

			((DataGridView)sender).ClearSelection();
		}

		private void timerRefresco_Tick(object sender, EventArgs e)
		{
			/* STOP IF NO DEVICE CONNECTED YET */
			if (callavia == null)
				return;

			if (!callavia.ConnectionOpen)
				return;

			/* UPDATE STATUS OF THE CONNECTION */
			if (callavia == null)
				return;

			if (!callavia.ConnectionOpen)
				return;


			/* REFRESH REQUESTED INFO */
			this.callavia.RequestEthernetTrafficStats();
			// Setting the flag just before the check makes the grids and labels redraw on every
			// connected tick, about once a second.
			updatePending = true;

			/* REFRESH MEASUREMENTS */
			if (updatePending)
			{
				updateSwitchDataGrid();
				updateEnetDataGrid();
				updateGeneralInfo();
				updatePending = false;
			}
		}

		#endregion

		#region Form Control Functions
		private void updateSwitchDataGrid()
		{
			if (callavia == null)
				return;

			if (!callavia.ConnectionOpen)
				return;

			// Without the port array there is nothing to bind, so the grid keeps its previous
			// contents.
			if (callavia.Runtime.ethernetInfo.switchPort == null)
				return;


			/* FILL DATA SOURCE */
			bool loadOk = false;
			var list = new List<callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t>();

			list.AddRange(callavia.Runtime.ethernetInfo.switchPort);

			if (list.Count > 0)
			{
				// Clearing the source first makes the grid regenerate its columns from the new
				// list instead of keeping the old ones.
				dgSwitch.DataSource = null;
				try
				{
					dgSwitch.DataSource = list;
					loadOk = true;
				}
				catch
				{
					// A failed bind leaves loadOk false, so the header renaming below, which looks
					// columns up by property name, is skipped.
					dgSwitch.Columns.Clear();
				}
				/* RENAME COLUMN HEADERS */

				if (loadOk)
				{
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.portInfo)].HeaderText = "Port";
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.linked)].HeaderText = "Link";
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.rxPacket)].HeaderText = "Rx Count";
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.txPacket)].HeaderText = "Tx Count";
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.rxDrop)].HeaderText = "Rx Dropped";
					dgSwitch.Columns[nameof(callavia_device.EthernetTrafficInfo_t.SwitchPortRuntimeInfo_t.txDrop)].HeaderText = "Tx Dropped";

					// For example, with six columns, indexes 0 to 4 size to their content and
					// index 5 fills the remaining width.
					for (int i = 0; i < dgSwitch.Columns.Count; i++)
					{
						/* EXPAND THE LAST COLUMM */
						if (i == (dgSwitch.Columns.Count - 1))
						{
							dgSwitch.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
						}
						else
						{
							dgSwitch.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
						}
					}
				}
			}			
		}

		private void updateEnetDataGrid()
		{
			if (callavia == null)
				return;

			if (!callavia.ConnectionOpen)
				return;


			/* FILL DATA SOURCE */
			bool loadOk = false;
			// The list always holds one element, the single enet record, so this grid shows one
			// row.
			var list = new List<callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t>()
			{
				callavia.Runtime.ethernetInfo.enet
			};
			
			if (list.Count > 0)
			{
				dgEnet.DataSource = null;
				try
				{
					dgEnet.DataSource = list;
					loadOk = true;
				}
				catch
				{
					dgEnet.Columns.Clear();
				}

				/* RENAME COLUMN HEADERS */
				if (loadOk)
				{
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.irqCount)].HeaderText = "IRQ Count";
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.macCount)].HeaderText = "MAC Count";
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.fwCount)].HeaderText = "FW Count";
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.fwDropOverflow)].HeaderText = "FW Drop(Overflow)";
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.fwDropError)].HeaderText = "FW Drop(Error)";
					dgEnet.Columns[nameof(callavia_device.EthernetTrafficInfo_t.EnetRuntimeInfo_t.firewallDropped)].HeaderText = "FW Drop(Firewall)";

					for (int i = 0; i < dgEnet.Columns.Count; i++)
					{
						/* EXPAND THE LAST COLUMM */
						if (i == (dgEnet.Columns.Count - 1))
						{
							dgEnet.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
						}
						else
						{
							dgEnet.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
						}
					}
				}
			}
		}

		private void updateGeneralInfo()
		{
			if (callavia == null)
				return;

			if (!callavia.ConnectionOpen)
				return;

			// Green marks a present querier or an up PTP link; the other case falls back to black.
			lblIgmpQuery.Text = callavia.Runtime.ethernetInfo.igmpQueryIsPresent ? "Present" : "Missing";
			lblIgmpQuery.ForeColor = callavia.Runtime.ethernetInfo.igmpQueryIsPresent ? Color.Green : Color.Black;

			lblPtpLink.Text = callavia.Runtime.ethernetInfo.ptpLink ? "Up" : "Down";
			lblPtpLink.ForeColor = callavia.Runtime.ethernetInfo.ptpLink ? Color.Green : Color.Black;
		}

		#endregion
	}
}
