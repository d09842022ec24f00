/*
 * Wraps a DvApi32 link item. The ID, subject and type are captured at construction, and only
 * Target reads the COM object live. When reading Target fails, AccessProblemEvent is raised and an
 * empty string is returned, except for UserBreakException, which is rethrown. The explicit Dispose
 * releases the wrapped object.
 */
using System;
using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	public class LinkItem: ILinkItem, IDisposable
	{
		#region Felder

		private DV.LinkItem			m_TobitLinkItem;

		private DvItemTypes m_ItemType;
		/// <summary>
		/// This is stored by the constructor but not read anywhere in this class.
		/// </summary>
		private int m_Index;
		private string m_TobitId;
		private string m_Subject;

		#endregion

		#region Eventdefinition
		public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
		#endregion

		#region Konstruktoren

		internal LinkItem( DV.LinkItem tobitLinkItem, DvItemTypes itemType, int index, string tobitId,
			string subject )
		{
			// Rejecting null here means Target only dereferences a null reference after Dispose
			// has run.
			if ( tobitLinkItem == null )
			{
				throw new ArgumentNullException( "tobitLinkItem", "darf nicht null sein" );
			}
			m_TobitLinkItem = tobitLinkItem;
			m_ItemType = itemType;
			m_Index = index;
			m_TobitId = tobitId;
			m_Subject = subject;
		}

		#endregion

		#region Eventauslöser
		protected void OnAccessProblemEvent( string memberName, string problem )
		{
			// The handler is copied to a local first, so a handler removed after the null check
			// cannot cause a null invocation.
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
			if ( m_TobitLinkItem != null )
			{
				// Release is repeated until it returns zero or less, and the null check lets
				// Dispose run more than once.
				while ( Pelranix.GlobalInterfaces.ComRelease.Release( m_TobitLinkItem ) > 0 )
				{
				}
				m_TobitLinkItem = null;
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
		/// zurzeit aus Kompatiblitätsgründen eingeführt
		/// </summary>
		public DvMessagePriority MessageOptionsPriority
		{
			get
			{
				// This always returns tmNone and never touches the server.
				return DvMessagePriority.tmNone;
			}
		}
		#endregion

		#region ILinkItem Member

		/// <summary>
		/// Getter für ILinkItem.Target
		/// </summary>
		/// <returns>der Wert für Target, wenn es klappt, sonst string.Empty.</returns>
		public string Target
		{
			get
			{
				try
				{
					return m_TobitLinkItem.Target;
				}
				catch(Tools.UserBreak.UserBreakException ube)
				{
					throw ube;
				}
				catch(Exception ex)
				{
					OnAccessProblemEvent( "Target", ex.ToString() );
					// An empty string is returned on failure, so callers cannot tell a failed read
					// from an empty target without the event.
					return string.Empty;
				}
			}
		}

		#endregion
	}
}
