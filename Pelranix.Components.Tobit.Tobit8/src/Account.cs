/*
 * Wraps a DvApi32 account that the parent application supplies. The constructor reads the site
 * information and the API description and version once into a ServerProperties snapshot. The
 * methods create a held mail in the post archive and look up archives by name, by ID, by root or
 * by special type, wrapping each DV archive in a TC.Archive. Every temporary COM object is passed
 * to ComRelease.Release in a loop until the returned count is no longer positive.
 * GetSpecialArchive falls back to a manual search when the direct lookup throws or yields null,
 * and Dispose releases the account itself.
 */
using System;
using System.Runtime.InteropServices;
using Pelranix.Diagnostics;
using TC = Pelranix.Components.Tobit.Tobit8;
using DV = DvApi32;
namespace Pelranix.Components.Tobit.Tobit8
{
    /// <summary>
    /// Klasse für Tobitaccount
    /// </summary>
    public class Account: IAccount, IDisposable
	{
		#region Felder

		/// <summary>
		/// Only the m_DavidApi description and version values are read from it, and only in the
		/// constructor.
		/// </summary>
		private ApplicationClass m_ParentApplication;
		/// <summary>
		/// Every member goes through this object, so after Dispose sets it to null, any further
		/// call fails with a NullReferenceException.
		/// </summary>
		private DV.Account m_Account;

		#endregion

		#region Eigenschaften

		/// <summary>
		/// This is filled once at construction and never refreshed, so it shows the server state at
		/// that moment.
		/// </summary>
		public ServerProperties ServerProperties
		{
			get
			{
				return m_ServerProperties;
			}
		}
		private ServerProperties m_ServerProperties;
		#endregion

		#region Konstruktoren

		internal Account(	DV.Account account, ApplicationClass parentApplication )
		{
			m_Account = account;
			m_ParentApplication = parentApplication;
			// The site information is fetched once and used for both SiteID and Company, then
			// released before the constructor returns.
			DV.SiteInformation dvSi = m_Account.SiteInformation;
			m_ServerProperties = new ServerProperties( dvSi.SiteID,
				m_Account.Description,
				m_ParentApplication.m_DavidApi.Description,
				m_ParentApplication.m_DavidApi.MajorVersion,
				m_ParentApplication.m_DavidApi.MinorVersion,
				dvSi.Company
				);
			// Release is repeated until it returns zero or less; the same loop pattern is used for
			// every COM object in this file.
			while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvSi ) > 0 )
			{
			}
			dvSi = null;
		}

		#endregion

		#region Methoden

		/// <summary>
		/// erzeugt eine neue EMail mit den angegebenen Parametern
		/// </summary>
		/// <param name="recepient">Empfänger</param>
		/// <param name="subject">Betreff</param>
		/// <param name="body">Inhalt</param>
		/// <param name="fullFileName">Attatchment-Volfilename</param>
		/// <param name="fileName">Attatchment-Tobitfilename</param>
		/// <returns>
		/// true, wenn der Aktionsversuch erfolgreich war, sonst false
		/// </returns>
		public bool CreateNewMail(string recepient
			, String subject
			, String body
			, String fullFileName
			, String fileName
		)
		{
			// These are declared outside the try so that the finally block can release whichever
			// ones were obtained before a failure.
			DV.Archive dvarc = null;
			DV.MailItem dvmi = null;
			DV.Addresses dvaddrs = null;
			DV.FormattedText dvtext = null;
			DV.Attachments dvanhaenge = null;
			DV.MessageOptions dvops = null;

			try
			{
				dvarc = m_Account.GetSpecialArchive( DV.DvArchiveTypes.tmPostArchive );
				dvmi = (DV.MailItem)dvarc.NewItem( DV.DvItemTypes.tmMail );
				dvmi.Subject = subject;
				dvaddrs = dvmi.Recipients;
				// The recipient is added with the type "MAIL" and an empty third argument.
				dvaddrs.Add( recepient, "MAIL", "" );
				dvtext = dvmi.BodyText;
				dvtext.PlainText = body;
				dvanhaenge = dvmi.Attachments;
				// The attachment is always added: fullFileName is the source file and fileName is
				// the name it gets in the mail.
				dvanhaenge.Add( fullFileName, fileName );
				dvops = dvmi.Options;
				// The message is saved with UserHold set to true.
				dvops.UserHold = true;
				object dvmst = DV.DvMessageSelectionTypes.tmSave;
				object obj = null;
				// Save takes object parameters, so the selection type is boxed and the first
				// argument is passed as null.
				dvmi.Save(obj, dvmst);
				return true;
			}
			catch
			{
				// An exception at any step yields false, and the finally block still releases the
				// partly built item and its sub-objects.
				return false;
			}
			finally
			{
				if (dvarc!=null)
				{
					while ( Pelranix.GlobalInterfaces.ComRelease.Release( dvarc ) > 0 )
					{
					}
					dvarc = null;
				}
				while ( dvmi != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvmi ) > 0 )
				{
				}
				dvmi = null;
				while ( dvaddrs != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvaddrs ) > 0 )
				{
				}
				dvaddrs = null;
				while ( dvtext != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvtext ) > 0 )
				{
				}
				dvtext = null;
				while ( dvanhaenge != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvanhaenge ) > 0 )
				{
				}
				dvanhaenge = null;
				while ( dvops != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvops ) > 0 )
				{
				}
				dvops = null;
			}
		}

		/// <summary>
		/// Meldet vom Tobitserver ab.
		/// </summary>
		public void Logoff()
		{
			m_Account.Logoff();
		}

		public IArchive GetArchive( string archiveName )
		{
			return new TC.Archive( m_Account.GetArchive( archiveName ) );
		}

		public IArchive GetArchiveFromId( string archiveId )
		{
			// For this exact, case-sensitive string, a NoConnectionArchive is returned without
			// contacting the server.
			if ( archiveId == "KEINE VERBINDUNG ZUM TOBITSERVER" )
			{
				return new Pelranix.Components.Tobit.NoConnectionArchive();
			}
			// The ID is upper-cased before the lookup, so "abc" and "ABC" find the same archive.
			return new TC.Archive( m_Account.ArchiveFromID( archiveId.ToUpper() ) );
		}

		public IArchive GetArchiveRoot()
		{
			return new TC.Archive( m_Account.ArchiveRoot );
		}

		public IArchive GetSpecialArchive( DvArchiveTypes archiveType )
		{
			IArchive ret = null;
			try
			{
				ret = new TC.Archive( m_Account.GetSpecialArchive( (DV.DvArchiveTypes)archiveType ) );
			}
			catch ( Exception ex )
			{
				// The exception is logged and not rethrown, so ret stays null and the fallback
				// below runs.
				TraceX.WriteLine( Level.TobitSdk, "Tobit", String.Format( "Tobit6.Account.GetSpecialArchive({0}) löst Exception aus", archiveType )
					, String.Format( "ArchiveType = {0}", archiveType ), ex );
			}
			if(ret==null)
			{
				TraceX.WriteLine( Level.TobitSdk, "Tobit", String.Format( "Tobit6.Account.GetSpecialArchive({0}) gibt null zurück", archiveType )
						, String.Format( "ArchiveType = {0}", archiveType ) );
				// Alternativversuch
				switch(archiveType)
				{
				// For the post archive, the fallback is the account root.
				case DvArchiveTypes.tmPostArchive:
					// Root
					ret = new TC.Archive(m_Account.ArchiveRoot);
					break;
				// For the directory archive, the fallback is the first root sub-archive whose
				// upper-cased ID ends with "USER"; for example, an ID ending in "_user" matches.
				case DvArchiveTypes.tmDirArchive:
					// der erste Eintrag in den Root-Unterordnern, der mit USER endet...
					DV.Archive dvRootArchive = null;
					DV.Archives dvRootArchives = null;
					try
					{
						dvRootArchive = m_Account.ArchiveRoot;
						if ( dvRootArchive == null )
						{
							TraceX.WriteLine( Level.TobitSdk, "Tobit"
								, "Tobit6.Account.GetSpecialArchive() this.m_Account.ArchiveRoot ist null"
								, String.Format( "ArchiveType = {0}", archiveType ) );
						}
						else
						{
							dvRootArchives = dvRootArchive.Archives;
						}
						if ( dvRootArchives == null )
						{
							TraceX.WriteLine( Level.TobitSdk, "Tobit"
								, "Tobit6.Account.GetSpecialArchive() root.Archives ist null (evtl. weil root==null ist)"
								, String.Format( "ArchiveType = {0}", archiveType ) );
						}
						else
						{
							TraceX.WriteLine( Level.TobitSdk, "Tobit"
								, "Tobit6.Account.GetSpecialArchive() es sind " + dvRootArchives.Count.ToString() + " Unterordner im Root enthalten."
								, String.Format( "ArchiveType = {0}", archiveType )
								);
							// The loop reads Count again on each pass and addresses items from
							// index 0.
							for ( int i = 0; i < dvRootArchives.Count; i++ )
							{
								DV.Archive dvArchive = null;
								try
								{
									dvArchive = dvRootArchives.Item( i );
									if ( dvArchive == null )
									{
										TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString() + " ist null."
											, String.Format( "ArchiveType = {0}", archiveType ) );
									}
									else
									{
										TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString()
											+ " hat den Pfad: " + dvArchive.FullPath,
											String.Format( "ArchiveType = {0}", archiveType ) );
									}
									if ( dvArchive != null
										&& dvArchive.ID.ToString().ToUpper().EndsWith( "USER" )
									)
									{
										TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() rootArchives.Item(" + i.ToString() + " endet mit USER."
											, String.Format( "ArchiveType = {0}", archiveType ) );
										ret = new TC.Archive( dvArchive );
										// The break leaves the for loop only after the inner
										// finally has run, and that block skips releasing this
										// archive because ret now holds it.
										break;
									}
								}
								finally
								{
									// Only archives that did not match are released; the matched
									// one is owned by the returned TC.Archive.
									if ( ret == null )
									{
										while ( dvArchive != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvArchive ) > 0 )
										{
										}
										dvArchive = null;
									}
								}
							}
						}
					}
					catch ( Tools.UserBreak.UserBreakException ube )
					{
						// User cancellation is rethrown so it reaches the caller; any other
						// exception is only logged, and ret stays null.
						throw ube;
					}
					catch ( Exception ex )
					{
						TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch erzeugt Exception", String.Format( "ArchiveType = {0}", archiveType ), ex );
					}
					finally
					{
						// The root and its Archives collection are released on every path, but the
						// matched child is not.
						while ( dvRootArchive != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvRootArchive ) > 0 )
						{
						}
						dvRootArchive = null;
						while ( dvRootArchives != null && Pelranix.GlobalInterfaces.ComRelease.Release( dvRootArchives ) > 0 )
						{
						}
						dvRootArchives = null;
					}
					break;
				// Other archive types have no fallback and return null.
				default:
					break;
				}
				if ( ret == null )
				{
					TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch findet KEIN Archiv"
						, String.Format( "ArchiveType = {0}", archiveType ) );
				}
				else
				{
					TraceX.WriteLine( Level.TobitSdk, "Tobit", "Tobit6.Account.GetSpecialArchive() Alternativversuch findet eine Lösung"
						, String.Format( "{0} - ArchiveType = {1}", ret.FullPath, archiveType ) );
				}
			}
			// The result can be null when both the lookup and the fallback fail.
			return ret;
		}

		#endregion

		#region IAccount Members

		/// <summary>
		/// This class always reports a connection; the sentinel in GetArchiveFromId is handled
		/// separately.
		/// </summary>
		public bool NoConnectionToTobit
		{
			get
			{
				return false;
			}
		}

		public int CurrentUserCount
		{
			get
			{
				// There is no fallback and no catch here, so a failure on the server propagates to
				// the caller.
				return m_Account.GetSpecialArchive( DV.DvArchiveTypes.tmDirArchive ).Archives.Count;
			}
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// The null check makes repeated Dispose calls harmless.
			while ( m_Account != null && Pelranix.GlobalInterfaces.ComRelease.Release( m_Account ) > 0 )
			{
			}
			m_Account = null;
		}

		#endregion
	}
}
