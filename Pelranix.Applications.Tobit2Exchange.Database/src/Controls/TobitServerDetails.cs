/*
 * Fills seven caption/value lines from a Tobit server row and a client machine row, either of
 * which may be null. A null server blanks the six server lines and a null client blanks the last
 * line. Nullable string columns are checked first and shown blank when they are null.
 */
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using DevComponents.DotNetBar;

namespace Pelranix.Applications.Tobit2Exchange.Database.Controls
{
	/// <summary>
	/// Shows the connected Tobit server (name, site, version, company, connection, licence) and
	/// the client machine.
	/// </summary>
	public class TobitServerDetails : DetailsControlBase
	{
		private LabelX m_LblServer, m_LblSiteId, m_LblVersion, m_LblCompany, m_LblConnected, m_LblLicense, m_LblClient;

		public TobitServerDetails()
		{
			m_LblServer = AddLine("Tobit Server");
			m_LblSiteId = AddLine("Site-ID");
			m_LblVersion = AddLine("Version");
			m_LblCompany = AddLine("Firma");
			m_LblConnected = AddLine("Verbindung");
			m_LblLicense = AddLine("Lizenz");
			m_LblClient = AddLine("Arbeitsplatz");
		}

		public void SetTobitServerDetails(MigrationDataSet.TobitServerRow tobitServer, MigrationDataSet.ClientMachineRow clientMachine)
		{
			m_LblServer.Text = tobitServer == null || tobitServer.IsServernameNull() ? "" : tobitServer.Servername;
			m_LblSiteId.Text = tobitServer == null || tobitServer.IsSiteIDNull() ? "" : tobitServer.SiteID;
			m_LblVersion.Text = tobitServer == null || tobitServer.IsVersionStringNull() ? "" : tobitServer.VersionString;
			m_LblCompany.Text = tobitServer == null || tobitServer.IsCompanyNull() ? "" : tobitServer.Company;
			m_LblConnected.Text = tobitServer == null ? "" : tobitServer.ConnectedToTobit ? "verbunden" : "nicht verbunden";
			// Read once so that its licensing type can be appended after the validity text.
			License license = tobitServer == null ? null : tobitServer.GetLicense();
			// Example: a valid licence with a licence object gives "gültig - " followed by its
			// LicensingType; without a licence object only the validity text shows.
			m_LblLicense.Text = tobitServer == null ? "" : (tobitServer.GetIsCorrectLicensed(null) ? "gültig" : "keine gültige Lizenz (Testmodus)")
				+ (license == null ? "" : " - " + license.LicensingType);
			m_LblClient.Text = clientMachine == null ? "" : clientMachine.ToString();
		}
	}
}
