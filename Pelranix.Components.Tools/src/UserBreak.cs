/*
 * Tracks a user's request to cancel long-running work that runs on the Windows Forms UI thread.
 * Callers register start controls and cancel controls, call Start, do their work while calling
 * HandleBackground or DoEvents now and then, and call End when the work finishes. Start disables
 * the start controls and enables the cancel controls, and End does the reverse. Clicking a cancel
 * control only sets a flag. HandleBackground pumps the message queue so those clicks get
 * processed, and if a cancel was requested while started it logs, restores the controls, raises
 * OnUserBreakHandler and throws UserBreakException to unwind the caller. ControlInfoClass wraps
 * menu items, toolbar buttons, plain controls and DotNetBar items so their enabled state can be
 * switched the same way.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Pelranix.Components.Tools
{
	public class UserBreak
	{
		#region Eventhandler: OnUserBreakHandler

		/// <summary>
		/// Raised by HandleBackground just before UserBreakException is thrown, so a handler runs
		/// while the caller's work is still on the stack.
		/// </summary>
		public event UserBreakEventHandler OnUserBreakHandler; 
		
		#endregion
		#region Member

		/// <summary>
		/// Both lists hold ControlInfoClass wrappers; Start disables the start entries and enables
		/// the cancel entries, and End swaps that.
		/// </summary>
		private System.Collections.ArrayList m_StartControls;
		private System.Collections.ArrayList m_CancelControls;
		/// <summary>
		/// Status strings go in at index 0, so the newest entry comes first. A null list passed to
		/// a constructor turns logging off, because every insert checks for null.
		/// </summary>
		private System.Collections.IList m_MessageList = null;
		private string m_BreakMessageString = string.Empty;

		private bool b_DebugMessages = false;
		/// <summary>
		/// Set by cancel clicks and cleared by Start, End and HandleBackground; it only has an
		/// effect while b_Started is also true.
		/// </summary>
		private bool b_CancelRequest = false;
		private bool b_Started = false;

		#endregion
		#region Konstruktoren

		public UserBreak()
		{
			m_StartControls = new ArrayList();
			m_CancelControls = new ArrayList();
			m_MessageList = new ArrayList();
		}

		/// <summary>
		/// Each constructor chains back to the parameterless one, so the lists exist before the
		/// optional fields are overwritten.
		/// </summary>
		public UserBreak(bool debugMessages): this()
		{
			b_DebugMessages = debugMessages;
		}
		public UserBreak(string breakMessageString, bool debugMessages) : this(debugMessages)
		{
			m_BreakMessageString = breakMessageString;
		}
		public UserBreak(bool debugMessages, System.Collections.IList messageList) : this(debugMessages)
		{
			m_MessageList = messageList;
		}
		public UserBreak(string breakMessageString, bool debugMessages, System.Collections.IList messageList) : this(debugMessages, messageList)
		{
			m_BreakMessageString = breakMessageString;
		}

		#endregion
		#region Eigenschaften, statische Felder
		/// <summary>
		/// Methode zum setzen einer Abbruchanforderung
		/// </summary>
		public void SetCancelRequest()
		{
			// Nothing happens right away; the request is acted on only by the next
			// HandleBackground call made while started.
			this.b_CancelRequest = true;
		}

		/// <summary>
		/// Eigenchaft, die true wird, wenn ein Abbruch vom Benutzer angefordert wurde
		/// </summary>
		public bool CancelRequest
		{
			get
			{
				return b_CancelRequest;
			}
		}

		/// <summary>
		/// Methode zum setzen des Statuses der einzelnen Menüs und Controls, die als Anfang, bzw. als Ende vorgesehen sind
		/// </summary>
		/// <param name="controls">Liste der Control-Objekte</param>
		/// <param name="status">true oder false</param>
		private void SetControlStatus(System.Collections.ArrayList controls, bool status)
		{
			// Each element is cast to ControlInfoClass, and the Add methods only ever store that
			// type.
			foreach (ControlInfoClass controlInfo in controls)
			{
				controlInfo.Enabled = status;
			}
		}

		#region Zeigt die UserBreakMessageBox
		/// <summary>
		/// Zeigt die UserBreakMessageBox
		/// </summary>
		public static void ShowUserBreakMessageBox()
		{
			TaskBox.Show("Benutzerabbruch", "Benutzerabbruch", "Es erfolgte ein Abbruch durch den Benutzer.");
		}
		/// <summary>
		/// Zeigt die UserBreakMessageBox
		/// </summary>
		/// <param name="owner">Owner der MessageBox</param>
		public static void ShowUserBreakMessageBox(System.Windows.Forms.IWin32Window owner)
		{
			TaskBox.Show(owner, "Benutzerabbruch", "Benutzerabbruch", "Es erfolgte ein Abbruch durch den Benutzer");
		}
		#endregion
		#endregion
		#region UserBreakEventArgs
		public class UserBreakEventArgs : System.EventArgs
		{
			public UserBreakEventArgs()
			{
				this.m_SenderName = string.Empty;
				this.m_HelperName = string.Empty;
			}

			/// <summary>
			/// Null names are ignored, so SenderName and HelperName are never null, only possibly
			/// empty.
			/// </summary>
			public UserBreakEventArgs(string senderName) : this()
			{
				if (senderName != null)
				{
					this.m_SenderName = senderName;
				}
			}

			public UserBreakEventArgs(string senderName, string helperName) : this(senderName)
			{
				if (helperName != null)
				{
					this.m_HelperName = helperName;
				}
			}

			private string m_SenderName;
			private string m_HelperName;

			public string SenderName
			{
				get
				{
					return m_SenderName;
				}
			}

			public string HelperName
			{
				get
				{
					return m_HelperName;
				}
			}
			
		}
		#endregion
		#region UserBreakException
		/// <summary>
		/// Thrown by HandleBackground after End has already restored the controls, so a catch block
		/// does not need to re-enable them.
		/// </summary>
		public class UserBreakException : System.Exception
		{
			public UserBreakException()
			{}
			public UserBreakException(string message) : base(message)
			{}
		}
		#endregion
		#region ControlInfoClass

		private class ControlInfoClass
		{
			private Control m_Control;
			private MenuItem m_MenuItem;
			private DevComponents.DotNetBar.BaseItem m_BaseItem;
			private System.Collections.IEnumerable m_DotNetBarPelranixColl;

			private object m_IndexTag;
			private ControlTypesEnum m_ControlType;
			public ControlInfoClass(MenuItem menuItem)
			{
				m_MenuItem = menuItem;
				m_ControlType = ControlTypesEnum.MenuItem;
			}
			public ControlInfoClass(ToolBarButton button)
			{
				// For a toolbar button the parent ToolBar is stored as the control and the button
				// as the index tag; the == operator and the Enabled setter use the tag.
				m_Control = button.Parent;
				m_IndexTag = button;
				m_ControlType = ControlTypesEnum.ToolBar;
			}
			public ControlInfoClass(Control control)
			{
				m_Control = control;
				m_ControlType = ControlTypesEnum.Normal;
			}
			public ControlInfoClass(DevComponents.DotNetBar.BaseItem baseItem)
			{
				m_BaseItem = baseItem;
				m_ControlType = ControlTypesEnum.DotNetBar;
			}
			public ControlInfoClass(System.Collections.IEnumerable baseItemColl)
			{
				m_DotNetBarPelranixColl = baseItemColl;
				m_ControlType = ControlTypesEnum.DotNetBarPelranixColl;
			}
			/// <summary>
			/// Returns true only when the wrapper was built from a toolbar button and holds that
			/// same button instance; wrappers of any other type always give false.
			/// </summary>
			public static bool operator ==(ControlInfoClass controlInfo, ToolBarButton button)
			{
				if (controlInfo.m_ControlType == ControlTypesEnum.ToolBar)
				{
					if ((ToolBarButton)controlInfo.m_IndexTag == button)
					{
						return true;
					}
				}
					
				return false;
			}
			public static bool operator !=(ControlInfoClass controlInfo, ToolBarButton button)
			{
				return !(controlInfo == button);
			}
			/// <summary>
			/// Equals and GetHashCode keep plain reference semantics; the custom operators only
			/// cover comparisons between a ControlInfoClass and a ToolBarButton.
			/// </summary>
			public override bool Equals(object o)
			{
				return base.Equals(o);
			}
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
			public bool Enabled
			{
				set
				{
					// DotNetBarPelranixColl entries have no case here, so setting Enabled on them
					// changes nothing.
					switch (m_ControlType)
					{
						case ControlTypesEnum.MenuItem:
							m_MenuItem.Enabled = value;
							break;
						case ControlTypesEnum.Normal:
							m_Control.Enabled = value;
							break;
						case ControlTypesEnum.ToolBar:
							((ToolBarButton)m_IndexTag).Enabled = value;
							break;
						case ControlTypesEnum.DotNetBar:
							m_BaseItem.Enabled = value;
							break;
					}
				}
			}
		}
		#endregion
		#region Enumerationen
		private enum ControlTypesEnum
		{
			Normal,
			ToolBar,
			MenuItem,
			DotNetBar,
			DotNetBarPelranixColl,
		}

		public delegate void UserBreakEventHandler(object source, UserBreakEventArgs e);

		#endregion
		#region
		#region Öffentliche Methoden
		#region Funktion zum starten des Breaks
		/// <summary>
		/// Clearing the flag here keeps a cancel click left over from an earlier run from aborting
		/// the new run on its first HandleBackground call.
		/// </summary>
		public void Start()
		{
			b_Started = true;
			b_CancelRequest = false;

			SetControlStatus(m_StartControls, false);
			SetControlStatus(m_CancelControls, true);
		}
		#endregion
		#region Funktion zum Beenden des Breaks
		/// <summary>
		/// End restores the idle layout and also clears any pending request, so a click after the
		/// work is done is discarded.
		/// </summary>
		public void End()
		{
			b_Started = false;
			b_CancelRequest = false;

			SetControlStatus(m_StartControls, true);
			SetControlStatus(m_CancelControls, false);
		}
		#endregion
		#region Funktion zum Beenden des Breaks
		public void Stop()
		{
			this.End();
		}
		#endregion
		#region Startmthoden

		#region Fügt dem Break ein MenuItem hinzu
		public void AddStartControl(MenuItem menuItem)
		{
			m_StartControls.Add(new ControlInfoClass(menuItem));
		}
		#endregion
		#region Fügt dem Break einen Button hinzu
		public void AddStartControl(ToolBarButton button)
		{
			m_StartControls.Add(new ControlInfoClass(button));
		}
		#endregion
		#region Fügt dem Break ein normales Control hinzu
		public void AddStartControl(Control control)
		{
			m_StartControls.Add(new ControlInfoClass(control));
		}
		#endregion
		#region Fügt dem Break ein DotNetBar-Control hinzu
		public void AddStartControl_DotNetBar(DevComponents.DotNetBar.BaseItem baseItem)
		{
			m_StartControls.Add(new ControlInfoClass(baseItem));
		}
		#endregion
		#endregion
		#region Abbruchmethoden

		#region Fügt dem Break ein MenuItem hinzu
		public void AddCancelControl(MenuItem menuItem)
		{
			m_CancelControls.Add(new ControlInfoClass(menuItem));
			// Cancel controls start out disabled and are only enabled by Start.
			menuItem.Enabled = false;
			menuItem.Click += new EventHandler(this.CancelControl_Click);
		}
		#endregion
		#region Fügt dem Break einen Button hinzu
		public void AddCancelControl(ToolBarButton button)
		{
			m_CancelControls.Add(new ControlInfoClass(button));
			button.Enabled = false;
			// The handler goes on the whole parent toolbar, so it runs for every button there;
			// CancelToolBar_ButtonClick then keeps only clicks on registered cancel buttons.
			button.Parent.ButtonClick += new ToolBarButtonClickEventHandler(this.CancelToolBar_ButtonClick);
		}
		#endregion
		#region Fügt dem Break ein normales Control hinzu
		public void AddCancelControl(Control control)
		{
			m_CancelControls.Add(new ControlInfoClass(control));
			control.Enabled = false;
			control.Click += new EventHandler(this.CancelControl_Click);
		}
		#endregion
		#region Fügt dem Break ein DotNetBar-Control hinzu
		public void AddCancelControl_DotNetBar(DevComponents.DotNetBar.BaseItem baseItem)
		{
			m_CancelControls.Add(new ControlInfoClass(baseItem));
			baseItem.Enabled = false;
			baseItem.Click += new EventHandler(this.CancelControl_Click);
		}
		#endregion
		#endregion
		#endregion
		#region Ereignisse
		private void StartControl_Click(object sender, EventArgs e)
		{
			this.Start();
		}
		private void StartToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			foreach (ControlInfoClass _controlInfo in m_StartControls)
			{
				// Start runs once per matching entry, so a button registered twice starts the
				// break twice.
				if (_controlInfo == (ToolBarButton)e.Button)
				{
					this.Start();
				}
			}
		}

		private void CancelControl_Click(object sender, EventArgs e)
		{
			this.SetCancelRequest();
		}
		private void CancelToolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// For example, a click on a button that is not in the cancel list matches no entry and
			// leaves the flag unchanged.
			foreach (ControlInfoClass _controlInfo in m_CancelControls)
			{
				if (_controlInfo == (ToolBarButton)e.Button)
				{
					this.SetCancelRequest();
				}
			}
		}

		#endregion
		#region
		#region Methoden zur Fortschrittverwaltung

		#region Anzeige des Fortschritts (Application.DoEvents())
		public void DoEvents()
		{
			HandleBackground();
		}
		#endregion
		#region
		#region Manuelle Fortschrittsverwaltung mit Prozessstatus für die Listbox

		#region HandleBackground
		public void HandleBackground()
		{
			// Processing pending messages here is what lets a click on a cancel control run its
			// handler during synchronous work and set b_CancelRequest.
			Application.DoEvents();

			//Fortschritt verwalten
			if (b_CancelRequest && b_Started)
			{
				if (this.m_MessageList != null)
				{
					// Logged before End and the event, so the entry is already in the list when
					// handlers run.
					this.m_MessageList.Insert(0, "UserBreak ausgelöst");
				}

				this.b_CancelRequest = false;

				//Controls wieder aktivieren
				End();

				//Ereignis auslösen
				UserBreakEventHandler userBreakEventHandler = OnUserBreakHandler;
				
				if (userBreakEventHandler != null) 
				{
					// The stored break message is passed as SenderName, and HelperName stays
					// empty.
					UserBreakEventArgs e = new UserBreakEventArgs(m_BreakMessageString);
					userBreakEventHandler(this, e);
				}

				// Thrown even when no handler is subscribed. For example, after Start a cancel
				// click makes the next call throw, and because End has then cleared b_Started,
				// later calls return normally until Start is called again.
				throw new UserBreakException();

			}
		}
		#endregion
		#region HandleBackground(string statusString)
		public void HandleBackground(string statusString)
		{
			if (this.m_MessageList != null)
			{
				// The status is inserted before messages are pumped, so if this call triggers the
				// break, the break entry lands above it at index 0.
				this.m_MessageList.Insert(0, statusString);
			}
			HandleBackground();
		}
		#endregion
		#endregion
		#endregion
		#endregion
		#endregion
		#endregion
	}
}
