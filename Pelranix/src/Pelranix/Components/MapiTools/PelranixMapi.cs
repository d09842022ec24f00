using System;
using Pelranix.Components.RedemptionWrapper;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Pelranix.Components.MapiTools
{
	/// <summary>
	/// MAPI-Hilfen für Outlook-Elemente, die das Outlook-Objektmodell nicht anbietet (Absender,
	/// Eigenschaften von Anhängen, E-Mail-Adressen von Kontakten).
	/// </summary>
	public static class PelranixMapi
	{
		public enum EmailAdressType { SMTP, FAX }

		/// <summary>MAPI-Eigenschaften (Tags) von Anhängen.</summary>
		public enum MAPI_UnNamedPropertyID_Int
		{
			PR_ATTACHMENT_CONTENT_ID = 0x3712001E,
			PR_ATTACHMENT_METHOD = 0x37050003,
			PR_ATTACHMENT_LINK_ID = 0x7FFA0003,
			PR_ATTACHMENT_FLAGS = 0x7FFD0003
		}

		static Redemption.RDOSession s_Session;
		static readonly object s_Lock = new object();

		public static void SetMailItem_Sender(Outlook.MailItem mailItem, string email, string displayName)
		{
			SetMailItem_Sender(mailItem, email, displayName, EmailAdressType.SMTP);
		}

		/// <summary>
		/// Setzt Absender und "im Auftrag von" (Adresstyp, Adresse, Name, Flags, Suchschlüssel,
		/// One-Off-EntryID) wie MapiMail.SetSender; bei leerer Adresse bleibt das Element unverändert.
		/// </summary>
		public static void SetMailItem_Sender(Outlook.MailItem mailItem, string email, string displayName, EmailAdressType emailType)
		{
			Redemption.RDOSession session;
			lock (s_Lock)
			{
				if (s_Session == null) { s_Session = new Redemption.RDOSessionClass(); s_Session.Logon(); }
				session = s_Session;
			}
			using (MapiMail mail = MapiMail.CreateMapiMail((Redemption.RDOMail)session.GetRDOObjectFromOutlookObject(mailItem)))
				mail.SetSender(email, displayName, (MapiMail.EmailAdressType)emailType);
		}

		/// <summary>Schreibt eine Eigenschaft in ein MAPI-Objekt (z. B. Attachment.MAPIOBJECT).</summary>
		public static void Mapi_SetOneProp(object mapiObject, MAPI_UnNamedPropertyID_Int propertyTag, object value, bool save)
		{
			new Redemption.MAPIUtilsClass().HrSetOneProp(mapiObject, (int)propertyTag, value, save);
		}

		public static void SetContactItem_Email1(Outlook.ContactItem contactItem, string email, string displayName)
		{
			if (string.IsNullOrEmpty(email) || email.Trim() == string.Empty) return;
			contactItem.Email1Address = email.Trim();
			contactItem.Email1AddressType = "SMTP";
			contactItem.Email1DisplayName = displayName;
		}

		public static void SetContactItem_Email2(Outlook.ContactItem contactItem, string email, string displayName)
		{
			if (string.IsNullOrEmpty(email) || email.Trim() == string.Empty) return;
			contactItem.Email2Address = email.Trim();
			contactItem.Email2AddressType = "SMTP";
			contactItem.Email2DisplayName = displayName;
		}
	}
}
