/*
 * Wraps a DvApi32 fax object passed in by the caller and owns it until disposal. Id, subject, type
 * and index are fixed at construction. Every other property reads the fax object on each access
 * through Read, which returns a per-property fallback and raises AccessProblemEvent when the API
 * throws. The class implements both the fax and the voice interfaces, so one wrapper serves both
 * item kinds.
 */
using System;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// Wraps a fax or a voice message (same fields; a voice message has no status). Failures are
	/// reported through AccessProblemEvent and give empty values. FileName is the document's path
	/// without its ".001" extension.
	/// </summary>
	public class FaxItem : IFaxItem, IVoiceItem, IDisposable
	{
		private DV.FaxItem m_TobitFaxItem;
		private readonly DvItemTypes m_ItemType;
		private readonly int m_Index;
		private readonly string m_TobitId;
		private readonly string m_Subject;

		public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

		internal FaxItem( DV.FaxItem tobitFaxItem, DvItemTypes itemType, int index, string tobitId, string subject )
		{
			// Refusing null here means Read never calls into a missing object.
			if ( tobitFaxItem == null )
			{
				throw new ArgumentNullException( "tobitFaxItem", "darf nicht null sein" );
			}
			m_TobitFaxItem = tobitFaxItem;
			m_ItemType = itemType;
			m_Index = index;
			m_TobitId = tobitId;
			m_Subject = subject;
		}

		private T Read<T>( string memberName, Func<DV.FaxItem, T> read, T fallback )
		{
			try
			{
				return read( m_TobitFaxItem );
			}
			catch ( Tools.UserBreak.UserBreakException ube )
			{
				throw ube;
			}
			catch ( Exception ex )
			{
				// The handler is copied to a local first, so a handler removed between the check
				// and the call cannot cause a NullReferenceException.
				EventHandler<AccessProblemEventArgs> ev = AccessProblemEvent;
				if ( ev != null )
				{
					ev( this, new AccessProblemEventArgs( memberName, ex.ToString() ) );
				}
				return fallback;
			}
		}

		public string Id { get { return m_TobitId; } }
		public string Subject { get { return m_Subject; } }
		public DvItemTypes ItemType { get { return m_ItemType; } }
		public DvMessagePriority MessageOptionsPriority { get { return DvMessagePriority.tmNone; } }
		public int PageCount { get { return Read( "PageCount", f => f.Pages, 0 ); } }
		/// <summary>
		/// The API value is taken as local time and converted to UTC. A value on or before
		/// 1970-01-01, an unreadable value or a failed read becomes Const.CalendarDateMinValue.
		/// </summary>
		public DateTime StatusTime { get { return Read( "StatusTime", f => Helper.ConvertDateTime( f.StatusTime, true ), Const.CalendarDateMinValue ); } }
		public string To { get { return Read( "To", f => f.To, string.Empty ); } }
		public string From { get { return Read( "From", f => f.From, string.Empty ); } }
		public string FileName { get { return Read( "FileName", f => f.FileName, string.Empty ); } }
		public string ErrorNo { get { return Read( "ErrorNo", f => f.StatusCode.ToString(), string.Empty ); } }

		void IDisposable.Dispose()
		{
			// Release is repeated until the count reaches 0 so the native object is freed. Nulling
			// the field afterwards makes a second Dispose do nothing.
			while ( m_TobitFaxItem != null && Pelranix.GlobalInterfaces.ComRelease.Release( m_TobitFaxItem ) > 0 )
			{
			}
			m_TobitFaxItem = null;
		}
	}
}
