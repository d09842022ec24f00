using System;
using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// Wraps a COM task item. Getters report failures as events and return fallbacks, for example
	/// the minimum calendar date, 0 or empty text.
	/// </summary>
	public class TaskItem: ITaskItem, IDisposable
	{
		#region Felder
		private DV.TaskItem			m_TobitTaskItem;

		private DvItemTypes m_ItemType;
		private int m_Index;
		private string m_TobitId;
		private string m_Subject;

		#endregion
		#region Eventdefinition
		public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
		#endregion

		#region Konstruktoren

		internal TaskItem( DV.TaskItem tobitTaskItem, DvItemTypes itemType, int index, string tobitId,
			string subject )
		{
			// The null check happens here so that the getters never need one.
			if ( tobitTaskItem == null )
			{
				throw new ArgumentNullException( "tobitTaskItem", "darf nicht null sein" );
			}
			m_TobitTaskItem = tobitTaskItem;
			m_ItemType = itemType;
			m_Index = index;
			m_TobitId = tobitId;
			m_Subject = subject;
		}

		#endregion

		#region Eventauslöser
		protected void OnAccessProblemEvent( string memberName, string problem )
		{
			// The handler is copied to a local first, so an unsubscribe between the check and the
			// call cannot cause a null invocation.
			EventHandler<AccessProblemEventArgs> ev = AccessProblemEvent;
			if ( ev != null )
			{
				ev( this, new AccessProblemEventArgs( memberName, problem ) );
			}
		}
		#endregion

		#region IDisposable Members

		void IDisposable.Dispose()
		{
			if ( m_TobitTaskItem != null )
			{
				// Released until its count reaches zero, then nulled so that a second Dispose does
				// nothing.
				while ( Pelranix.GlobalInterfaces.ComRelease.Release( m_TobitTaskItem ) > 0 )
				{
				}
				m_TobitTaskItem = null;
			}
		}

		#endregion

		#region IBaseItem Members

		/// <summary>
		/// Getter für IBaseItem.TobitId
		/// Kann exceptionfrei jederzeit aufgerufen werden.
		/// </summary>
		public string Id
		{
			get
			{
				return m_TobitId;
			}
		}

		public string Subject
		{
			get
			{
				return m_Subject;
			}
		}

		public DvItemTypes ItemType
		{
			get
			{
				return m_ItemType;
			}
		}

		/// <summary>
		/// zurzeit aus Kompatiblitätsgründen eingeführt. Täglich grüßt der Ochse...
		/// </summary>
		public DvMessagePriority MessageOptionsPriority
		{
			get
			{
				// The options object is fetched per call and released in finally, including after
				// a failed priority read.
				DV.MessageOptions dvopts = null;
				try
				{
					dvopts = m_TobitTaskItem.Options;
					// The COM priority is cast straight across, so both enums must share their
					// numeric values.
					return (DvMessagePriority)dvopts.Priority;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "MessageOptionsPriority", ex.ToString() );
					return DvMessagePriority.tmNone;
				}
				finally
				{
					while ( dvopts != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvopts ) > 0 )
					{
					}
					dvopts = null;
				}
			}
		}
		#endregion

		#region ITaskItem Member

		/// <summary>
		/// Getter für ITaskItem.BodyText
		/// </summary>
		/// <returns>der Wert für BodyText, wenn es klappt, sonst leeres Objekt</returns>
		public IFormattedText BodyText
		{
			get
			{
				try
				{
					// FormattedText releases the COM text object in its constructor. The fallback
					// is typed tmText, whereas the success path is tmUnknown.
					return new FormattedText( m_TobitTaskItem.BodyText );
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "BodyText", ex.ToString() );
					return new SimpleFormattedText( DvTextTypes.tmText, string.Empty, string.Empty );
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.Destination
		/// </summary>
		/// <returns>der Wert für Destination, wenn es klappt, sonst string.Empty.</returns>
		public string Destination
		{
			get
			{
				try
				{
					return m_TobitTaskItem.Destination;
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "Destination", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.StartTime
		/// </summary>
		/// <returns>der Wert für StartTime, wenn es klappt, sonst Const.CalendarDateMinValue</returns>
		public DateTime StartTime
		{
			get
			{
				try
				{
					return Helper.ConvertDateTime( m_TobitTaskItem.StartTime );
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "StartTime", ex.ToString() );
					return Const.CalendarDateMinValue;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.DueTime
		/// </summary>
		/// <returns>der Wert für DueTime, wenn es klappt, sonst Const.CalendarDateMinValue</returns>
		public DateTime DueTime
		{
			get
			{
				try
				{
					return Helper.ConvertDateTime( m_TobitTaskItem.DueTime );
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "DueTime", ex.ToString() );
					return Const.CalendarDateMinValue;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.DateCompleted
		/// </summary>
		/// <returns>der Wert für DateCompleted, wenn es klappt, sonst Const.CalendarDateMinValue</returns>
		public DateTime DateCompleted
		{
			get
			{
				try
				{
					return Helper.ConvertDateTime( m_TobitTaskItem.DateCompleted );
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "DateCompleted", ex.ToString() );
					return Const.CalendarDateMinValue;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.Percentage
		/// </summary>
		/// <returns>der Wert für Percentage, wenn es klappt, sonst 0.</returns>
		public int Percentage
		{
			get
			{
				try
				{
					return m_TobitTaskItem.Percentage;
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "Percentage", ex.ToString() );
					// A fallback of 0 cannot be told apart from a real 0 percent. Only the event
					// reveals the failure.
					return 0;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskItem.TaskStatus
		/// </summary>
		/// <returns>der Wert für TaskStatus, wenn es klappt, sonst 0.</returns>
		public int TaskStatus
		{
			get
			{
				try
				{
					return m_TobitTaskItem.TaskStatus;
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "TaskStatus", ex.ToString() );
					return 0;
				}
			}
		}

		/// <summary>
		/// Getter für ITaskITem.Reminder
		/// </summary>
		/// <returns>der Wert für Reminder, wenn es klappt, sonst 0.</returns>
		public int Reminder
		{
			get
			{
				try
				{
					return m_TobitTaskItem.Reminder;
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "Reminder", ex.ToString() );
					return 0;
				}
			}
		}
		#endregion
	}
}
