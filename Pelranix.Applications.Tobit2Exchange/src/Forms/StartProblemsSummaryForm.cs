/*
 * Builds the start-up summary dialog for the migration. The database constructor checks the
 * current Tobit server's license and reads the detail lists of two MAPI connection tests. Each
 * result becomes a summary item with an image from the form's image list, and AddSpsiControl
 * places it in the items panel. Two check methods use the same database to tell a caller whether
 * the application cannot run and whether the dialog needs to be shown.
 */
using System.Windows.Forms;

using Pelranix.Components.MapiInterface;

using Pelranix.Applications.Tobit2Exchange.Controls;
using Pelranix.Applications.Tobit2Exchange.Properties;


namespace Pelranix.Applications.Tobit2Exchange.Forms
{
    public partial class StartProblemsSummaryForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set only by the database constructor. Both check methods read it, so on a form built
        /// with the parameterless constructor they throw a NullReferenceException.
        /// </summary>
        private Database.MigrationDatabase m_MigrationDatabase;

        public StartProblemsSummaryForm()
        {
            this.InitializeComponent();
        }
        public StartProblemsSummaryForm(Pelranix.Applications.Tobit2Exchange.Database.MigrationDatabase migrationDatabase)
            : this()
        {
            m_MigrationDatabase = migrationDatabase;

            StartProblemsSummarySingleItem spsi;
            #region Tobit LicenseState
            // A licensed server gets a check-mark item ordered End. An unlicensed one gets the
            // Remember image and is ordered Top.
            if (m_MigrationDatabase.CurrentTobitServer.GetIsCorrectLicensed(null))
            {
                spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["CheckMark.png"], StartProblemsSummaryFormRessource.LicsenStateHeadline
                    ,StartProblemsSummaryFormRessource.LicsenStateHeadlineBodyTextLicenseOkay,"","","");
                spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.End;
            }
            else
            {
                spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["Remember.png"], StartProblemsSummaryFormRessource.LicsenStateHeadline
                    , StartProblemsSummaryFormRessource.LicsenStateHeadlineBodyTextLicenseFailure, "", "", "");
                spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.Top;
            }
            this.AddSpsiControl (spsi);
            #endregion

            #region MAPI
            // Each detail of the local MAPI application's connection test becomes one item.
            // Failures get the NoAccess image and are ordered End; passes get a check mark and are
            // ordered Top. An empty DetailList adds nothing.
            foreach (MapiNoConnectionException.Details mapiDetail in migrationDatabase.CurrentMapiApplication.VerifyMapiConnectionTest.DetailList)
            {
                if (mapiDetail.HasError == true)
                {
                    spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["NoAccess.png"], mapiDetail);
                    spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.End;
                }
                else
                {
                    spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["CheckMark.png"], mapiDetail);
                    spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.Top;
                }
                this.AddSpsiControl(spsi);
            }
            // The same mapping is applied to the Tobit server's own MAPI test, so the details of
            // both tests share one panel.
            foreach (MapiNoConnectionException.Details mapiDetail in migrationDatabase.CurrentTobitServer.TobitApplication.VerifyMapiConnectionTest.DetailList)
            {
                if (mapiDetail.HasError == true)
                {
                    spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["NoAccess.png"], mapiDetail);
                    spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.End;
                }
                else
                {
                    spsi = new StartProblemsSummarySingleItem(m_ImageList.Images["CheckMark.png"], mapiDetail);
                    spsi.OrderPosition = StartProblemsSummarySingleItem.OrderPositionEnum.Top;
                }
                this.AddSpsiControl(spsi);
            }
            #endregion
        }

        /// <summary>
        /// Every item is docked to the top and appended to the panel's controls, so End items keep
        /// the order they were added in. An item ordered Top is then moved to child index 0, which
        /// changes its place in the docking order relative to the End items.
        /// </summary>
        private void AddSpsiControl(StartProblemsSummarySingleItem spsi)
        {
            spsi.Width = this.m_PanelItems.Width - 20;
            spsi.Dock = DockStyle.Top;
            this.m_PanelItems.Controls.Add(spsi);
            if (spsi.OrderPosition == StartProblemsSummarySingleItem.OrderPositionEnum.Top)
            {
                m_PanelItems.Controls.SetChildIndex(spsi, 0);
            }
        }

        /// <summary>
        /// Returns true when the Tobit server or the Exchange store's MAPI connection is missing.
        /// The license state is not considered here.
        /// </summary>
        public bool CheckIfApplicationCanNotRun()
        {
            if (!m_MigrationDatabase.CurrentTobitServer.ConnectedToTobit)
            {
                return true;
            }
            if (!m_MigrationDatabase.MigrationDataSet.ExchangeStore.ConnectedToMapi)
            {
                return true;
            }
            return false;
        }
        public bool CheckIfFormIsNeeded()
        {
            if (this.CheckIfApplicationCanNotRun())
            {
                return true;
            }
            // A licensed setup with both connections falls through to false, so the caller can
            // skip the dialog.
            if (!m_MigrationDatabase.CurrentTobitServer.GetIsCorrectLicensed(null))
            {
                return true;
            }
            return false;
        }

    }
}
