// Stand-in for Redemption's RDOContactItem over an item of the mailbox store (stubs/MailboxStore):
// the contact fields are item properties under their own names.
using System;
using MailboxStore;

namespace Redemption
{
	public class RDOContactItem : RDOMail
	{
		internal RDOContactItem(ItemData d, RDOSessionClass s) : base(d, s) { }
		public string AssistantName { get { return G<string>(); } set { S(value); } } public string AssistantTelephoneNumber { get { return G<string>(); } set { S(value); } } public string Business2TelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string BusinessAddress { get { return G<string>(); } set { S(value); } } public string BusinessAddressCity { get { return G<string>(); } set { S(value); } } public string BusinessAddressCountry { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressPostOfficeBox { get { return G<string>(); } set { S(value); } } public string BusinessAddressPostalCode { get { return G<string>(); } set { S(value); } } public string BusinessAddressState { get { return G<string>(); } set { S(value); } }
		public string BusinessAddressStreet { get { return G<string>(); } set { S(value); } } public string BusinessFaxNumber { get { return G<string>(); } set { S(value); } } public string BusinessHomePage { get { return G<string>(); } set { S(value); } }
		public string BusinessTelephoneNumber { get { return G<string>(); } set { S(value); } } public string CallbackTelephoneNumber { get { return G<string>(); } set { S(value); } } public string CarTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string Children { get { return G<string>(); } set { S(value); } } public string CompanyMainTelephoneNumber { get { return G<string>(); } set { S(value); } } public string CompanyName { get { return G<string>(); } set { S(value); } }
		public string ComputerNetworkName { get { return G<string>(); } set { S(value); } } public string ContactAccount { get { return G<string>(); } set { S(value); } } public string CustomerID { get { return G<string>(); } set { S(value); } }
		public string Department { get { return G<string>(); } set { S(value); } } public string Email1Address { get { return G<string>(); } set { S(value); } } public string Email1AddressType { get { return G<string>(); } set { S(value); } }
		public string Email1DisplayName { get { return G<string>(); } set { S(value); } } public string Email1EntryID { get { return G<string>(); } set { S(value); } } public string Email2Address { get { return G<string>(); } set { S(value); } }
		public string Email2AddressType { get { return G<string>(); } set { S(value); } } public string Email2DisplayName { get { return G<string>(); } set { S(value); } } public string Email2EntryID { get { return G<string>(); } set { S(value); } }
		public string Email3Address { get { return G<string>(); } set { S(value); } } public string Email3AddressType { get { return G<string>(); } set { S(value); } } public string Email3DisplayName { get { return G<string>(); } set { S(value); } }
		public string Email3EntryID { get { return G<string>(); } set { S(value); } } public string FTPSite { get { return G<string>(); } set { S(value); } } public string FileAs { get { return G<string>(); } set { S(value); } }
		public string FirstName { get { return G<string>(); } set { S(value); } } public string FullName { get { return G<string>(); } set { S(value); } } public string GovernmentIDNumber { get { return G<string>(); } set { S(value); } }
		public string Hobby { get { return G<string>(); } set { S(value); } } public string Home2TelephoneNumber { get { return G<string>(); } set { S(value); } } public string HomeAddress { get { return G<string>(); } set { S(value); } }
		public string HomeAddressCity { get { return G<string>(); } set { S(value); } } public string HomeAddressCountry { get { return G<string>(); } set { S(value); } } public string HomeAddressPostOfficeBox { get { return G<string>(); } set { S(value); } }
		public string HomeAddressPostalCode { get { return G<string>(); } set { S(value); } } public string HomeAddressState { get { return G<string>(); } set { S(value); } } public string HomeAddressStreet { get { return G<string>(); } set { S(value); } }
		public string HomeFaxNumber { get { return G<string>(); } set { S(value); } } public string HomeTelephoneNumber { get { return G<string>(); } set { S(value); } } public string IMAddress { get { return G<string>(); } set { S(value); } }
		public string ISDNNumber { get { return G<string>(); } set { S(value); } } public string Initials { get { return G<string>(); } set { S(value); } } public string InternetFreeBusyAddress { get { return G<string>(); } set { S(value); } }
		public string JobTitle { get { return G<string>(); } set { S(value); } } public string Language { get { return G<string>(); } set { S(value); } } public string LastName { get { return G<string>(); } set { S(value); } }
		public string MailingAddress { get { return G<string>(); } set { S(value); } } public string MailingAddressCity { get { return G<string>(); } set { S(value); } } public string MailingAddressCountry { get { return G<string>(); } set { S(value); } }
		public string MailingAddressPostOfficeBox { get { return G<string>(); } set { S(value); } } public string MailingAddressPostalCode { get { return G<string>(); } set { S(value); } } public string MailingAddressState { get { return G<string>(); } set { S(value); } }
		public string MailingAddressStreet { get { return G<string>(); } set { S(value); } } public string ManagerName { get { return G<string>(); } set { S(value); } } public string MiddleName { get { return G<string>(); } set { S(value); } }
		public string MobileTelephoneNumber { get { return G<string>(); } set { S(value); } } public string NetMeetingAlias { get { return G<string>(); } set { S(value); } } public string NetMeetingServer { get { return G<string>(); } set { S(value); } }
		public string NickName { get { return G<string>(); } set { S(value); } } public string OfficeLocation { get { return G<string>(); } set { S(value); } } public string OrganizationalIDNumber { get { return G<string>(); } set { S(value); } }
		public string OtherAddress { get { return G<string>(); } set { S(value); } } public string OtherAddressCity { get { return G<string>(); } set { S(value); } } public string OtherAddressCountry { get { return G<string>(); } set { S(value); } }
		public string OtherAddressPostOfficeBox { get { return G<string>(); } set { S(value); } } public string OtherAddressPostalCode { get { return G<string>(); } set { S(value); } } public string OtherAddressState { get { return G<string>(); } set { S(value); } }
		public string OtherAddressStreet { get { return G<string>(); } set { S(value); } } public string OtherFaxNumber { get { return G<string>(); } set { S(value); } } public string OtherTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string PagerNumber { get { return G<string>(); } set { S(value); } } public string PersonalHomePage { get { return G<string>(); } set { S(value); } } public string PrimaryTelephoneNumber { get { return G<string>(); } set { S(value); } }
		public string Profession { get { return G<string>(); } set { S(value); } } public string RadioTelephoneNumber { get { return G<string>(); } set { S(value); } } public string Spouse { get { return G<string>(); } set { S(value); } }
		public string Suffix { get { return G<string>(); } set { S(value); } } public string TTYTDDTelephoneNumber { get { return G<string>(); } set { S(value); } } public string TelexNumber { get { return G<string>(); } set { S(value); } }
		public string Title { get { return G<string>(); } set { S(value); } } public string User1 { get { return G<string>(); } set { S(value); } } public string User2 { get { return G<string>(); } set { S(value); } }
		public string User3 { get { return G<string>(); } set { S(value); } } public string User4 { get { return G<string>(); } set { S(value); } } public string WebPage { get { return G<string>(); } set { S(value); } }
		public string YomiCompanyName { get { return G<string>(); } set { S(value); } } public string YomiFirstName { get { return G<string>(); } set { S(value); } } public string YomiLastName { get { return G<string>(); } set { S(value); } }
		string Join(params string[] parts) { return string.Join(" ", Array.FindAll(parts, p => !string.IsNullOrEmpty(p))); }
		string LastFirst(string sep) { return Join(LastName + (string.IsNullOrEmpty(FirstName) ? "" : sep), FirstName); }
		public string CompanyAndFullName { get { return Join(CompanyName, FullName); } }
		public string CompanyLastFirstNoSpace { get { return Join(CompanyName, LastFirstNoSpace); } }
		public string CompanyLastFirstSpaceOnly { get { return Join(CompanyName, LastFirstSpaceOnly); } }
		public string FullNameAndCompany { get { return Join(FullName, CompanyName); } }
		public string LastFirstAndSuffix { get { return Join(LastFirst(","), Suffix); } }
		public string LastFirstNoSpace { get { return (LastName ?? "") + (FirstName ?? ""); } }
		public string LastFirstNoSpaceAndSuffix { get { return Join(LastFirstNoSpace, Suffix); } }
		public string LastFirstNoSpaceCompany { get { return Join(LastFirstNoSpace, CompanyName); } }
		public string LastFirstSpaceOnly { get { return Join(LastName, FirstName); } }
		public string LastFirstSpaceOnlyCompany { get { return Join(LastFirstSpaceOnly, CompanyName); } }
		public string LastNameAndFirstName { get { return LastFirst(","); } }
		public DateTime Anniversary { get { return G<DateTime>(); } set { S(value); } }
		public DateTime Birthday { get { return G<DateTime>(); } set { S(value); } }
		public bool Journal { get { return G<bool>(); } set { S(value); } }
		public bool HasPicture { get { return Data["Picture"] != null; } }
		public rdoFileUnderId FileUnderId { get { return (rdoFileUnderId)G<int>(); } set { S(value); } }
		public rdoGender Gender { get { return (rdoGender)G<int>(); } set { S(value); } }
		public rdoMailingAddress SelectedMailingAddress { get { return (rdoMailingAddress)G<int>(); } set { S(value); } }
		/// <summary>
		/// The bytes are kept in an item property named Picture, so nothing shows up in
		/// Attachments, unlike Redemption, which keeps the contact picture as an attachment of the
		/// item.
		/// </summary>
		public void AddPicture(string Path) { Data["Picture"] = System.IO.File.ReadAllBytes(Path); }
		public void RemovePicture() { Data["Picture"] = null; }
		/// <summary>A new mail in Drafts carrying the contact's fields.</summary>
		public RDOMail ForwardAsVCard()
		{
			var mail = new ItemData(Data.Store, 0);
			// The contact's properties are copied straight onto the new note and no vCard file is
			// attached, whereas Redemption's ForwardAsVCard attaches the contact as a vCard.
			Data.CopyTo(mail);
			mail.MessageClass = "IPM.Note";
			mail.Save();
			return Wrap(mail, Session);
		}
	}
}
