/*
 * Shows a dialog in which the user picks a groupware folder from a TreeViewGroupwareFolders placed
 * in a panel, with read-only boxes for the folder's path, sub folder count and item count. The
 * constructor builds the tree from the migration data set and the starting folder, and each
 * selection change in the tree runs SetUI. Double clicks and buttons accept the choice or
 * inventory sub folders, and for the Mapi type they also create folders, stores or mailbox entries
 * through the data set's ExchangeStore. The chosen folder is captured when closing starts and read
 * back through SelectedFolder, and the temporary session's stores opened at construction are
 * disposed once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Database.Forms.SelectGroupwareFolder
{
    /// <summary>
    /// Zur Anzeige eines <see cref="TreeViewGroupwareFolders"/>-Controls
    /// </summary>
    internal partial class FormInternal : Office2007Form
    {
        #region Fields

        /// <summary>
        /// Supplies the tree contents and the ExchangeStore used to add stores and mailboxes; only
        /// the constructor with parameters sets it.
        /// </summary>
        MigrationDataSet m_MigrationDataSet;
        /// <summary>
        /// Decides which buttons and which title the constructor sets up; the three creation
        /// handlers act only when it is Mapi.
        /// </summary>
        GroupwareType m_GroupwareType;
        /// <summary>
        /// Only the constructor with parameters creates the tree, and SetUI, SelectedFolder and
        /// every handler read it, so the form is built for that constructor.
        /// </summary>
        TreeViewGroupwareFolders m_TvGroupwareFolders;
        /// <summary>
        /// Owned by this form: it is fetched in the constructor and disposed in
        /// FormInternal_FormClosed.
        /// </summary>
        IStoreCollection m_StoresTemporarySession;
        #endregion

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public FormInternal()
        {
            // The designer controls, above all m_PanelTv, must exist before the other constructor
            // adds the tree, which is why that constructor chains to this one.
            InitializeComponent();
        }
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="groupwareType">Bestimmt die Art der angezeigten Ordner</param>
        /// <param name="selectedFolder">Der anzuzeigende Ordner</param>
        /// <param name="migrationDataSet">Ein initialisertes <see cref="MigrationDataSet"/>.</param>
        public FormInternal(GroupwareType groupwareType, IGroupwareFolder selectedFolder, MigrationDataSet migrationDataSet)
            : this()
        {
            m_MigrationDataSet = migrationDataSet;
            m_StoresTemporarySession = m_MigrationDataSet.ExchangeStore.MapiApplication.GetStoresOfTemporarySession();
            m_GroupwareType = groupwareType;
            // A separate resource manager reads the same tooltip resources the designer applied to
            // the panel, so they can be attached to the tree further down.
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInternal));
            if (selectedFolder == null)
                throw new ArgumentNullException("selectedFolder");
            m_TvGroupwareFolders = new TreeViewGroupwareFolders(migrationDataSet, groupwareType, selectedFolder);
            m_PanelTv.Controls.Add(m_TvGroupwareFolders);
            // Docked to Fill, the tree covers the whole panel, so the panel itself is never under
            // the mouse.
            m_TvGroupwareFolders.Dock = DockStyle.Fill;
            // Selection changes refresh the info boxes; double clicks accept the folder or load
            // sub folders, depending on the modifier keys.
            m_TvGroupwareFolders.AfterSelect += TvTobitFolders_AfterSelect;
            m_TvGroupwareFolders.DoubleClick += TvTobitFolders_DoubleClick;
            // Mono's TreeView forgets its selection when the form closes, so the choice is kept.
            FormClosing += delegate { m_SelectedFolderOnClose = m_TvGroupwareFolders.SelectedGroupwareFolder; };
            // Because the tree covers the panel, the panel's tooltip would never show; the same
            // four resource values are therefore attached to the tree.
            m_SuperTooltip.SetSuperTooltip(m_TvGroupwareFolders, new SuperTooltipInfo(resources.GetString("m_PanelTv.SuperTooltip"), resources.GetString("m_PanelTv.SuperTooltip1"), resources.GetString("m_PanelTv.SuperTooltip2"), null, null, ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("m_PanelTv.SuperTooltip3")))));
            // Tobit disables the three creation buttons and Mapi enables them, each case taking
            // the title from its label's localized text; any other value keeps the designer's
            // button states and title.
            switch (groupwareType)
            {
                case GroupwareType.Tobit:
                    m_BtnNewFolder.Enabled = false;
                    m_BtnNewPstStore.Enabled = false;
                    m_BtnOpenExchangeMailbox.Enabled = false;
                    this.Text = m_LblTitleTextTobit.Text;
                    break;
                case GroupwareType.Mapi:
                    m_BtnNewFolder.Enabled = true;
                    m_BtnNewPstStore.Enabled = true;
                    m_BtnOpenExchangeMailbox.Enabled = true;
                    this.Text = m_LblTitleTextMapi.Text;
                    break;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Written by the FormClosing handler; stays null while the form is open.
        /// </summary>
        private IGroupwareFolder m_SelectedFolderOnClose;

        /// <summary>
        /// Ruft den ausgewählten <see cref="IGroupwareFolder"/> ab.
        /// </summary>
        public IGroupwareFolder SelectedFolder
        {
            // While the form is open this returns the tree's live selection; once closing has
            // started it returns the captured value, and a captured null still falls back to the
            // tree. Example: the user selects a folder and clicks OK, m_BtnOk_Click reads the live
            // selection, Close raises FormClosing which stores it, and the caller reading this
            // after ShowDialog gets the stored folder.
            get { return m_SelectedFolderOnClose ?? m_TvGroupwareFolders.SelectedGroupwareFolder; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Setzt die Oberfläche entsprechend.
        /// </summary>
        void SetUI()
        {
            // With no selection nothing is changed, so the boxes keep the values of the last
            // selected folder.
            if (this.m_TvGroupwareFolders.SelectedGroupwareFolder != null)
            {
                //Aktuell ausgewählten Ordner bestimmen
                IGroupwareFolder currentFolder = this.m_TvGroupwareFolders.SelectedGroupwareFolder;
                //Soll was angezeigt werden?
                if (currentFolder != null)
                {
                    //Ja! Werte setzen
                    this.m_TbSelectedFolder.Text = currentFolder.Path;
                    this.m_TbSubFolderCount.Text = currentFolder.GroupwareSubFolderCount.ToString();
                    this.m_TbItemCount.Text = currentFolder.GroupwareItemCount.ToString();
                    // Example: a folder with sub folder count 0 disables the inventory button,
                    // while a count of 4 enables it.
                    this.m_BtnInventorySubFolder.Enabled = currentFolder.GroupwareSubFolderCount > 0;
                }
                else
                {
                    this.m_BtnInventorySubFolder.Enabled = false;
                }
            }

        }
        #endregion

        #region Event Handling and Implementing
        /// <summary>
        /// EventHandler für Abbrechen-Button
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.EventArgs"/>.</param>
        void m_BtnCancel_Click(object sender, EventArgs e)
        {
            // The designer sets this button's DialogResult to Cancel, so ShowDialog reports
            // Cancel.
            this.Close();
        }

        /// <summary>
        /// EventHandler für OK-Button.
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.EventArgs"/>.</param>
        void m_BtnOk_Click(object sender, EventArgs e)
        {
            // The designer gives this button DialogResult.OK, so a click would close the form
            // anyway; resetting it to None when nothing is selected keeps the dialog open.
            if (this.SelectedFolder != null)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                this.DialogResult = DialogResult.None;
        }
        /// <summary>
        /// Eventhandler für Load-Ereignis
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.EventArgs"/>.</param>
        private void Form_SelectTobitFolder_Load(object sender, EventArgs e)
        {
            // Only a preselected root folder leads to ExpandUserFolder on first show; any other
            // starting folder leaves the tree as the constructor built it.
            if (m_TvGroupwareFolders.SelectedGroupwareFolder != null)
            {
                if (m_TvGroupwareFolders.SelectedGroupwareFolder.IsRoot)
                    this.m_TvGroupwareFolders.ExpandUserFolder();
            }
        }
        /// <summary>
        /// EventHandler für Inventarisieren-Button
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.EventArgs"/>.</param>
        private void m_BtnInventorySubFolder_Click(object sender, EventArgs e)
        {
            if (this.SelectedFolder != null)
            {
                // Reloads the sub folders of the selection; unlike the double click paths, no
                // ExpandFolder follows here.
                this.SelectedFolder.InventorySubFolders(0, this);
            }
        }
        /// <summary>
        /// Eventhandler für DoubleClick-Ereignis
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.EventArgs"/>.</param>
        void TvTobitFolders_DoubleClick(object sender, EventArgs e)
        {
            if (this.SelectedFolder != null)
            {
                // The modifier keys are read at the moment of the double click. Control is tested
                // first, so Ctrl+Shift accepts and closes just like OK.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    // Shift always reloads and then expands one level, with the recursive flag
                    // false, even if child nodes already exist.
                    SelectedFolder.InventorySubFolders(0, this);
                    m_TvGroupwareFolders.ExpandFolder(SelectedFolder, true /*Unterordner*/, false);
                }
                else
                {
                    // A plain double click loads only on demand. Example: a folder reporting 3 sub
                    // folders whose node has no children yet is inventoried and expanded
                    // recursively; if its nodes already exist, nothing happens here.
                    if (this.m_TvGroupwareFolders.SelectedGroupwareFolder.GroupwareSubFolderCount > 0 && this.m_TvGroupwareFolders.SelectedNode.Nodes.Count == 0)
                    {
                        IGroupwareFolder folderWithSubfolders = this.SelectedFolder;
                        folderWithSubfolders.InventorySubFolders(0, this);
                        m_TvGroupwareFolders.ExpandFolder(folderWithSubfolders, true /*Unterordner*/, true /*Ordner rekursiv öffnen*/);
                    }
                }
            }
        }

        /// <summary>
        /// Eventhandler für das AfterSelect-Ereignis
        /// </summary>
        /// <param name="sender">Ein <see cref="System.Object"/>.</param>
        /// <param name="e">Ein <see cref="System.Windows.Forms.TreeViewEventArgs"/>.</param>
        private void TvTobitFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SetUI();
        }

        void m_BtnNewPstStore_Click(object sender, EventArgs e)
        {
            // Only Mapi does anything; for Tobit the constructor has disabled this button.
            switch (m_GroupwareType )
            { 
                case GroupwareType.Mapi:
                    NewPstFormInternal newPstForm = new NewPstFormInternal();
                    if (newPstForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only PstFileExists and Exception lead to a message; other results show
                        // nothing and the tree is not reloaded here.
                        AddMapiMailboxStoreResult result = m_MigrationDataSet.ExchangeStore.AddPstStore(newPstForm.PstFileLocation, newPstForm.PstName);
                        if (result.Result == AddMapiMailboxStoreResultEnum.PstFileExists)
                        {
                            MessageBox.Show(this, "PST-File existiert bereits", "Der persönliche Ordner: " + newPstForm.PstFileLocation + " existiert bereits in diesem Profile.");
                        }
                        else if (result.Result == AddMapiMailboxStoreResultEnum.Exception)
                        {
                            MessageBox.Show(this, "Fehler beim Erzeugen des neuen PST-Files", "Der persönliche Ordner: " + newPstForm.PstFileLocation + " konnte nicht erzeugt werden. Es trat ein Fehler auf (siehe Log für Details).");
                        }
                    }
                    break;
            }
        }

        void m_BtnNewFolder_Click(object sender, EventArgs e)
        {
            switch (m_GroupwareType)
            {
                case GroupwareType.Mapi:
                    // Only ExchangeFolderRow selections can get sub folders: the cast yields null
                    // for other folder types, and ID 1 is refused as the root.
                    MigrationDataSet.ExchangeFolderRow selectedFolder = this.SelectedFolder as MigrationDataSet.ExchangeFolderRow ;
                    if(selectedFolder == null  || selectedFolder.ID == 1 /*Root*/)
                    {
                        MessageBox.Show(this, "Zielordner auswählen", "Bitte einen Zielordner auswählen.");
                        return;
                    }
                    // The dialog is given the parent folder's path.
                    NewSubFolderInternal newFolderForm = new NewSubFolderInternal(this.SelectedFolder.Path);
                    if (newFolderForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The new name and item type come from the dialog; the result enum chooses
                        // the message below.
                        AddNewMapiSubFolderResultEnum result = selectedFolder.CreateSubFolder(newFolderForm.NewFolderName, newFolderForm.FolderItemType);
                        if (result == AddNewMapiSubFolderResultEnum.NameSpaceExists)
                        {
                            MessageBox.Show(this, "Unterordner existiert bereits", "Der Unterordner: " + newFolderForm.NewFolderName + " existiert bereits in diesem Ordner.");
                        }
                        else if (result == AddNewMapiSubFolderResultEnum.Exception)
                        {
                            MessageBox.Show(this, "Fehler beim Erzeugen des neuen Unterordners", "Der Unterordner: " + newFolderForm.NewFolderName + " konnte nicht erzeugt werden. Es trat ein Fehler auf (siehe Log für Details).");
                        }else if(result == AddNewMapiSubFolderResultEnum.Succeed)
                        {
                            // The node selected before the refresh is kept so it can be selected
                            // again afterwards, leaving the form on the parent folder.
                            TreeNode oldSelectedNode = this.m_TvGroupwareFolders.SelectedNode;
                            this.SelectedFolder.InventorySubFolders(0, this);
                            m_TvGroupwareFolders.ExpandFolder(SelectedFolder, true /*Unterordner*/, false);
                            this.m_TvGroupwareFolders.SelectedNode = oldSelectedNode;
                        }
                    }
                    break;
            }
        }

        void m_BtnOpenExchangeMailbox_Click(object sender, EventArgs e)
        {
            switch (m_GroupwareType)
            {
                case GroupwareType.Mapi:
                    NewExchangeMailboxFormInternal newExchangeMailboxForm = new NewExchangeMailboxFormInternal();
                    if (newExchangeMailboxForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // Each listed result value maps to its own TaskBox; for NoFullAccess the
                        // message also suggests turning off the client's cache mode.
                        AddMapiMailboxStoreResult result = m_MigrationDataSet.ExchangeStore.AddExchangeMailbox(newExchangeMailboxForm.NameOrAddress, "", "");
                        if (result.Result == AddMapiMailboxStoreResultEnum.MailboxExists)
                        {
                            TaskBox.Show(this,"Fehler beim Hinzufügen der Mailbox","Die Mailbox existiert bereits in diesem Profile.", "Mailboxname: " + newExchangeMailboxForm.NameOrAddress);
                        }
                        else if (result.Result == AddMapiMailboxStoreResultEnum.MailboxNotFound)
                        {
                            TaskBox.Show(this,"Fehler beim Hinzufügen der Mailbox", "Die Mailbox wurde nicht gefunden.", "Mailboxname: " + newExchangeMailboxForm.NameOrAddress);
                        }
                        else if (result.Result == AddMapiMailboxStoreResultEnum.NoFullAccess)
                        {
                            TaskBox.Show(this,"Fehler beim Hinzufügen der Mailbox", "Es besteht kein kompletter Zugriff auf die Mailbox.", "Mailboxname: " + newExchangeMailboxForm.NameOrAddress + Environment.NewLine + Environment.NewLine + "Versuchen Sie bitte (sofern noch nicht geschehen), den Cache-Modus von Outlook zu deaktivieren.");
                        }
                        else if (result.Result == AddMapiMailboxStoreResultEnum.Exception)
                        {
                            TaskBox.Show(this,"Fehler beim Hinzufügen der Mailbox", "Die Mailbox konnte nicht hinzugefügt werden. Es trat ein Fehler auf (siehe Log für Details).", "Mailboxname: " + newExchangeMailboxForm.NameOrAddress);
                        }
                        else if (result.Result == AddMapiMailboxStoreResultEnum.Succeed)
                        {
                            TaskBox.Show(this,"Usermailbox wurde hinzugefügt.", "Die Mailbox wurde erfolgreich hinzugefügt.","Mailboxname: " + newExchangeMailboxForm.NameOrAddress);

                        }
                    }
                    // SetUI also runs when the dialog was cancelled, refreshing the boxes for the
                    // current selection.
                    SetUI();
                    break;
            }
        }

        private void FormInternal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs after FormClosing, so SelectedFolder has already been captured; the null
            // check covers a constructor that got no store collection back.
            if (m_StoresTemporarySession != null)
                m_StoresTemporarySession.Dispose();

        }

        #endregion
    }
}
