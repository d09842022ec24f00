using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses
{	/// <summary>
	/// EventArgs zum packen des migrierten IMigratedElements.
	/// Wird benutzt uum IMigratedElements im Transporter abzuholen
	/// 
	/// überladene Methoden sind nicht thread-safe!
	/// 
	/// </summary>

	public class MigratedElementEventArgs : EventArgs
	{
		/// <summary>
		/// The element handed out through MigratedElement. It is set once in the constructor, and
		/// this class never changes it afterwards.
		/// </summary>
		private IMigratedElement m_MigratedElement;

		public MigratedElementEventArgs(IMigratedElement migratedElement)
		{
			m_MigratedElement = migratedElement;
		}

		public IMigratedElement MigratedElement
		{
			get
			{
				return m_MigratedElement;
			}
		}
	}
}
