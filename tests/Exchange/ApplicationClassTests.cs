/*
 * Tests the Exchange side as the application and converter use it, with each test logged on to its
 * own mailbox directory through MAILBOX_STORE_DIR and a users file. The checks cover logon and
 * default folders, adding and finding folders by their stored IDs, items created through Outlook
 * and read back through Redemption, temporary-session stores and failed logons. Dispose clears the
 * variable and removes the directory and the copy that one test makes.
 */
using System;
using System.IO;
using System.Linq;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.MapiTools;
using Pelranix.Components.RedemptionWrapper;
using Pelranix.Components.Tools.MSOffice.Outlook11;
using Redemption;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace T2EX.Tests.Exchange
{
	/// <summary>The Exchange side as T2ExApplication and the converter use it, each test on its own mailbox folder.</summary>
	public class ApplicationClassTests : IDisposable
	{
		readonly string m_Dir = Path.Combine(Path.GetTempPath(), "mailbox-" + Guid.NewGuid().ToString("N"));

		public ApplicationClassTests()
		{
			Directory.CreateDirectory(m_Dir);
			// Two users; the second line has an empty password field.
			File.WriteAllText(Path.Combine(m_Dir, "users.txt"), "mmuster;Max Muster;max@firma.de;geheim\nekraus;Eva Kraus;eva@firma.de;\n");
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", m_Dir);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", null);
			foreach (string dir in new[] { m_Dir, m_Dir + "-copy" })
				if (Directory.Exists(dir)) Directory.Delete(dir, true);
		}

		/// <summary>
		/// First throws if the parent has no subfolder of that name.
		/// </summary>
		static IMapiFolder Sub(IMapiFolder parent, string name) { return parent.SubFolders.First(f => f.Name == name); }
		/// <summary>
		/// Index 0 of the standard session is the primary mailbox, which is the first users line.
		/// </summary>
		static IMapiFolder Root(IApplication app) { return app.GetStoresOfStandardSession()[0].GetRootFolder(); }

		[Fact]
		public void LogonListsTheMailboxWithGermanDefaultFolders()
		{
			using (var app = new ApplicationClass(true))
			using (IStoreCollection stores = app.GetStoresOfStandardSession())
			{
				IStore store = stores.Single();
				Assert.Equal(OlExchangeStoreType.olPrimaryExchangeMailbox, store.ExchangeStoreType);
				Assert.Equal(ExchangeStoreOnlineMode.OnlineInStandardSession, store.OnlineMode);
				Assert.Equal("max@firma.de", store.SmtpAddress);
				IMapiFolder root = store.GetRootFolder();
				Assert.Equal(@"\\Postfach - Max Muster", root.FullFolderPath);
				// Compared after sorting by name, so the order in which the mailbox lists its
				// folders doesn't matter.
				Assert.Equal(new[] { "Aufgaben", "Entwürfe", "Gelöschte Elemente", "Gesendete Elemente", "Journal", "Junk-E-Mail", "Kalender", "Kontakte", "Notizen", "Postausgang", "Posteingang" },
					root.SubFolders.Select(f => f.Name).OrderBy(n => n));
				Assert.Equal(OlItemType.olAppointmentItem, Sub(root, "Kalender").DefaultItemType);
				Assert.Equal("Kalender", app.GetStandardFolderNameOfItemType(OlItemType.olAppointmentItem));
				// Post items map to the inbox folder.
				Assert.Equal("Posteingang", app.GetStandardFolderNameOfItemType(OlItemType.olPostItem));
			}
		}

		[Fact]
		public void FolderAddedByItemTypeIsFoundAgainByItsIdsInALaterRun()
		{
			MapiFolderSerializable ids;
			using (var app = new ApplicationClass(true))
			{
				IMapiFolder root = Root(app);
				IMapiFolder folder = root.AddFolder("Kontakte - Archiv", OlItemType.olContactItem);
				Assert.Equal(OlItemType.olContactItem, folder.DefaultItemType);
				// Adding the same name and type again returns the existing folder with the same
				// EntryId.
				Assert.Equal(folder.EntryId, root.AddFolder("Kontakte - Archiv", OlItemType.olContactItem).EntryId);
				Assert.True(root.SubFolderExist("Kontakte - Archiv"));
				// A nested path is checked as a whole, and the subfolder doesn't exist.
				Assert.False(root.SubFolderExist(@"Kontakte - Archiv\Alt"));
				ids = folder.GetMapiFolderSerializable();
			}
			// A later run reads the mailbox from its files: a copy of the folder has no open stores yet.
			string copy = m_Dir + "-copy";
			Directory.CreateDirectory(copy);
			foreach (string f in Directory.GetFiles(m_Dir)) File.Copy(f, Path.Combine(copy, Path.GetFileName(f)));
			Environment.SetEnvironmentVariable("MAILBOX_STORE_DIR", copy);
			using (var app = new ApplicationClass(true))
			{
				// The serialized IDs saved in the first session find the folder in the copied
				// mailbox.
				IMapiFolder again = ids.GetPelranixMapiFolder(app);
				Assert.Equal(@"\\Postfach - Max Muster\Kontakte - Archiv", again.FullFolderPath);
				Assert.Equal(again.FullFolderPath, ((Outlook.MAPIFolder)again.GetOriginalOutlookMapiFolderCom()).FullFolderPath);
				Assert.Equal(OlItemType.olContactItem, again.DefaultItemType);
				// An unknown entry ID in a known store gives null rather than an exception.
				Assert.Null(app.GetFolderFromID("00000000FFFF", ids.StoreID));
			}
		}

		[Fact]
		public void ContactCreatedThroughCreateNewItemIsReadBack()
		{
			using (var app = new ApplicationClass(true))
			{
				IMapiFolder contacts = Sub(Root(app), "Kontakte");
				// A new item created in the Contacts folder; Save below stores it there.
				var contact = (Outlook.ContactItem)contacts.GetItems().CreateNewItem();
				contact.FirstName = "Eva";
				contact.LastName = "Kraus";
				contact.Subject = "Kraus, Eva";
				// Surrounding spaces are trimmed from the address, which reads back without them.
				PelranixMapi.SetContactItem_Email1(contact, " eva@firma.de ", "Eva Kraus");
				// An empty second address leaves Email2Address null.
				PelranixMapi.SetContactItem_Email2(contact, "", "Eva Kraus");
				contact.Save();
				Assert.Equal(1, contacts.ItemCount);
				Assert.Equal("Kraus, Eva", contacts.GetItems()[0].Subject);
				var read = (Outlook.ContactItem)PelranixOutlook.OA.GetNamespace("MAPI").GetItemFromID(contact.EntryID, contacts.StoreId);
				Assert.Equal("eva@firma.de", read.Email1Address);
				Assert.Null(read.Email2Address);
				Assert.Equal("IPM.Contact", read.MessageClass);
			}
		}

		[Fact]
		public void PstStoreAddedInTheTemporarySessionIsListedAndStaysReachable()
		{
			string pst = Path.Combine(m_Dir, "archiv.pst");
			using (var app = new ApplicationClass(true))
			{
				MapiFolderSerializable root;
				using (IStoreCollection temporary = app.GetStoresOfTemporarySession())
				using (IStore store = temporary.AddPstStore(pst, "Archiv 2005"))
				{
					Assert.Equal(OlExchangeStoreType.t2exPersonalFolder, store.ExchangeStoreType);
					// The store records the given PST path, and creating it writes the file.
					Assert.Equal(pst, store.FilePath);
					Assert.True(File.Exists(pst));
					root = store.GetRootFolder().GetMapiFolderSerializable();
				}
				// A second temporary-session collection still lists the PST, so adding it isn't
				// undone when the first collection is disposed.
				using (IStoreCollection temporary = app.GetStoresOfTemporarySession())
					Assert.Contains(temporary, s => s.DisplayName == "Archiv 2005" && s.OnlineMode == ExchangeStoreOnlineMode.OnlineInTemporarySession);
				Assert.Equal(@"\\Archiv 2005", app.GetFolderFromID(root.EntryID, root.StoreID).FullFolderPath);
			}
		}

		[Fact]
		public void MailCopiedWithSafeMailItemIntoAPostItemIsMovedAndReadBack()
		{
			string file = Path.Combine(m_Dir, "fax.tif");
			// Three bytes, which the stored attachment's Size must show after the copy.
			File.WriteAllBytes(file, new byte[] { 1, 2, 3 });
			using (var app = new ApplicationClass(true))
			{
				IMapiFolder target = Root(app).AddFolder("Tobit", OlDefaultFolders.olFolderInbox);
				// The steps of ConverterMailFaxItem: a saved post item, a mail filled through Outlook and Redemption, CopyTo, Move.
				var post = (Outlook.PostItem)PelranixOutlook.OA.CreateItem(Outlook.OlItemType.olPostItem);
				post.Save();
				var safePost = new SafeMailItemClass { Item = post };
				// The field value on the post must survive CopyTo; it is read back as 0 below.
				safePost.set_Fields(0x10800003, 0);
				post.Save();
				var mail = (Outlook.MailItem)PelranixOutlook.OA.CreateItem(Outlook.OlItemType.olMailItem);
				mail.Save();
				var safe = new SafeMailItemClass { Item = mail };
				mail.Subject = "Angebot";
				safe.Recipients.AddEx("Eva Kraus", "eva@firma.de", "SMTP", 2);
				PelranixMapi.SetMailItem_Sender(mail, "anna@kunde.de", "Anna Kunde");
				Outlook.Attachment att = mail.Attachments.Add(file, Outlook.OlAttachmentType.olByValue, 1, "Telefax.tif");
				// Deleted right after Add; the stored attachment still has its three bytes, so Add
				// took the content at once.
				File.Delete(file);
				PelranixMapi.Mapi_SetOneProp(att.MAPIOBJECT, PelranixMapi.MAPI_UnNamedPropertyID_Int.PR_ATTACHMENT_CONTENT_ID, "cid1", true);
				mail.Save();
				safe.set_Fields(0x0E060040, new DateTime(2005, 3, 1));
				safe.Recipients.ResolveAll();
				// The mail's subject, recipients, sender, attachment and received time are copied
				// into the saved post, which then moves to the target.
				safe.CopyTo(post);
				post.UnRead = false;
				post.Save();
				post.Move((Outlook.MAPIFolder)target.GetOriginalOutlookMapiFolderCom());
				mail.Subject = "this_element_can_be_deleted";
				mail.Save();
				// Deleting the mail moves it to Deleted Items, so it is also deleted there by
				// subject; both folders must end up empty.
				mail.Delete();
				(PelranixOutlook.GetFolderPrivateDeletedItems.Items["this_element_can_be_deleted"] as Outlook.MailItemClass).Delete();

				Assert.Equal(target.FullFolderPath, ((Outlook.MAPIFolder)post.Parent).FullFolderPath);
				var stored = (RDOMail)target.GetItems()[0].OriginalComItem;
				// The sender is taken from SentOnBehalfOfName when set, otherwise from SenderName.
				Assert.Equal(new object[] { "Angebot", "IPM.Note", true, false, "Anna Kunde", 0 }, new object[] { stored.Subject, stored.MessageClass, stored.Sent, stored.UnRead, stored.SentOnBehalfOfName ?? stored.SenderName, stored.Fields[0x10800003] });
				Assert.Equal(new DateTime(2005, 3, 1), stored.ReceivedTime);
				RDORecipient to = stored.Recipients.Item(1);
				Assert.Equal(new object[] { "eva@firma.de", 2, true }, new object[] { to.Address, to.Type, to.Resolved });
				RDOAttachment copied = stored.Attachments.Item(1);
				Assert.Equal(new object[] { "Telefax.tif", 3, "cid1" }, new object[] { copied.DisplayName, copied.Size, copied.ContentID });
				Assert.Equal(0, Sub(Root(app), "Gelöschte Elemente").ItemCount);
				Assert.Equal(0, Sub(Root(app), "Entwürfe").ItemCount);
			}
		}

		[Fact]
		public void RedemptionWrapperSessionSeesTheSameStore()
		{
			using (var app = new ApplicationClass(true))
			using (var session = new MapiSession(true))
			{
				IMapiFolder inbox = Sub(Root(app), "Posteingang");
				var post = (Outlook.PostItem)PelranixOutlook.OA.CreateItem(Outlook.OlItemType.olPostItem);
				post.Subject = "Notiz";
				post.Save();
				// A second session opened by entry and store ID sees the post saved through the
				// first.
				using (Pelranix.Components.RedemptionWrapper.MapiFolder folder = session.GetFolderFromId(inbox.EntryId, inbox.StoreId))
					Assert.Equal(new[] { "Notiz" }, folder.GetItems().Select(m => m.Subject));
			}
		}

		[Fact]
		public void UnknownMailboxesAndWrongHostedLogonsAddNoStore()
		{
			using (var app = new ApplicationClass(true))
			using (IStoreCollection temporary = app.GetStoresOfTemporarySession())
			{
				// An address with no users line gives null instead of a store.
				Assert.Null(temporary.AddDelegateExchangeMailboxStore("niemand@firma.de"));
				// A known address with the wrong password also gives null; the right password
				// opens the mailbox.
				Assert.Null(temporary.AddDelegateExchangeMailboxStore("max@firma.de", "mmuster", "falsch"));
				Assert.Equal("Postfach - Max Muster", temporary.AddDelegateExchangeMailboxStore("max@firma.de", "mmuster", "geheim").DisplayName);
				// A display name alone resolves the second user's mailbox as an additional
				// mailbox.
				IStore eva = temporary.AddDelegateExchangeMailboxStore("Eva Kraus");
				Assert.Equal(OlExchangeStoreType.t2exExchangeAdditionalMailbox, eva.ExchangeStoreType);
				// Adding by the owner address returns the same store.
				Assert.Equal(eva.StoreId, app.AddExchangeUserStoreWithTemporarySession(eva.LegacyExchangeOwnerAddress).StoreId);
			}
		}

		[Fact]
		public void AProfileWithoutMailboxThrowsTheCollectedConnectionDetails()
		{
			// An empty users file means no mailbox, so logon fails in the constructor.
			File.WriteAllText(Path.Combine(m_Dir, "users.txt"), "");
			var ex = Assert.Throws<MapiNoConnectionException>(() => new ApplicationClass(true));
			Assert.True(ex.HasError());
			// The single collected detail names the users file.
			Assert.Contains("users.txt", ex.DetailList.Single().DetailsText);
		}
	}
}
