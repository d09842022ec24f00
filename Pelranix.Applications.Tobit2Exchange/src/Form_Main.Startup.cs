/*
 * Builds and starts the main ribbon window of the migration tool. The constructor creates a
 * multi-container with four control collections, connects the sheets, detail views and tree views
 * to the migration dataset, and sends progress events to the status label. Form_Main_Load
 * registers the buttons with the user-break helper, selects the first task of the first sequence,
 * closes the welcome form and starts a 500 ms timer. The timer tick and the first Activated event
 * both call ShowProgramStartDialogs, and a flag lets its body run only once. That method handles
 * the update-check setting, the start-problem summary, the start mode and the optional start
 * wizard. CheckForUpdates starts a web read whose result arrives in UpdateReadFromWebCallback,
 * which compares versions, picks a message by license and database state, and may open the
 * download link.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.Database.SheetControls;
using Pelranix.Applications.Tobit2Exchange.Forms;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.Sheet;
using Pelranix.Components.Tools;
using Pelranix.Diagnostics;
using Pelranix.Components;
using Pelranix.Applications.Tobit2Exchange.Properties;
using Pelranix.GlobalInterfaces;

#endregion

namespace Pelranix.Applications.Tobit2Exchange
	{
	public partial class Form_Main : DevComponents.DotNetBar.Office2007RibbonForm
		{
		private EMailReportSettings m_EMailReportSettings = new EMailReportSettings();
		/// <summary>
		/// The setter stores whatever reference it is given, so callers can swap the whole settings
		/// object; nothing here rejects null.
		/// </summary>
		public EMailReportSettings EMailReportSettings { get { return m_EMailReportSettings; } set { m_EMailReportSettings = value; } }


		#region Funktionen für die Steuerung

		/// <summary>
		/// The constructor reads m_Application.MigrationDatabase throughout, so t2EX_App must be
		/// non-null and its database must already be loaded, or a NullReferenceException is thrown
		/// partway through building the form.
		/// </summary>
		public Form_Main(T2exApplication t2EX_App)
			{
			// Must run first, because the designer-created fields used below (version label,
			// navigation panels, context menu bar, buttons) only exist after it.
			InitializeComponent();

			// Paired with ResumeLayout at the end of the constructor, so adding the many docked
			// controls causes one layout pass instead of one per control.
			this.SuspendLayout();

			// Replaces the instance created by the field initializer, so SettingsSetToDefault
			// works on a fresh settings object.
			this.m_EMailReportSettings = new EMailReportSettings();

			SettingsSetToDefault();


			this.m_LblVersionInfo.Text = "T2EX " + Program.ApplicationVersionString;


			#region Initialisierungsfortschritt

			// Each IncreaseProgress call advances the welcome screen by one step with a short
			// text, placed between the construction phases.
			Form_Welcome.IncreaseProgress("initialize userbreak");

			#endregion

			// Abbruch Migration initialisieren
			m_UserbreakMigration = new UserBreak();

			#region Initialisierungsfortschritt

			Form_Welcome.IncreaseProgress("assign applikationsvariable");

			#endregion

			// Applikation zuweisen
			m_Application = t2EX_App;

			#region Initialisierungsfortschritt

			Form_Welcome.IncreaseProgress("start application form");

			#endregion

			// MultiContainer initialisieren 
			m_MultiContainer = new MultiContainerControl();
			m_MultiContainer.Dock = DockStyle.Fill;
			this.Controls.Add(m_MultiContainer);
			// A Fill-docked control at child index 0 is laid out last in WinForms, so the
			// container takes only the space left over by the ribbon, status bar and navigation
			// pane.
			this.Controls.SetChildIndex(m_MultiContainer, 0);

			// The four collections are named from FormMain resource strings and kept in fields,
			// because the selection handlers later fill and switch between them.
			m_MultiControlTobitserver = m_MultiContainer.CreateControlCollection(FormMain.ControlCollectionTobitserver);
			m_MultiControlMigrationSequence = m_MultiContainer.CreateControlCollection(FormMain.ControlCollectionSequence);
			m_MultiControlMigrationTask = m_MultiContainer.CreateControlCollection(FormMain.ControlCollectionTask);
			m_MultiControlMigratedElements = m_MultiContainer.CreateControlCollection(FormMain.ControlCollectionMigratedElement);

			// Ereignis behandler hinzufügen
			m_MultiContainer.ChangesExistChanged += MultiContainer_ChangesExistChanged;

			// Both connection states are copied once at construction, and nothing in this file
			// refreshes these fields afterwards.
			m_ConnectedToTobit = m_Application.MigrationDatabase.CurrentTobitServer.ConnectedToTobit;

			m_ConnectedToMapi = m_Application.MigrationDatabase.MigrationDataSet.ExchangeStore.ConnectedToMapi;

			// Fortschrittbericht verarbeiten
			((IProgressEventsT2Ex)m_Application.MigrationDatabase.CurrentMapiApplication).ProgressOccured += ProgressStandardOccured;
			m_Application.MigrationDatabase.MigrationDataSet.ExchangeFolder.ProgressOccured += ProgressStandardOccured;
			m_Application.MigrationDatabase.MigrationDataSet.TobitFolder.ProgressOccured += ProgressStandardOccured;

			// Die gerade gesetzte Oberflächensprache ist die aktuell verwendete
			SetSelectedLanguageButton(System.Threading.Thread.CurrentThread.CurrentUICulture);

			#region Container Tobitserver

			m_TobitServerDetails = new TobitServerDetails();
			m_MultiControlTobitserver.AddControl(m_TobitServerDetails, FormMain.MultiControlTobitserverDetails, 0);

			// This is the same row that is passed to the sequence sheet below, so the stored
			// selection and the sheet's filter start in agreement.
			m_SelectedTobitServer = m_Application.MigrationDatabase.MigrationDataSet.TobitServer.CurrentTobitServerRow;

			#region Sheet Migrationssequenzen

			// The sheet shows the MigrationSequence table at the current-server detail level. The
			// next line limits it to the current Tobit server row.
			m_SheetMigrationSquence = new MigrationSequenceSheet(null, m_Application.MigrationDatabase.MigrationDataSet.MigrationSequence, MigrationSequenceSheet.DetailLevel.CurrentTobitServerDetails);
			m_SheetMigrationSquence.SetCurrentTobitServer(m_Application.MigrationDatabase.MigrationDataSet.TobitServer.CurrentTobitServerRow);
			m_SheetMigrationSquence.DataCall += SheetMigrationSquence_DataCall;
			m_SheetMigrationSquence.Click += SheetMigrationSquence_Click;

			m_MultiControlTobitserver.AddControl(m_SheetMigrationSquence, FormMain.MultiControlSequenceName, 1);

			#endregion

			#endregion

			#region Container Migrations Sequenzen

			// Hinzufügen des Sheets Details
			m_MigrationSequenceDetails = new MigrationSequenceDetails();
			// The sequence container holds the sequence details plus the task sheet, both at level
			// 2.
			m_MultiControlMigrationSequence.AddControl(m_MigrationSequenceDetails, FormMain.MultiControlSequenceDetails, 1);

			// Behandlung des Ereignisses für den Button Einstellungen in den Details
			m_MigrationSequenceDetails.BtnEditOptionsClicked += MigrationSequenceDetails_BtnEditOptionsClicked;
			m_MigrationSequenceDetails.BtnEditSfaCollectionClicked += MigrationSequenceDetails_BtnEditSfaCollectionClicked;

			// Hinzufügen des Sheets Tasks
			m_SheetMigrationTask = new MigrationTaskSheet(null, m_Application.MigrationDatabase.MigrationDataSet.MigrationTask, MigrationTaskSheet.DetailLevel.CurrentSequenceDetails, false);
			m_SheetMigrationTask.DataCall += SheetMigrationTask_DataCall;
			m_SheetMigrationTask.Click += SheetMigrationTask_Click;

			m_MultiControlMigrationSequence.AddControl(m_SheetMigrationTask, FormMain.MultiControlTaskName, 2);
			#endregion

			#region Container Migrations Task

			// This details instance uses CurrentTaskDetails. A second MigrationTaskDetails with
			// CurrentSequenceDetails is created below for executed tasks, so the two views are
			// configured separately.
			m_MigrationTaskDetails = new MigrationTaskDetails((MigrationTaskDetails.DetailLevel.CurrentTaskDetails));
			m_MultiControlMigrationTask.AddControl(m_MigrationTaskDetails, FormMain.MultiControlTaskDetails, 2);

			// Behandlung des Ereignisses für den Button Einstellungen in den Details
			m_MigrationTaskDetails.BtnEditSfaCollectionClicked += MigrationTaskDetails_BtnEditSfaCollectionClicked;

			#endregion

			#region Container Ausgeführte Tasks

			// ListView zur Anzeige der Migrationsläufe
			m_MigrationExecutionSelectControl = new MigrationExecutionSelectControl(m_Application.MigrationDatabase);
			// Selecting an execution in this control refreshes both the migrated-elements filter
			// and the execution details, through the handler wired next.
			m_MultiControlMigratedElements.AddControl(m_MigrationExecutionSelectControl, FormMain.MultiControlExecutedTasksName, 2);

			// Behandlung des Ereignisses für die ListView zur Anzeige der Migrationsläufe
			m_MigrationExecutionSelectControl.SelectedMigrationExecutionChanged += MigrationExecutionSelectControl_SelectedMigrationExecutionChanged;

			// SplitterPanel zwischen Sheet und Details
			m_MultiControlMigratedElements.AddSplitter();

			// Controls für die Anzeige der Details 
			m_MigrationElementTaskDetails = new MigrationTaskDetails((MigrationTaskDetails.DetailLevel.CurrentSequenceDetails));
			m_MultiControlMigratedElements.AddControl(m_MigrationElementTaskDetails, FormMain.MultiControlExecutedTasksNameDetails, 2);

			m_CurrentMigratedElementDetailsControl = new CurrentMigratedElement();
			m_CurrentMigratedElementDetailsControl.MigrationFinishedAnimationFinished += CurrentMigratedElementDetailsControl_MigrationFinishedAnimationFinished;
			// Unlike the other controls, this one is added with an extra false argument. Its
			// MigrationFinishedAnimationFinished event is handled elsewhere in Form_Main.
			m_MultiControlMigratedElements.AddControl(m_CurrentMigratedElementDetailsControl, FormMain.StartMigration_CurrentMigratedElementHeadline, 2, false);



			// Sheet für die Anzeige der migrierten Elemente
			m_PanelSheetMigratedElements = new Panel();
			// The panel is the host for the migrated-elements view. The PanelEx placed inside it
			// fills the panel and shows the resource text as a centred placeholder.
			m_PanelSheetMigratedElements.Dock = DockStyle.Fill;
			m_MultiControlMigratedElements.AddControl(m_PanelSheetMigratedElements, FormMain.MultiControlMigratedElementsName, 2);
			m_PanelMigratedElementsDeactivated = new PanelEx();
			m_PanelSheetMigratedElements.Controls.Add(m_PanelMigratedElementsDeactivated);
			m_PanelMigratedElementsDeactivated.Dock = DockStyle.Fill;
			m_PanelMigratedElementsDeactivated.Font = new Font("Tahoma", 12);
			m_PanelMigratedElementsDeactivated.Text = FormMain.PanelMigratedElementsDeactivated;
			m_PanelMigratedElementsDeactivated.CanvasColor = SystemColors.Control;
			m_PanelMigratedElementsDeactivated.Style.Alignment = StringAlignment.Center;
			// Vertical gradient (angle 90) from a light blue to CornflowerBlue. Border and text
			// colours come from the colour scheme.
			m_PanelMigratedElementsDeactivated.Style.BackColor1.Color = Color.FromArgb(194, 217, 247);
			m_PanelMigratedElementsDeactivated.Style.BackColor2.Color = Color.CornflowerBlue;
			m_PanelMigratedElementsDeactivated.Style.Border = eBorderType.SingleLine;
			m_PanelMigratedElementsDeactivated.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			m_PanelMigratedElementsDeactivated.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			m_PanelMigratedElementsDeactivated.Style.GradientAngle = 90;
			// Called only after the host panel and its placeholder exist, so the initial on/off
			// state is applied to controls that are already in place.
			SetSheetMigratedElementsOnOff();

			#endregion

			#region SideNav Migrationssequenzbaum

			m_TvMigrationDefinitions = new TreeViewMigrationSequenceTask(m_Application.MigrationDatabase.MigrationDataSet);
			// The tree view gets the m_ContextTreeView menu through the DotNetBar context menu
			// bar. Its selection events are wired next.
			m_ContextMenuBar.SetContextMenuEx(m_TvMigrationDefinitions, m_ContextTreeView);
			m_NavigationPanePanelMigrationDefinitions.Controls.Add(m_TvMigrationDefinitions);
			m_TvMigrationDefinitions.Dock = DockStyle.Fill;
			m_TvMigrationDefinitions.BeforeSelect += TvMigrationDefinitions_BeforeSelect;
			m_TvMigrationDefinitions.SelectedRootChanged += TvMigrationDefinitions_SelectedRootChanged;
			m_TvMigrationDefinitions.SelectedMigrationSequenceChanged += TvMigrationDefinitions_SelectedMigrationSequenceChanged;
			m_TvMigrationDefinitions.SelectedMigrationTaskChanged += TvMigrationDefinitions_SelectedMigrationTaskChanged;

			#endregion

			#region SideNav MigratedFolderTreeview

			// A second tree lists groupware folders in MigratedFolders mode. Its selection event
			// goes to TvMigratedFolders_SelectedTobitFolderChanged.
			m_TvMigratedFolders = new TreeViewGroupwareFolders(m_Application.MigrationDatabase.MigrationDataSet, GroupwareType.MigratedFolders);
			m_PanelMigratedFolderTreeViewMigratedFolders.Controls.Add(m_TvMigratedFolders);
			m_TvMigratedFolders.Dock = DockStyle.Fill;
			m_TvMigratedFolders.SelectedGroupwareFolderChanged += TvMigratedFolders_SelectedTobitFolderChanged;

			#endregion

			// SideNav Migrationssequenzen aktivieren
			m_NavPaneBtnMigrationDefinitions.Checked = true;

			// Runs before ResumeLayout, still inside the suspended-layout block.
			LoadEx2013LoginSettings();

			this.ResumeLayout();
			}

		/// <summary>
		/// Both the migrated-elements filter and the execution details are rebuilt from the
		/// execution rows currently selected in the list.
		/// </summary>
		private void MigrationExecutionSelectControl_SelectedMigrationExecutionChanged(object sender, EventArgs e)
			{
			SetSheetMigratedElementsFilter();
			m_MigrationElementTaskDetails.SetMigrationTaskDetails(m_MigrationExecutionSelectControl.SelectedMigrationExecutionRows);
			}

		private void ProgressStandardOccured(object sender, Pelranix.GlobalInterfaces.ProgressOccuredEventArgs e)
			{
			// Example: message "Reading folders" fired at 14:05 gives "State: Reading folders
			// (14:05)". The time format follows the current culture.
			m_LblStatus.Text = "State: " + e.Message + " (" + e.TimeStampEventFired.ToShortTimeString() + ")";
			}
		
		/// <summary>
		/// Load runs after the constructor, so the UserBreak instance and the tree view already
		/// exist when they are used here.
		/// </summary>
		private void Form_Main_Load(object sender, EventArgs e)
			{
			#region Initialisierungsfortschritt

			Form_Welcome.IncreaseProgress("Initialize controls and enviroment");

			#endregion

			#region Abbruch Migration mit dem Userbreak initialisieren

			// These five buttons are registered as start controls, and m_BtnCancelMigration is
			// registered as the cancel control, with the UserBreak created in the constructor.
			m_UserbreakMigration.AddStartControl_DotNetBar(m_BtnCloseApplication);
			m_UserbreakMigration.AddStartControl_DotNetBar(m_BtnInstallLicense);
			m_UserbreakMigration.AddStartControl_DotNetBar(m_BtnRequestLicense);
			m_UserbreakMigration.AddStartControl_DotNetBar(m_BtnStartMigration);
			m_UserbreakMigration.AddStartControl_DotNetBar(m_BtnShowStartWizard);

			m_UserbreakMigration.AddCancelControl_DotNetBar(m_BtnCancelMigration);

			#endregion

			// Set here so the first Activated event after loading triggers the start dialogs.
			m_FirstTimeActivated = true;

			m_TvMigrationDefinitions.ExpandAll();


			// Wenn ein Task aktiv ist, diesen markieren

			MigrationDataSet.MigrationSequenceRow[] seqs = m_Application.MigrationDatabase.CurrentTobitServer.GetMigrationSequenceRows();
			// Only index 0 of each array is used. With no sequences, or no tasks in the first
			// sequence, nothing is selected.
			if (seqs.Length > 0)
				{
				MigrationDataSet.MigrationTaskRow[] tasks = seqs[0].GetMigrationTaskRows();
				if (tasks.Length > 0)
					m_TvMigrationDefinitions.SelectMigrationTask(tasks[0]);
				}


			SetRibbonBarState();

			#region Initialisierungsfortschritt

			Form_Welcome.IncreaseProgress("close welcome form");

			#endregion

			// DoEvents processes pending window messages so the welcome form is gone before SetUI
			// and the start dialogs run.
			Form_Welcome.CloseFormWelcome();
			Application.DoEvents();

			SetUI();

			// Startup Timer
			m_StartTimer = new Timer();
			m_StartTimer.Tick += StartTimer_Tick;
			// One-shot 500 ms timer: the tick stops it before anything else. Whichever of the tick
			// or the first Activated event comes first runs the dialogs, and the guard flag makes
			// the other call do nothing.
			m_StartTimer.Interval = 500;
			m_StartTimer.Start();
			}
		void StartTimer_Tick(object sender, EventArgs e)
			{
			m_StartTimer.Stop();
			ShowProgramStartDialogs();
			}

		private void Form_Main_Activated(object sender, EventArgs e)
			{
			if (m_FirstTimeActivated)
				{
				m_FirstTimeActivated = false;
				ShowProgramStartDialogs();
				}
			}

		/// <summary>
		/// Zeigt die die Dialoge "Info" ,"Update" und "Start" beim Programmstart an
		/// </summary>
		private void ShowProgramStartDialogs()
			{
			// The flag is set before any dialog opens, so a second call made while a modal dialog
			// is showing returns at once instead of showing the dialogs twice.
			if (!m_ShowProgramStartDialogsExecuted)
				{
				m_ShowProgramStartDialogsExecuted = true;

				// vor dem ersten Start Info- / Updatedialoge zeigen
				switch (Settings.Default.UpdateStartUpSettings)
					{
					case UpdateStartUpSettingsEnum.Online:
						CheckForUpdates();
						break;
					case UpdateStartUpSettingsEnum.NoOnlineCheck:
						break;
					// Covers Question and any other stored value, so an unknown setting also leads
					// to asking the user.
					default:	// UpdateStartUpSettingsEnum.Question
							{
							// CommandButton is the index of the chosen button in
							// FormMain.StartupUpdateCheckButtons. Only indexes 0 to 3 are handled,
							// so any other result leaves the setting unchanged and skips the
							// check.
							TaskDialogResult result = TaskBox.ShowCommand(this, FormMain.StartupUpdateCheckTitle, FormMain.StartupUpdateCheckMainInstruction, FormMain.StartupUpdateCheckContent, FormMain.StartupUpdateCheckExpandedInfo, FormMain.StartupUpdateCheckButtons, TaskBoxIcons.ShieldQuestionGold);

							switch (result.CommandButton)
								{
								case 0:	//Für die Zukunft prüfen
									Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.Online;
									CheckForUpdates();
									break;
								case 1:	//diesmal nicht prüfen, weiterhin fragen
									Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.Question;
									break;
								case 2: //diesmal prüfen, weiterhin fragen
									Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.Question;
									CheckForUpdates();
									break;
								case 3: // eventuell weiterhin manuell prüfen
									Settings.Default.UpdateStartUpSettings = UpdateStartUpSettingsEnum.NoOnlineCheck;
									break;
								}
							break;
							}
					}

				// Zusammenfassung der Startprobleme anzeigen
				StartProblemsSummaryForm frmProblemSummary = new StartProblemsSummaryForm(m_Application.MigrationDatabase);
				if (frmProblemSummary.CheckIfFormIsNeeded())
					frmProblemSummary.ShowDialog(this);

				// StartMode auswerten
				switch (m_Application.StartMode)
					{
					case StartModeEnum.ShowWizard:
						string msg = "Startmode ShowWizard is currently not supported";
						MessageBox.Show(msg);
						break;
					case StartModeEnum.StartConvertDirect:
						msg = "Startmode StartConvertDirect is currently not supported";
						MessageBox.Show(msg);
						break;
					case StartModeEnum.ShowApplication:
						break;
					default:
						ErrorMessageBox.Show("Startfehler", "interner Programmfehler - StartMode unbekannt");
						break;
					}

				// FirstStartGuideWizardShowAtStart auswerten
				if (!frmProblemSummary.CheckIfApplicationCanNotRun() && Settings.Default.FirstStartGuideWizardShowAtStart)
					{
					ShowStartWizard();
					}
				// Puts keyboard focus on the migration tree once all dialogs are closed.
				m_TvMigrationDefinitions.Select();
				}
			}

		private void CheckForUpdates()
			{
			TraceX.WriteLine(Level.Verbose, "updatesearch", "start search");
			m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "Start search";
			// The timeout is 2 * 60 * 1000 = 120000 ms, which is two minutes. The proxy comes from
			// the user settings, and results are delivered to UpdateReadFromWebCallback.
			UpdateInformation.BeginReadFromWeb(new Uri(FormMain.UpdateSearchUrl), Settings.Default.UpdateSearchProxyServerUri, UpdateReadFromWebCallback, this, 2 * 60 * 1000);
			TraceX.WriteLine(Level.Verbose, "updatesearch", "search has executed");
			// This status text can later be overwritten by the callback, which writes its own
			// "search finished" and result texts.
			m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "search has executed";
			Application.DoEvents();
			}
		/// <summary>
		/// A callback function thats treats the read ointment from web.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="updateInformation">The update information.</param>
		/// <param name="exception">The exception.</param>
		private void UpdateReadFromWebCallback(UpdateInformation.ReadFromWebResultEnum result, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.UpdateInformation updateInformation, System.Exception exception)
			{
			// The whole body is wrapped, so any exception in the callback is only traced and never
			// reaches the caller of the callback.
			try
				{
				TraceX.WriteLine(Level.Verbose, "updatesearch", "search callback");
				m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "search finished";
				switch (result)
					{
					case UpdateInformation.ReadFromWebResultEnum.Success:
						// A Success result without data is reported to the user and traced like a
						// failure.
						if (updateInformation == null)
							{
							m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "Error while Update Search.";
							TaskBox.Show(this, "Error while Update Search", "There was an error while trying to download the current T2EX Version file from the internet", "Result: " + result.ToString() + "\nMessage: updateInformation is null");
							TraceX.WriteLine(Level.Error, "updatesearch", "Error while Update Search", result.ToString() + " updateInformation is null", exception);
							}
						else
							{
							// The running application's version is taken from the entry assembly
							// and compared with the web file. The local database version is
							// compared with the web file's database version.
							var asseblyVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
							var databaseVersion = m_Application.MigrationDatabase.GetDatabaseVersion().Version;

							if (updateInformation.T2exVersion > asseblyVersion)
								{
								var text = FormMain.UpdateCheckNewerVersionExistExpandedInfo + Environment.NewLine + result.ToString() + " updateInformation.T2exVersion: " + updateInformation.ToString() + "  current assembly version: " + asseblyVersion.ToString();
								m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "T2EX is NOT up-to-date. Newer version is: " + updateInformation.ToString();
								TraceX.WriteLine(Level.Verbose, "updatesearch", "es wurde eine neuere Version gefunden", text, exception);

								var linkToDownload = FormMain.UpdateCheckNewerVersionExistContent_DownloadLink + Environment.NewLine + Environment.NewLine;
								// Combined with the license state, this flag picks one of six
								// resource texts, which are appended after the download-link text.
								var newDatabaseAvailable = updateInformation.DatabaseVersion > databaseVersion;


								if (m_Application.MigrationDatabase.CurrentTobitServer.GetIsCorrectLicensed())
									{
									var license = m_Application.MigrationDatabase.CurrentTobitServer.GetLicense();
									// An empty result from GetIsCorrectVersion means the license
									// covers the new version. Any other text means it does not.
									// Example: licensed and covered with a newer database gives
									// text 1, and not covered with the same database gives text 4.
									var IsCorrectVersion = MigrationDataSet.TobitServerRow.GetIsCorrectVersion(license, updateInformation.T2exVersion);

									if (string.IsNullOrEmpty(IsCorrectVersion))
										{
										// licensed, new version
										if (newDatabaseAvailable)
											{
											// licensed, new version & new database
											linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_1LicenseMatchDatabaseNotEqual;
											}
										else
											{
											// licensed, new version & no new database
											linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_2LicenseMatchDatabaseEqual;
											}
										}
									else
										{
										// not licensed, new version
										if (newDatabaseAvailable)
											{
											// not licensed, new version & new database
											linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_3LicenseMatchDatabaseNotEqual;
											}
										else
											{
											// not licensed, new version & no new database
											linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_4LicenseNotMatchDatabaseEqual;
											}
										}
									}
								else
									{
									// license invalid
									if (newDatabaseAvailable)
										{
										// Invalid license: only the database comparison decides
										// between texts 5 and 6.
										linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_5LicenseInvalidDatabaseNotEqual;
										}
									else
										{
										linkToDownload += FormMain.UpdateCheckNewerVersionExistContent_6LicenseInvalidDatabaseEqual;
										}
									}

								// Every ##downloadlink## placeholder in the built text is replaced
								// with the URL from the web file.
								linkToDownload = linkToDownload.Replace("##downloadlink##", updateInformation.DownloadUrl);

								var res = TaskBox.ShowCommand(this, FormMain.UpdateCheckNewerVersionExistTitle, FormMain.UpdateCheckNewerVersionExistMainInstructions, linkToDownload, text, FormMain.UpdateCheckNewerVersionExistButtons, TaskBoxIcons.ShieldQuestionGold);
								// Button 0 starts the download. Any other choice just closes the
								// dialog.
								if (res.CommandButton == 0)
									{
									try
										{
										Uri downloadUri;
										// Only absolute http or https addresses pass. A relative
										// path or a file: link throws here, and the catch below
										// turns that into a message with the URL for a manual
										// download.
										if (!Uri.TryCreate(updateInformation.DownloadUrl, UriKind.Absolute, out downloadUri)
											|| (downloadUri.Scheme != Uri.UriSchemeHttp && downloadUri.Scheme != Uri.UriSchemeHttps))
											{
											throw new UriFormatException("Download link is not a http or https address: " + updateInformation.DownloadUrl);
											}
										var ps = new System.Diagnostics.ProcessStartInfo();
										// Shell execute hands the URL to the system's default
										// handler for that scheme, normally the browser.
										ps.UseShellExecute = true;
										ps.FileName = downloadUri.AbsoluteUri;
										System.Diagnostics.Process.Start(ps);
										}
									catch (Exception ex)
										{
										TraceX.WriteLine(Level.Error, "Updatesearch", "Exception beim Processstart des Downloads", updateInformation.DownloadUrl, ex);
										TaskBox.Show(this, "Downloaderror", "Please start download on your own:", updateInformation.DownloadUrl, ex.ToString(), "Downloaderror", TaskBoxButtons.OK, TaskBoxIcons.InformationBlue, TaskBoxIcons.InformationBlue);
										}
									}
								}
							else
								{
								m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "T2EX is up-to-date.";
								TraceX.WriteLine(Level.Verbose, "updatesearch", "keine neuere Version gefunden", result.ToString() + " updateInformation.T2exVersion: " + updateInformation.T2exVersion.ToString() + "  current assembly version: " + asseblyVersion.ToString(), exception);
								}
							}
						break;
					// All four failure results share one path that updates the label, shows a
					// dialog and writes a trace.
					case UpdateInformation.ReadFromWebResultEnum.GeneralException:
					case UpdateInformation.ReadFromWebResultEnum.ResponseCallBackException:
					case UpdateInformation.ReadFromWebResultEnum.ReadCallBackException:
					case UpdateInformation.ReadFromWebResultEnum.TimeOut:
						if (exception == null)
							{
							// A placeholder exception guarantees that exception.Message below can
							// be read even when the reader supplied none.
							exception = new Exception("exception missing");
							}
						m_LblUpdateState.Text = FormMain.StatusBarLabelUpdateState + "Error while Update Search. Result: " + result.ToString() + "Message: " + exception.Message;
						TaskBox.Show(this, "Error while Update Search", "There was an error while trying to download the current T2EX Version file from the internet", "Result: " + result.ToString() + "\nMessage: " + exception.Message);
						TraceX.WriteLine(Level.Error, "updatesearch", "Error while Update Search", result.ToString(), exception);
						break;
					}
				}
			catch(Exception ex)
				{
				// This is the last fallback: the error is written to the trace only, and the user
				// sees nothing.
				TraceX.WriteLine(Level.Error, "Updatesearch", "UpdateReadFromWebCallback.Ende - Exception an einer Stelle, wo eigentlich keine auftreten sollte", ex);
				}
			}

		#endregion
		}
	}
