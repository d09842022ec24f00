using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using DevComponents.DotNetBar;
using System.Media;
using Pelranix.Components;
using Pelranix.Diagnostics;
using Pelranix.Applications.Tobit2Exchange.Database.MigrationDataSetTableAdapters;
using Pelranix.Applications.Tobit2Exchange.Database.Forms;
using Pelranix.Applications.Tobit2Exchange.Database.Controls;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Components.Tools;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.Forms;
using Pelranix.Applications.Tobit2Exchange.Forms.Wizard;
using Pelranix.Applications.Tobit2Exchange.Forms.Wizard.FirstStartGuide;
using System.Security.Cryptography;
using System.Globalization;

namespace Pelranix.Applications.Tobit2Exchange
{
	// Hauptprogrammfenster von Tobit2Exchange
	/// <summary>
	/// Das Hauptfenster des T2EX Programmes.
	/// Ist die <see cref="PelranixApplication"/> ein initialisiert und öffnet dieses das Hauptfenster.
	/// </summary>
	public partial class Form_Main
	{
		//Das Hauptprogrammfenster ruft vor dem Schließen eine Nachfrage nach Änderungen auf, falls solche vorhanden sind
		private void Form_Main_FormClosing( object sender, FormClosingEventArgs e )
		{
			//Bei Änderungen Nachfrage ausgeben
			if( m_MultiContainer.ChangesExist )
			{
				//CommandButtons bei TaskBox Speichern bzw Verwerfen und Schließen
				TaskDialogResult tdlgRes = TaskBox.ShowCommand( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.SaveChanges
					, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.ThereAreChanges, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.WhatShouldHappened
					, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.TaskBoxButtonsSaveChangesOrCloseProgram, TaskBoxIcons.ShieldBlue );
				
				//Änderung speichern
				if( tdlgRes.CommandButton == 0 )
					m_MultiContainer.SaveChanges();

				//Änderungen verwerfen
				else if( tdlgRes.CommandButton == 1 )
					m_MultiContainer.RejectChanges();

				//Programmschließen canceln
				else
					e.Cancel = true;
			}

			//Bei laufender Migration Hinweis geben
			if( m_Application.MigrationStarted == true )
			{
				e.Cancel = true;
				TaskBox.Show( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.MigrationIsActive, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.FinishMigration, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.FinishMigrationPlease,
					TaskBoxButtons.OK, TaskBoxIcons.InformationBlue );
			}

			//Größe und Status des Formulars speichern
			SettingsSave();
		}

		private void SettingsSave()
		{
		    Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainSize = Size;
            Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainWindowState = WindowState;

			//Migration bei Datensätzen
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowMigratedElementsSheet = m_BtnMigratedFoldersShowSheetMigratedElements.Checked;
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowOnlyElementsWithErrors = m_BtnMigratedFoldersShowOnlyElementsWithErrors.Checked;
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowSubFolders = m_BtnMigratedFolderShowSubFolders.Checked;

            // Breite des Navigationsbereichs
            Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.m_NavigationPaneWidth = m_NavigationPane.Width;
			
			//TraceX Einstellungen
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.TraceXTraceOutputLevel = TraceX.TraceOutputLevel;
			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.TraceXOutputStackTrace = TraceX.OutputStackTrace;

			Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.Save();
		}

        public void LoadEMailSettingsToEMailSettingsInstance()
        {
            if( m_EMailReportSettings != null )
                if( Properties.Settings.Default.ReportEmailIfCanceled || Properties.Settings.Default.ReportEmailIfFailed || Properties.Settings.Default.ReportEmailIfFinished )
                    if( Properties.Settings.Default.ReportEmailSender != null && Properties.Settings.Default.ReportEmailSmtpServer != null && Properties.Settings.Default.ReportEmailReceiver != null )
                        try
                        {
                            m_EMailReportSettings.AuthenticationRequired    = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailAuthenticationRequired;
                            m_EMailReportSettings.EMailIfCanceled           = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailIfCanceled;
                            m_EMailReportSettings.EMailIfFailed             = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailIfFailed;
                            m_EMailReportSettings.EMailIfFinished           = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailIfFinished;
                            m_EMailReportSettings.Password                  = DecryptString( Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailPassword );
                            m_EMailReportSettings.Port                      = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailSmtpPort;
                            m_EMailReportSettings.Receiver                  = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailReceiver;
                            m_EMailReportSettings.Sender                    = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailSender;
                            m_EMailReportSettings.SmtpServer                = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailSmtpServer;
                            m_EMailReportSettings.Username                  = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailUsername;
                            m_EMailReportSettings.UseSsl                    = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.ReportEmailUseSsl;
                        }
                        catch( Exception ex )
                        {
                            TraceX.WriteLine( Pelranix.Diagnostics.Level.Error, "Exception while LoadEMailSettingsToEMailSettingsInstance.", ex.ToString() );
                        }
        }

        private string EncryptString( string text )
        {
            byte[] plaintext = System.Text.Encoding.UTF8.GetBytes( text );

            SymmetricAlgorithm crypto = SymmetricAlgorithm.Create();
            MemoryStream memoryStream = new MemoryStream();
            
            CryptoStream cryptoStream = new CryptoStream( memoryStream,
                crypto.CreateEncryptor(
                System.Text.Encoding.ASCII.GetBytes( ConstEncryptionKey ),
                System.Text.Encoding.ASCII.GetBytes( ConstRgbIV ) ), CryptoStreamMode.Write );
            
            cryptoStream.Write( plaintext, 0, plaintext.Length );
            cryptoStream.Close();

            return Convert.ToBase64String( memoryStream.ToArray() );
        }

        private string DecryptString( string text )
        {
            byte[] toDecryptArray = Convert.FromBase64String( text );
            MemoryStream memoryStream = new MemoryStream();

            SymmetricAlgorithm crypto = SymmetricAlgorithm.Create();
            byte[] rgbIV = System.Text.Encoding.ASCII.GetBytes( ConstRgbIV );
            byte[] key = System.Text.Encoding.ASCII.GetBytes( ConstEncryptionKey );

            CryptoStream cryptoStream = new CryptoStream( memoryStream, crypto.CreateDecryptor( key, rgbIV ), CryptoStreamMode.Write );
            
            cryptoStream.Write( toDecryptArray, 0, toDecryptArray.Length );
            cryptoStream.Close();
            
            return System.Text.Encoding.UTF8.GetString( memoryStream.ToArray() );
        }

		private void SettingsSetToDefault()
		{
            WindowState = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainWindowState;

            if( WindowState == System.Windows.Forms.FormWindowState.Normal )
                Size = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainSize;
            
            //Migration bei Datensätzen
            m_BtnMigratedFoldersShowSheetMigratedElements.Checked = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowMigratedElementsSheet;
            m_BtnMigratedFoldersShowOnlyElementsWithErrors.Checked = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowOnlyElementsWithErrors;
            m_BtnMigratedFolderShowSubFolders.Checked = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.BtnMigratedFolderShowSubFolders;

            // Breite des Navigationsbereichs
            m_NavigationPane.Width = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.m_NavigationPaneWidth;
			
			TraceX.TraceOutputLevel = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.TraceXTraceOutputLevel;
			TraceX.OutputStackTrace = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.TraceXOutputStackTrace;
		}

		private void MultiContainer_ChangesExistChanged( object sender, EventArgs e )
		{
			SetContentChangedStates();
		}

		//TvMigrationDefinitions
		//Before Select wird ein Nachfragedialog aufgerufen falls Daten geändert wurden
		private void TvMigrationDefinitions_BeforeSelect( object sender, TreeViewCancelEventArgs e )
		{
			//Änderungen vorhanden, Nachfragen
			if( m_MultiContainer.ChangesExist )
			{
				//CommandButtons bei TaskBox Speichern bzw Verwerfen
				TaskDialogResult tdlgRes = TaskBox.ShowCommand( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.SaveChanges
					, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.ThereAreChanges, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.WhatShouldHappened, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.TaskBoxButtonsSaveChanges,
					TaskBoxIcons.ShieldBlue );
				
				//Änderungen speichern
				if( tdlgRes.CommandButton == 0 )
					m_MultiContainer.SaveChanges();
					
				//Änderungen verwerfen
				else if( tdlgRes.CommandButton == 1 )
					m_MultiContainer.RejectChanges();
				
				//Selektierung canceln
				else
					e.Cancel = true;
			}
		}

		//Wird durch Click auf eine Wurzel aufgerufen
		private void TvMigrationDefinitions_SelectedRootChanged( object sender, TreeViewMigrationSequenceTask.TreeViewRootEventArgs e )
		{
			// Wurzelbezeichner oben in der Title Bar wechseln
			if( e.SelectedRow != null )
			{
				Text = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainTitleText + e.SelectedRow.Servername;
				
                //aktuellen TobitServer merken
				m_SelectedTobitServer = e.SelectedRow;

				//Selektion der Szenarien und Aufgaben wegnehmen
				m_SheetMigrationSquence.SelectedMigrationSequenceRow	= null;
				m_SelectedMigrationSequence								= null;
				m_SheetMigrationTask.SelectedMigrationTaskRow			= null;
				m_SelectedMigrationTask									= null;
				
				// Anzeigen der gefilterten Listen
				m_SheetMigrationSquence.SetCurrentTobitServer( e.SelectedRow );
				
				// Das Multicontrol, das m_SheetTobitserver enthält, "aufpoppen"
				m_MultiControlTobitserver.Activate();
				
				// UI setzen
				SetUI();
			}
		}

		
		//Wird durch Click auf ein Szenario aufgerufen
		private void TvMigrationDefinitions_SelectedMigrationSequenceChanged( object sender, TreeViewMigrationSequenceTask.TreeViewMigrationSequenceEventArgs e )
		{
			// Szenario-Bezeichner oben in der Title Bar wechseln
			if( e.SelectedRow != null )
			{
				Text = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainTitleText + e.SelectedRow.NameOfSequence;
					
				//aktuelles Szenario merken
				m_SelectedMigrationSequence = e.SelectedRow;

				//keine aktuelle MigrationTask merken
				m_SelectedMigrationTask = null;

				// Filtern der Liste von Migrationsaufgaben, die zu diesem herausgepickten
				// Szenario gehören, und Anzeigen dieser Liste
				m_SheetMigrationTask.SetCurrentMigrationSequence( e.SelectedRow );

				//Selektion der Migrationsaufgabe wegnehmen
				m_SheetMigrationTask.SelectedMigrationTaskRow = null;
				
				// Das Multicontrol, das m_SheetMigrationSquence enthält, "aufpoppen"
				m_MultiControlMigrationSequence.Activate();
				
				// UI setzen
				SetUI();
			}
		}

		//Wird durch Click auf eine Aufgabe aufgerufen
		private void TvMigrationDefinitions_SelectedMigrationTaskChanged( object sender, TreeViewMigrationSequenceTask.TreeViewMigrationTaskEventArgs e )
		{
			//Migrationsaufgaben-Bezeichner oben in der Title Bar wechseln
			if( e.SelectedRow != null )
			{
				Text = Pelranix.Applications.Tobit2Exchange.Properties.Settings.Default.FormMainTitleText + e.SelectedRow.NameOfTask;
					
				//aktuelle Migrationsaufgabe merken
				m_SelectedMigrationTask = e.SelectedRow;
				
				//aktuelles Szenario merken
				m_SelectedMigrationSequence = e.SelectedRow.MigrationSequenceRow;

				//Das Multicontrol, das m_SheetMigrationTask enthält, "aufpoppen"
				m_MultiControlMigrationTask.Activate();
				
				//UI aktuallisieren
				SetUI();
			}
		}
		
		private void SheetMigrationTask_DataCall( object sender, Pelranix.Components.Sheet.SheetRecordEventArgs ea )
		{
			// Das aktuell am Sheet selektierte MigrationTask-Item in der TreeView markieren,
			// dort wird alles elementeweitere geregelt
			m_TvMigrationDefinitions.SelectMigrationTask( m_SheetMigrationTask.SelectedMigrationTaskRow );
				
			//UI aktuallisieren
			SetUI();
		}

		private void SheetMigrationTask_Click( object sender, EventArgs e )
		{
			if( m_SheetMigrationTask.SelectedMigrationTaskRow != null )
            {
				m_SelectedMigrationTask = m_SheetMigrationTask.SelectedMigrationTaskRow;
                SetUI();
            }
		}
		
		private void SheetMigrationSquence_DataCall( object sender, Pelranix.Components.Sheet.SheetRecordEventArgs ea )
		{
			// Das aktuell am Sheet selektierte MigrationSequence-Item in der TreeView markieren,
			// dort wird alles elementeweitere geregelt
			m_TvMigrationDefinitions.SelectMigrationSequence( m_SheetMigrationSquence.SelectedMigrationSequenceRow );
				
			//UI aktuallisieren
			SetUI();
		}

		private void SheetMigrationSquence_Click( object sender, EventArgs e )
		{
			if( m_SheetMigrationSquence.SelectedMigrationSequenceRow != null )
			{
				m_SelectedMigrationSequence = m_SheetMigrationSquence.SelectedMigrationSequenceRow;
				SetUI();
			}
		}

		//Setzt die Applikation auf the gewünschte Sprache
		//Bei einem Konflikt zwischen Anwender und Programmsprache, wird nachgefragt ob die Sprache gewechselt werden soll
		private void SetLanguage( string twoLetterISOLanguageName )
		{
			CultureInfo newCultureInfo = new CultureInfo( twoLetterISOLanguageName, true );

			if( ( FormConfirmLanguageSelection.ShowDialog( this, newCultureInfo ) == DialogResult.OK ) )
			{
				SetSelectedLanguageButton( newCultureInfo );
			}
		}

		private void SetSelectedLanguageButton( CultureInfo cultureInfo )
		{
			m_BtnSelectLanguageGermany.Checked = false;
			m_BtnSelectLanguageUnitedKingdom.Checked = false;
			m_BtnSelectLanguagePoland.Checked = false;
			m_BtnSelectLanguageNetherland.Checked = false;
			
			if( cultureInfo.TwoLetterISOLanguageName == "de" )
			{
				m_BtnSelectLanguageGermany.Checked = true;
			}
			else if( cultureInfo.TwoLetterISOLanguageName == "en" )
			{
				m_BtnSelectLanguageUnitedKingdom.Checked = true;
			}
			else if( cultureInfo.TwoLetterISOLanguageName == "pl" )
			{
				m_BtnSelectLanguagePoland.Checked = true;
			}
			else if( cultureInfo.TwoLetterISOLanguageName == "nl" )
			{
				m_BtnSelectLanguageNetherland.Checked = true;
			}
		}

		//Startet den Wizard
		//Bearbeitet der Anwender eine Aufgabe im WizardModus und bricht dann den Wizard ab, wird die Eingabe verworfen
		//Beim Beenden des Wizards werden die Settings der MigrationTask gespeichert.
		private void StartWizard( MigrationDataSet.MigrationTaskRow migrationTask )
		{
			// Keine Migrationsaufgabe vorhanden, Meldung ausgeben und ignorieren
			if( migrationTask == null )
			{
				ShowTaskBoxSelectMigrationTask();
				return;
			}

			// Wizard anstossen
			DialogResult wizardResult = new WizardForm( m_Application, migrationTask ).ShowDialog( this );
			if( wizardResult == DialogResult.OK )
			{
				// Änderungen an der Migrationsaufgabe Speichern
				migrationTask.Save();
				SetUI();

				// Migration starten
                StartMigration( migrationTask );
			}
			//Eingabe mit "Nein" beenden, d.h. OK ohne START :-)
			else if( wizardResult == DialogResult.No )
			{
				// Änderungen an der Migrationsaufgabe Speichern
				migrationTask.Save();
			}
			// Änderungen an der Migrationsaufgabe verwerfen
			else
			{
				migrationTask.Undo();
			}
			SetUI();
		}

		private void SetUI()
		{
			//Um doppeltes setzen der Methode zu vermeiden, da es nicht nur von Control_Event aufgerufen wird
			m_IsInSetUI = true;

			//UI setzen
			m_RibbonControlMain.SuspendLayout();
			m_RibbonPaneDatabase.SuspendLayout();
			( ( System.ComponentModel.ISupportInitialize )m_StatusBar ).BeginInit();
			m_NavigationPane.SuspendLayout();
			this.SuspendLayout();

			// MultiContainer und TreeView freigeben, falls eine Verbindung mit Tobit besteht.
			m_NavigationPane.Enabled = m_ConnectedToTobit && m_ConnectedToMapi;
			m_MultiContainer.Enabled = m_ConnectedToTobit && m_ConnectedToMapi;
						
			//Alert Ordner Ribbonbar freigeben
			m_RibbonPaneDatabase.Enabled = m_ConnectedToTobit && m_ConnectedToMapi;
			
			// Den Zustand der Buttons setzen
			SetButtonState();
			
			// Migrations Details setzen
			m_TobitServerDetails.SetTobitServerDetails( m_Application.MigrationDatabase.CurrentTobitServer
				, m_Application.MigrationDatabase.CurrentClientMachine );
			m_MigrationSequenceDetails.SetMigrationSequenceDetails( m_SelectedMigrationSequence );
			m_MigrationTaskDetails.SetMigrationTaskDetails( m_SelectedMigrationTask );
            if( m_SelectedMigrationTask != null && m_SelectedMigrationTask.Active )
			{
				m_BtnMigrationTaskIsActive.Checked = true;
                m_BtnMigrationTaskIsActive.Text = Pelranix.Applications.Tobit2Exchange.Properties.FormMain.Active;
			}
			else
            {
				m_BtnMigrationTaskIsActive.Checked = false;
                m_BtnMigrationTaskIsActive.Text = Pelranix.Applications.Tobit2Exchange.Properties.FormMain.NotActive;
            }

			// Status setzen
			m_LblStatus.Text = "  Status: ";
			if( m_ConnectedToTobit == true )
				m_LblStatus.Text += "Tobit: okay, ";
			else
				m_LblStatus.Text += "Tobit: Fehler, ";
			if( m_ConnectedToMapi == true )
				m_LblStatus.Text += "MAPI: okay, ";
			else
				m_LblStatus.Text += "MAPI: Fehler, ";
			
			// Saveknopf
			SetContentChangedStates();
			
			m_RibbonControlMain.ResumeLayout( false );
			m_RibbonControlMain.PerformLayout();
			m_RibbonPaneDatabase.ResumeLayout( false );
			( ( System.ComponentModel.ISupportInitialize )m_StatusBar ).EndInit();
			m_NavigationPane.ResumeLayout( false );
			this.ResumeLayout( false );
			
			//UI Reset
			m_IsInSetUI = false;

		}


		//Macht die Buttons, die auf ein Änderungsspeichern hinweisen an und aus, je nachdem ob Änderungen vorgenommen wurden oder nicht
		private void SetContentChangedStates()
		{
			//Änderungen schon im Ribbon canceln
			m_BtnSaveQat.Enabled = m_MultiContainer.ChangesExist;
			m_BtnRejectChanges.Enabled = m_MultiContainer.ChangesExist;
		}

		public void SetButtonState()
		{
			// sind wir im Daten-Ordner ("Szenarien und Aufgaben")?
			bool InDatenordner = m_NavigationPanePanelMigrationDefinitions.Visible;

			// Buttons entsprechend aktiviert
			bool EnableMigrationTaskButtons			= false;
			bool EnableMigrationSequenceButtons		= false;
			bool EnableMigrationSequenceDeleteButton= false;

			if( InDatenordner == true && m_SelectedMigrationSequence != null )
				EnableMigrationSequenceButtons = true;

			if( InDatenordner == true && m_SelectedMigrationTask != null )
				EnableMigrationTaskButtons = true;

			//Deletebutton für Szenarien muss dazu extra noch aktiv sein
			if( EnableMigrationSequenceButtons && !EnableMigrationTaskButtons )
				EnableMigrationSequenceDeleteButton = true;

			//Prüfung auf laufende Migration
			bool migrationActive = m_Application.MigrationStarted;
				
			m_RibbonBarMigrationSzenario.Enabled		= InDatenordner;
			m_RibbonBarMigrationTask.Enabled			= InDatenordner;

			m_BtnCreateMigrationSequence.Enabled		= true;
			m_BtnMigrationSequenceDelete.Enabled		= EnableMigrationSequenceDeleteButton;
			m_BtnEditMigrationSzenario.Enabled			= EnableMigrationSequenceDeleteButton;
			m_BtnInstallLicense.Enabled					= !migrationActive;

			m_BtnMigrationTaskEditCommon.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskEditOptions.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskEditSource.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskEditStandardAssignment.Enabled = EnableMigrationTaskButtons;
			m_BtnMigrationTaskEditTarget.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskEditWithWizard.Enabled	= EnableMigrationTaskButtons;

			m_BtnMigrationTaskEditCommon.Enabled			= EnableMigrationTaskButtons;

			m_BtnMigrationTaskOption.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskDelete.Enabled		= EnableMigrationTaskButtons;
			m_BtnMigrationTaskNew.Enabled			= EnableMigrationSequenceButtons;
			m_BtnMigrationTaskIsActive.Enabled		= EnableMigrationTaskButtons;

			m_BtnRequestLicense.Enabled				= !migrationActive;
			m_BtnStartMigration.Enabled				= !migrationActive;
			m_BtnStartTobitFolderInventory.Enabled	= !migrationActive;
		}

		private void StartMigration( MigrationDataSet.MigrationTaskRow migrationTask )
		{
			StartMigration( null, migrationTask );
		}
		
		private void StartMigration( MigrationDataSet.MigrationSequenceRow migrationSequence )
		{
			bool cancel = false;

			//Änderungen vorhanden, Nachfragen
			if( m_MultiContainer.ChangesExist )
			{
				//CommandButtons bei TaskBox Speichern bzw Verwerfen
				TaskDialogResult tdlgRes = TaskBox.ShowCommand( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.SaveChanges
					, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.ThereAreChanges, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.WhatShouldHappened,
					Pelranix.Applications.Tobit2Exchange.Properties.FormMain.TaskBoxButtonsSaveChanges, TaskBoxIcons.ShieldBlue );
				
				//Änderungen speichern
				if( tdlgRes.CommandButton == 0 )
				{
					m_MultiContainer.SaveChanges();
					cancel = false;
				}

				//Änderungen verwerfen
				else if( tdlgRes.CommandButton == 1 )
				{
					m_MultiContainer.RejectChanges();
					cancel = false;
				}

				//Aktuellen Vorgang canceln
				else
					cancel = true;
			}

			if( cancel == false )
				StartMigration( migrationSequence, null );
		}

		private void StartMigration( MigrationDataSet.MigrationSequenceRow migrationSequence, MigrationDataSet.MigrationTaskRow migrationTask )
		{
			bool userbreak = false;
			bool runStarted = false;
			m_Application.MigrationFailed = false;
			try
			{
                // Auswahl der migrierten Elemente zurück stellen
				m_BtnMigratedFoldersShowSheetMigratedElements.Checked = false;
				SetSheetMigratedElementsOnOff();

				// Schalter für Migrationsabbruch zurücksetzen
				m_UserbreakMigration.Start();

                // Zeige Control mit Details zu den migrierten Elementen an
                this.m_NavPaneBtnMigrationElements.Checked = true;

				// Zeige AniamtionCanvas mit Migrationsergebnissen als "Summary" an, damit der Nutzer
				// dies registriert und schließt.
                m_MultiControlMigratedElements.SetPanelExpanded( this.m_CurrentMigratedElementDetailsControl, true );

                // StartMigration vom Szenario aus auf
	            if( migrationSequence != null )
	            {
	                // Starte die Migration vom Dialog StartMigrationDialog aus, dieser Filtert die Migrationsaufgaben
					// nach aktiven und checkt auf Duplikate.
	                if( new StartMigrationSummaryForm( migrationSequence ).ShowDialog( this ) == DialogResult.Yes ) 
	                {
						 runStarted = true;
				         m_Application.StartMigration( migrationSequence, m_UserbreakMigration );
	                }
	            }

	            // StartMigration von der Maske aus auf
				else if( migrationTask != null )
				{
					runStarted = true;
					m_Application.StartMigration( migrationTask, m_UserbreakMigration );
				}

                // StartMigration vom Szenario aus auf, MigrationTask aber ist NULL
                else
                {
                    ShowTaskBoxSelectMigrationSequence();
                }
			}

			catch( UserBreak.UserBreakException )
			{
				userbreak = true;
				// Die Migration ist zu Ende: das Panel zeigt das, bevor die Abbruchmeldung wartet.
				m_CurrentMigratedElementDetailsControl.StartMigrationFinishedAnimation();

                // E-Mails versenden 
                LoadEMailSettingsToEMailSettingsInstance();
                if( m_EMailReportSettings.EMailIfCanceled )
                {
                    EMailReport.SendReport( "T2EX: Migration canceled", "The migration was canceled by user.", m_EMailReportSettings, false );
                }
                
				UserBreak.ShowUserBreakMessageBox();
			}
			finally
			{
                SetUI();

                try
                {
                    LoadEMailSettingsToEMailSettingsInstance();
                    if( runStarted && !userbreak && !m_Application.MigrationFailed && m_EMailReportSettings.EMailIfFinished )
                    {
                        EMailReport.SendReport( "T2EX: Migration successful", "T2EX migration ended successfully.", m_EMailReportSettings, false );
                    }
                    if( runStarted )
                        PlayEndSound();
                }
                catch( Exception ex )
                {
                    TraceX.WriteLine( Pelranix.Diagnostics.Level.Error, "Migration",
                        "PlayEndSound am Ende der Migration wirft eine Exception", ex );
                }

				if( !runStarted )	// declined or nothing chosen: the panel goes back without an end
					CurrentMigratedElementDetailsControl_MigrationFinishedAnimationFinished( this, EventArgs.Empty );
				else if( !userbreak )	// after a cancel the catch above has shown the end already
					m_CurrentMigratedElementDetailsControl.StartMigrationFinishedAnimation();

				if( runStarted )
					CloseAfterMigration( migrationSequence ?? migrationTask.MigrationSequenceRow );
			}
		}

		private void CurrentMigratedElementDetailsControl_MigrationFinishedAnimationFinished( object sender, EventArgs e )
		{
			m_MultiControlMigratedElements.SetPanelExpanded( this.m_CurrentMigratedElementDetailsControl, false );
			if( m_UserbreakMigration != null )
			{
				m_UserbreakMigration.Stop();
			}
		}

		private void PlayEndSound()
		{
			try
			{
				// Sound vor Migrationsende einbinden
				SoundPlayer migrationEndSnd = new SoundPlayer( Properties.Resources.fertig );
	            migrationEndSnd.Play();
                migrationEndSnd.Dispose();
			}
			catch( Exception ex )
			{
				TraceX.WriteLine( Pelranix.Diagnostics.Level.Error, "Migration", "Exception at PlayEndSound", "", ex ); 
			}
		}

        private void CloseApplication()
        {
            this.Close();
        }

		/// <summary>
		/// Closes the program after a run when it was started with /c or the run's sequence asks for it,
		/// after the delay of /d.
		/// </summary>
		private void CloseAfterMigration( MigrationDataSet.MigrationSequenceRow migrationSequence )
		{
			if( !m_Application.CloseAfterMigration && !migrationSequence.OptionCloseAfterMigration )
				return;
			Timer closeTimer = new Timer();
			closeTimer.Interval = Math.Max( 1, m_Application.CloseDelay * 1000 );
			closeTimer.Tick += delegate { closeTimer.Stop(); CloseApplication(); };
			closeTimer.Start();
		}

		private void ShowStartWizard()
		{
			new FirstStartGuideWizardForm( m_Application.MigrationDatabase ).ShowDialog( this );
		}

		private void ShowCreateLinkDialog()
		{
			try
			{
				Form_Main_CreateLink formMainCreateLink = new Form_Main_CreateLink();
				if( formMainCreateLink.ShowDialog( this ) == DialogResult.OK )
				{
					if( m_SaveFileDialog_Link.ShowDialog( this ) == DialogResult.OK )
					{
						string arguments = string.Empty;
						string fileName = Assembly.GetEntryAssembly().Location;
						if( formMainCreateLink.CloseAfterMigration )
						{
							arguments += "/close ";

							//Verzögerungszeitpunkt in Sekunden ausweisen
							int delayTime = 0;
							try
							{
								delayTime = formMainCreateLink.CloseAfterMigration_DelayTime;
							}
							catch
							{
							}
							if( delayTime > 0 )
							{
								arguments += "/delay:" + delayTime.ToString() + " ";
							}
						}
						if( formMainCreateLink.Start_App )
						{
							arguments += "/application ";
						}
						if( formMainCreateLink.Start_Wizard )
						{
							arguments += "/wizard ";
						}
						// Provoke a string with valid settings file as argument.
						if( File.Exists( formMainCreateLink.SettingsFile ) )
						{
							if( formMainCreateLink.Start_Migration )
							{
								arguments += "/silent ";
							}
							arguments += "/settings:\"" + formMainCreateLink.SettingsFile + "\" ";
						}
						IWshRuntimeLibrary.WshShell shell = new IWshRuntimeLibrary.WshShellClass();

						// Delete link it if exists
						try
						{
							File.Delete( m_SaveFileDialog_Link.FileName );
						}
						catch( UserBreak.UserBreakException exUserBreak )
						{
							throw exUserBreak;
						}
						catch( Exception exLinkOverride )
						{
							ErrorMessageBox.Show( this, "Zugriffsfehler", "Der Link konnte nicht überschrieben werden. Bitte erneut versuchen.\n" + exLinkOverride.ToString(), exLinkOverride );
						}

						//Create shortcut
						IWshRuntimeLibrary.IWshShortcut link = ( IWshRuntimeLibrary.IWshShortcut )shell.CreateShortcut( m_SaveFileDialog_Link.FileName );
						link.TargetPath = fileName;
						link.Arguments = arguments;
						link.Save();
					}
				}
			}
			catch( UserBreak.UserBreakException exUserBreak )
			{
				throw exUserBreak;
			}
			catch( Exception exCreateLink )
			{

				ErrorMessageBox.Show( this, "Verknüpfungsfehler", "Problem beim Erstellen der Verknüpfung.\n\n" + exCreateLink.ToString(), exCreateLink );
			}
		}

		private void ShowInfoDialog()
		{
			new Form_CopyRight( m_SelectedTobitServer ).ShowDialog( this );
		}

		private void ShowLicenseStateDialog()
		{
			new FormLicenseState( m_SelectedTobitServer ).ShowDialog( this );
		}

		private void ShowInstallLicense()
		{
			//TaskBox einblenden, sofern eine gültige Lizenz existiert.
			if( m_Application.MigrationDatabase.CurrentTobitServer.GetIsCorrectLicensed( ( string )null ) == false )
			{
				if( m_OpenFileDialog_TakeLicense.ShowDialog( this ) == DialogResult.OK )
				{
					try
					{
						License license = License.Deserialize( m_OpenFileDialog_TakeLicense.FileName );
						if( license != null )
						{
							m_Application.MigrationDatabase.CurrentTobitServer.SetLicense( license );

							ShowLicenseStateDialog();
						}
					}
					catch( UserBreak.UserBreakException exUserBreak )
					{
						throw exUserBreak;
					}
					catch( Exception exLicenseError )
					{
						ErrorMessageBox.Show( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.LicenseError, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.LicenseCanNotBeLoaded, exLicenseError );
					}
					m_TvMigrationDefinitions.UpdateTobitServerRootNodeText();
					SetUI();
				}
			}
			else if( TaskBox.ShowCommand( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.OverrideLicense, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.LicenseExist, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.TaskBoxLicenseExistWarning, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.TaskBoxLicenseExist, TaskBoxIcons.InformationBlue ).CommandButton == 0 )
			{
				if( m_OpenFileDialog_TakeLicense.ShowDialog( this ) == DialogResult.OK )
				{
					try
					{
						License license = License.Deserialize( m_OpenFileDialog_TakeLicense.FileName );
						if( license != null )
						{
							m_Application.MigrationDatabase.CurrentTobitServer.SetLicense( license );

							ShowLicenseStateDialog();
						}
					}
					catch( UserBreak.UserBreakException exUserBreak )
					{
						throw exUserBreak;
					}
					catch( Exception exLicenseError )
					{
						ErrorMessageBox.Show( this, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.LicenseError, Pelranix.Applications.Tobit2Exchange.Properties.FormMain.LicenseCanNotBeLoaded, exLicenseError );
					}
					m_TvMigrationDefinitions.UpdateTobitServerRootNodeText();
					SetUI();
				}
			}
		}
	}
}
