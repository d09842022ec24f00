/*
 * Watches WMI for Win32_PowerManagementEvent in root\CIMV2 and turns each event's property values
 * into PowerManagementStateChanged notifications. InitPowerEvents creates, wires and starts the
 * watcher kept in the single field, and StopEventWatcher uses that same field, so it must only be
 * called after InitPowerEvents. Values naming a defined PowerManagementStateEnum member are raised
 * to subscribers; any other value is traced at Debug level instead.
 */
using System;
using System.Management;
using Pelranix.Components.Extensions.Tracing;

namespace Pelranix.Components.Extensions.Wmi {

	public class WmiEventWatcher {
		// event listener
		ManagementEventWatcher m_ManagementEventWatcher = null;   


		public class PowerManagementStateChangedEventArgs : EventArgs {
			public PowerManagementStateEnum State { get; private set; }

			public PowerManagementStateChangedEventArgs(PowerManagementStateEnum _State) {
				this.State = _State;
			}
		}

		#region power events
		public event EventHandler<PowerManagementStateChangedEventArgs> PowerManagementStateChanged;
		/// <summary>
		/// Checks for subscribers first, so with none attached the state is simply dropped.
		/// </summary>
		protected void OnPowerManagementStateChanged(PowerManagementStateEnum _State) {
			if (this.PowerManagementStateChanged != null) {
				this.PowerManagementStateChanged(this, new PowerManagementStateChangedEventArgs(_State));
			}
		}

		public void InitPowerEvents() {
			var query = new WqlEventQuery();
			var scope = new ManagementScope("root\\CIMV2");
			query.EventClassName = "Win32_PowerManagementEvent";

			this.m_ManagementEventWatcher = new ManagementEventWatcher(scope, query);
			// The handler is attached before Start so the first arriving events already reach
			// PowerEventArrive.
			this.m_ManagementEventWatcher.EventArrived += new EventArrivedEventHandler(this.PowerEventArrive);
			this.m_ManagementEventWatcher.Start();
		}

		#endregion



		// callback Handler
		private void PowerEventArrive(object sender, EventArrivedEventArgs e) {
			// Every non-null property of the event is tried, so one event can raise several
			// notifications if more than one value parses to a defined member.
			foreach (PropertyData pd in e.NewEvent.Properties) {
				if (pd != null && pd.Value != null) {
					var state = PowerManagementStateEnum.Unknown;
					
					// Integer text parses even when no member has that value, so only defined
					// members are raised as the state.
					if (Enum.TryParse(pd.Value.ToString(), out state) && Enum.IsDefined(typeof(PowerManagementStateEnum), state)) {
						this.OnPowerManagementStateChanged(state);
					}
					else {
						// For example "4" becomes EnteringSuspend and is raised, while "5" parses
						// but is undefined and ends up here.
						TraceX.WriteLine2(TraceXLevel.Debug, TraceCategory.Extensions_Wmi, "unknown PowerEventArrived", pd.Value.ToString());
					}
				}
			}
		}

		/// <summary>
		/// The watcher field stays null until InitPowerEvents has run.
		/// </summary>
		public void StopEventWatcher() {
			this.m_ManagementEventWatcher.Stop();
		}
	}
}
