using System;
using System.Runtime.InteropServices;
using Pelranix.Components.Tobit.Item;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8.Item
{
	/// <summary>
	/// Wraps a COM address item. Every field getter reports failures through AccessProblemEvent and
	/// returns a fallback value instead of throwing, so one unreadable field does not abort reading
	/// the whole contact.
	/// </summary>
	public class AddressItem:
	IAddressItem,
	IDisposable
	{
		#region Felder

		/// <summary>
		/// This is the only live COM reference. Id, Subject and ItemType are cached at construction
		/// and stay readable after Dispose.
		/// </summary>
		private DV.AddressItem			m_TobitAddressItem;

		private DvItemTypes m_ItemType;
		private int m_Index;
		private string m_TobitId;
		private string m_Subject;

		#endregion

		#region Eventdefinition
		/// <summary>
		/// Raised once per failed field read. The member name passed matches the property name, not
		/// the COM member name, for example "SmsNumber" for SMSNumber.
		/// </summary>
		public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
		#endregion

		#region Konstruktoren

		/// <summary>
		/// The index is stored but never read in this class.
		/// </summary>
		internal AddressItem( DV.AddressItem tobitAddressItem, DvItemTypes itemType, int index, string tobitId,
			string subject )
		{
			// The null check happens here so that the getters never need one.
			if ( tobitAddressItem == null )
			{
				throw new ArgumentNullException( "tobitAddressItem", "darf nicht null sein" );
			}
			m_TobitAddressItem = tobitAddressItem;
			m_ItemType = itemType;
			m_Index = index;
			m_TobitId = tobitId;
			m_Subject = subject;
		}

		#endregion


		#region Eventauslöser
		protected void OnAccessProblemEvent( string memberName, string problem )
		{
			// The handler is copied to a local first, so a handler that unsubscribes concurrently
			// cannot cause a null invocation between the check and the call.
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
			if ( m_TobitAddressItem != null )
			{
				// The wrapper is released until its count reaches zero, then the field is nulled
				// so that a repeated Dispose does nothing.
				while ( Pelranix.GlobalInterfaces.ComRelease.Release( m_TobitAddressItem ) > 0 )
				{
				}
				m_TobitAddressItem = null;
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
				// Always tmNone. Address items do not read priority from COM.
				return DvMessagePriority.tmNone;
			}
		}
		#endregion

		#region IAddressItem Members

		/// <summary>
		/// Getter für IAddressItem.FirstName
		/// </summary>
		/// <returns>der Wert für FirstName, wenn es klappt, sonst string. Empty</returns>
		public string FirstName
		{
			get
			{
				try
				{
					return m_TobitAddressItem.FirstName;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					// The full exception text, including the stack, is passed as the problem
					// description.
					OnAccessProblemEvent( "FirstName", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.LastName
		/// </summary>
		/// <returns>der Wert für LastName, wenn es klappt, sonst string. Empty</returns>
		public string LastName
		{
			get
			{
				try
				{
					return m_TobitAddressItem.LastName;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "LastName", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Photo
		/// </summary>
		/// <returns>der Wert für Photo, wenn es klappt, sonst string. Empty</returns>
		public string Photo
		{
			get
			{
				try
				{
					// A failure inside the photo conversion is reported the same way as a failed
					// COM read.
					return Helper.ConvertPhoto( m_TobitAddressItem.Picture );
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Photo", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Company
		/// </summary>
		/// <returns>der Wert für Company, wenn es klappt, sonst string. Empty</returns>
		public string Company
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Company;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Company", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.MiddleInitial
		/// </summary>
		/// <returns>der Wert für MiddleInitial, wenn es klappt, sonst string. Empty</returns>
		public string MiddleInitial
		{
			get
			{
				try
				{
					return m_TobitAddressItem.MiddleInitial;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "MiddleInitial", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Salutation
		/// </summary>
		/// <returns>der Wert für Salutation, wenn es klappt, sonst string. Empty</returns>
		public string Salutation
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Salutation;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Salutation", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Title
		/// </summary>
		/// <returns>der Wert für Title, wenn es klappt, sonst string. Empty</returns>
		public string Title
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Title;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Title", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.WebSite
		/// </summary>
		/// <returns>der Wert für WebSite, wenn es klappt, sonst string. Empty</returns>
		public string WebSite
		{
			get
			{
				try
				{
					return m_TobitAddressItem.WebSite;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "WebSite", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Street
		/// </summary>
		/// <returns>der Wert für Street, wenn es klappt, sonst string. Empty</returns>
		public string Street
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Street;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Street", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.City
		/// </summary>
		/// <returns>der Wert für City, wenn es klappt, sonst string. Empty</returns>
		public string City
		{
			get
			{
				try
				{
					return m_TobitAddressItem.City;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "City", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Country
		/// </summary>
		/// <returns>der Wert für Country, wenn es klappt, sonst string. Empty</returns>
		public string Country
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Country;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Country", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.ZipCode
		/// </summary>
		/// <returns>der Wert für ZipCode, wenn es klappt, sonst string. Empty</returns>
		public string ZipCode
		{
			get
			{
				try
				{
					return m_TobitAddressItem.ZipCode;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "ZipCode", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.State
		/// </summary>
		/// <returns>der Wert für State, wenn es klappt, sonst string. Empty</returns>
		public string State
		{
			get
			{
				try
				{
					return m_TobitAddressItem.State;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "State", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.FaxNumber
		/// </summary>
		/// <returns>der Wert für FaxNumber, wenn es klappt, sonst string. Empty</returns>
		public string FaxNumber
		{
			get
			{
				try
				{
					return m_TobitAddressItem.FaxNumber;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "FaxNumber", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.PhonwMobile
		/// </summary>
		/// <returns>der Wert für PhoneMobile, wenn es klappt, sonst string. Empty</returns>
		public string PhoneMobile
		{
			get
			{
				try
				{
					return m_TobitAddressItem.PhoneMobile;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "PhoneMobile", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.PhoneOffice
		/// </summary>
		/// <returns>der Wert für PhoneOffice, wenn es klappt, sonst string. Empty</returns>
		public string PhoneOffice
		{
			get
			{
				try
				{
					return m_TobitAddressItem.PhoneOffice;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "PhoneOffice", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.PhonePrivate
		/// </summary>
		/// <returns>der Wert für PhonePrivate, wenn es klappt, sonst string. Empty</returns>
		public string PhonePrivate
		{
			get
			{
				try
				{
					return m_TobitAddressItem.PhonePrivate;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "PhonePrivate", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.SmsNumber
		/// </summary>
		/// <returns>der Wert für SmsNumber, wenn es klappt, sonst string. Empty</returns>
		public string SmsNumber
		{
			get
			{
				try
				{
					// The COM member is SMSNumber. The event name uses the interface spelling.
					return m_TobitAddressItem.SMSNumber;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "SmsNumber", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.VoiceBox
		/// </summary>
		/// <returns>der Wert für VoiceBox, wenn es klappt, sonst string. Empty</returns>
		public string VoiceBox
		{
			get
			{
				try
				{
					return m_TobitAddressItem.VoiceBox;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "VoiceBox", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.AltEmail
		/// </summary>
		/// <returns>der Wert für AltEmail, wenn es klappt, sonst string. Empty</returns>
		public string AltEmail
		{
			get
			{
				try
				{
					return m_TobitAddressItem.AltEMail;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "AltEmail", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Email
		/// </summary>
		/// <returns>der Wert für EMail, wenn es klappt, sonst string. Empty</returns>
		public string Email
		{
			get
			{
				try
				{
					return m_TobitAddressItem.EMail;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Email", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für DisplayName
		/// </summary>
		/// <returns>der Wert für DisplayName, wenn es klappt, sonst string. Empty</returns>
		public string DisplayName
		{
			get
			{
				try
				{
					return m_TobitAddressItem.DisplayName;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "DisplayName", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Birthday
		/// </summary>
		/// <returns>der Wert für Birthday, wenn es klappt, sonst Const.CalendarDateMinValue</returns>
		public DateTime Birthday
		{
			get
			{
				try
				{
					// A conversion failure also lands in the catch and yields
					// Const.CalendarDateMinValue.
					return Helper.ConvertDateTime( m_TobitAddressItem.Birthday );
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Birthday", ex.ToString() );
					// Callers must treat this value as "unknown", not as a real date.
					return Const.CalendarDateMinValue;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.Notes
		/// </summary>
		/// <returns>der Wert für Notes, wenn es klappt, sonst string. Empty</returns>
		public string Notes
		{
			get
			{
				try
				{
					return m_TobitAddressItem.Notes;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "Notes", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.PdaCategory
		/// </summary>
		/// <returns>der Wert für PdaCategory, wenn es klappt, sonst string. Empty</returns>
		public string PdaCategory
		{
			get
			{
				try
				{
					return m_TobitAddressItem.PDACategory;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "PdaCategory", ex.ToString() );
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Getter für IAddressItem.PreferredMessageType
		/// </summary>
		/// <returns>der Wert für PreferredType, wenn es klappt, sonst DvPreferredMessagTypes.ptEmail</returns>
		public DvPreferredMessageTypes PreferredType
		{
			get
			{
				try
				{
					return m_TobitAddressItem.PreferredType;
				}
				catch ( Tools.UserBreak.UserBreakException ube )
				{
					throw ube;
				}
				catch ( Exception ex )
				{
					OnAccessProblemEvent( "PreferredType", ex.ToString() );
					// On failure the fallback is ptEmail, which cannot be told apart from a
					// genuine email preference.
					return DvPreferredMessageTypes.ptEmail;
				}
			}
		}

		#endregion
	}
}
