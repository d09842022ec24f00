/*
 * Converts the items of one Tobit archive folder into Exchange folders reached through MAPI, and
 * records each item's outcome as a migrated element in the migration data set. The constructor
 * opens the source archive, finds the target folder, loads the IDs skipped by incremental
 * migration, optionally empties the target, and creates the folder's own migrated element.
 * ConvertThisFolder then walks every source item: it picks a target folder by item type, creates a
 * migrated element, runs the matching converter and rolls the item's figures into the folder
 * element. Target folders are cached by Outlook item type, and extra ones are created on demand,
 * so all items of one type land in one folder. Dispose releases the source archive and each
 * distinct cached target folder once.
 */
#region Using
using System;
using System.Collections.Generic;

using Pelranix.Applications.Tobit2Exchange.Converter.Items;
using Pelranix.Applications.Tobit2Exchange.Database;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.ExceptionClasses;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tools;
using Pelranix.Diagnostics;
using IItemCollection = Pelranix.Components.Tobit.IItemCollection;
using AccessProblemEventArgs = Pelranix.Components.Tobit.AccessProblemEventArgs;
#endregion

namespace Pelranix.Applications.Tobit2Exchange.Converter {
	/// <summary>
	/// Each instance handles one Tobit folder and its mapped Exchange folder; callers construct it,
	/// call ConvertThisFolder, then Dispose.
	/// </summary>
	public class ConverterFolder : IDisposable {
		readonly MigrationDataSet.MigrationExecutionRow _migrationExecutionRow;
		readonly MigrationDataSet.TobitFolderRow _tobitFolderRow;
		readonly MigrationDataSet.ExchangeFolderRow _outlookFolderRow;
		readonly IArchive _sourceTobitArchive;
		/// <summary>
		/// Item collection of the source archive; ConvertThisFolder enumerates it, and Dispose
		/// releases it before the archive.
		/// </summary>
		readonly IItemCollection _sourceTobitItems;

		/// <summary>
		/// Handed unchanged to every item converter that the switch in ConvertThisFolder creates.
		/// </summary>
		readonly System.IO.DirectoryInfo _tempDir;

		/// <summary>
		/// Raised once for the folder element in the constructor and once per item whose migrated
		/// element survives processing.
		/// </summary>
		public event EventHandler<MigratedElementEventArgs> MigratedElementChanged;

		/// <summary>
		/// The null check keeps raising safe when no handler is attached.
		/// </summary>
		protected void OnMigratedElementChanged(IMigratedElement migratedElement) {
			if (MigratedElementChanged != null) {
				MigratedElementChanged(this, new MigratedElementEventArgs(migratedElement));
			}
		}

		/// <summary>
		/// Raised with null EventArgs after the folder element is created and after each item's
		/// migrated element is created.
		/// </summary>
		public event EventHandler ApplicationDoEventsEvent;

		protected void OnApplicationDoEventsEvent() {
			if (ApplicationDoEventsEvent != null) {
				ApplicationDoEventsEvent(this, null);
			}
		}

		protected void OnApplicationDoEventsEvent(object sender) {
			if (ApplicationDoEventsEvent != null) {
				ApplicationDoEventsEvent(sender, null);
			}
		}

		#region Constructor

		/// <summary>
		/// Throws when the Exchange folder row yields no MAPI folder, so later methods can rely on
		/// _targetMainMapiFolder being set.
		/// </summary>
		public ConverterFolder(
			MigrationDataSet.TobitFolderRow tobitFolderRow,
			MigrationDataSet.ExchangeFolderRow outlookFolderRow,
			MigrationDataSet.MigrationExecutionRow migrationExecutionRow,
			System.IO.DirectoryInfo tempDir) {

			TraceX.WriteSeperator(Level.Info);
			TraceX.WriteSeperator(Level.Info, string.Format("  Neuer Ordner: {0} ", tobitFolderRow.DisplayName));
			TraceX.WriteLine_old(Level.Info, "Orderinfos",
				"TobitDB-ID: " + tobitFolderRow.ID +
				", tobitPath: " + tobitFolderRow.TobitPath +
				", Tobit-ID: " + tobitFolderRow.TobitId +
				", Outlookpfad: " + outlookFolderRow.Path,
				"Migration");
			TraceX.WriteSeperator(Level.Info);

			// The licence result is fixed per Tobit path here and applied later to every item
			// converter of this folder.
			m_IsCorrectLicensed = migrationExecutionRow.GetIsCorrectLicensed(tobitFolderRow.TobitPath);

			_tobitFolderRow = tobitFolderRow;
			_outlookFolderRow = outlookFolderRow;
			_migrationExecutionRow = migrationExecutionRow;
			_tempDir = tempDir;

			// The archive and its items are held for the whole life of the instance and released
			// only in Dispose.
			_sourceTobitArchive = _tobitFolderRow.GetOriginalArchive();
			_sourceTobitItems = _sourceTobitArchive.Items;

			_targetMapiFolders = new Dictionary<OlItemType, IMapiFolder>();
			_targetMainMapiFolder = _outlookFolderRow.GetOriginalMapiFolder();

			// A missing target folder ends construction before any migrated element is created or
			// any item is deleted.
			if (_targetMainMapiFolder == null) {
				TraceX.WriteLine(Level.Error, "Migration", "GetOriginalMapiFolder() gibt null zurück");
				throw new Exception("Auf das Zielordner COM MAPI Objekt kann nicht verwiesen werden (Converter.ConverterFolder.Constructor)");
			}

			_targetMainMapiFolderName = _outlookFolderRow.DisplayName;

			// Incremental migration: the Tobit IDs that earlier runs of this task migrated (fully or
			// partly) successfully; ConvertThisFolder skips these items.
			if (_migrationExecutionRow.Options.IncrementalMigration)
				foreach (var execution in _migrationExecutionRow.MigrationTaskRow.GetMigrationExecutionRows())
					foreach (var element in execution.GetMigratedElementRows())
						if (execution != _migrationExecutionRow && (element.MigrationSuccessState == MigrationSuccessStateEnum.Sucess || element.MigrationSuccessState == MigrationSuccessStateEnum.PartialSucess2))
							m_MigratedBefore.Add(element.TobitElementID);

			// Emptying runs before the main folder is registered, so items written later by this
			// instance are not removed.
			if (_migrationExecutionRow.Options.DeleteTargetFolderBefore) {
				_targetMainMapiFolder.DeleteItems();
			}

			// Registering the main folder first means items whose mapped type equals its default
			// type go straight into it instead of into a new subfolder.
			AddTargetMapiFolder(_targetMainMapiFolder);

			// The folder element keeps a running total of the sizes and error counts of its items,
			// which ConvertThisFolder adds to.
			m_CurrentMigratedFolderElement = _migrationExecutionRow.CreateMigratedElement(
				_tobitFolderRow.TobitId,
				_tobitFolderRow.DisplayName,
				_tobitFolderRow,
				_outlookFolderRow);

			m_CurrentMigratedFolderElement.ElementTypeTobit = DvItemTypes.Folder;
			m_CurrentMigratedFolderElement.MigrationSuccessState = MigrationSuccessStateEnum.NotSet;
			m_CurrentMigratedFolderElement.TobitElementSize = m_CurrentMigratedFolderElement.TobitElementSize;
			OnMigratedElementChanged(m_CurrentMigratedFolderElement);
			OnApplicationDoEventsEvent();
		}
		#endregion


		/// <summary>
		/// Looks up the calendar target only when the run's standard folder assignment has a
		/// "Kalender" key; otherwise m_CalenderFolder keeps its current value.
		/// </summary>
		void SetCalenderFolder() {
			if (_migrationExecutionRow.StandardFolderAssignmentDictionary.ContainsKey("Kalender")) {
				m_CalenderFolder = GetMapiFolderOfCorrectType(DvItemTypes.CalendarItem);
			}
		}

		/// <summary>
		/// Releases the item collection before the archive that owns it.
		/// </summary>
		public void Dispose() {
			if (_sourceTobitItems != null) {
				_sourceTobitItems.Dispose();
			}

			if (_sourceTobitArchive != null) {
				_sourceTobitArchive.Dispose();
			}

			if (m_CalenderFolder != null) {
				m_CalenderFolder.Dispose();
			}

			//Target Mapi Folders
			_targetMainMapiFolder = null;
			// A folder cached under both olMailItem and olPostItem appears twice in the
			// dictionary, so duplicates are collected first and each instance is disposed once.
			var usedFolders = new List<IMapiFolder>();
			foreach (var mapiFolder in _targetMapiFolders.Values) {
				if (usedFolders.Contains(mapiFolder)) {
					continue;
				}
				usedFolders.Add(mapiFolder);
			}
			foreach (var mapiFolder in usedFolders) {
				mapiFolder.Dispose();
			}

		}

		#region ConvertThisFolder
		/// <summary>
		/// The optional calenderFolder is used only for calendar items when
		/// MigrateAllCalItemsToStandardCal is on; otherwise items go to the folder chosen by their
		/// type.
		/// </summary>
		public void ConvertThisFolder(IMapiFolder calenderFolder = null) {

			var converterOptions = _migrationExecutionRow.Options;

			// Counts every non-null item, skipped ones included; it drives the licence limit and
			// the folder count at the end.
			var varItemCounter = 0;
			// Rises by one for each item whose processing throws and falls by one for each item
			// that finishes; 21 consecutive failures push it to 21 and end the folder, while
			// alternating success and failure keeps it at 0 or 1.
			var constParallelExceptionCounter = 0;

			//Alle Items der Tobit-Mailbox durchlaufen
			foreach (IBaseItem sourceTobitItem in _sourceTobitItems) {

				// Items that end in continue skip the counter decrement below, so a skip neither
				// raises nor lowers the failure count.
				try {

					// Null items are counted in neither counter but still reach the decrement
					// below.
					if (sourceTobitItem != null) {
						TraceX.WriteSeperator(Level.Info, "Neues Element");
						TraceX.WriteLine(Level.Info, "Migration", "Elementinfos " + sourceTobitItem.ItemType.ToString(),
							"Tobit-Folder Id: " + _tobitFolderRow.ID +
							", Tobit Item Id: " + sourceTobitItem.Id +
							", Subject: " + sourceTobitItem.Subject);

						varItemCounter++;

						// Already migrated by an earlier run of this task: skipped, but still counted
						// toward the licence item limit.
						if (m_MigratedBefore.Contains(sourceTobitItem.Id)) {
							_migrationExecutionRow.SkippedCounterItems = _migrationExecutionRow.SkippedCounterItems + 1;
							sourceTobitItem.Dispose();
							continue;
						}

						//Event für Componentenprobleme anhängen
						sourceTobitItem.AccessProblemEvent += SourceTobitItem_AccessProblemEvent;

						// Calendar items are dropped here when calendar conversion is off, before
						// a migrated element is created, so they leave no database row and no
						// skipped count.
						if (sourceTobitItem.ItemType == DvItemTypes.CalendarItem && !converterOptions.ConvertCalendar) {
							sourceTobitItem.AccessProblemEvent -= SourceTobitItem_AccessProblemEvent;
							sourceTobitItem.Dispose();
							continue;
						}



						// Every branch here ends either in the passed calenderFolder or in
						// GetMapiFolderOfCorrectType, which may create a new subfolder.
						IMapiFolder targetMapiFolder;
						if (converterOptions.MigrateAllCalItemsToStandardCal && sourceTobitItem.ItemType == DvItemTypes.CalendarItem) {
							if (calenderFolder != null) {
								if (converterOptions.MigrateAllCalItemsToStandardCal && sourceTobitItem.ItemType == DvItemTypes.CalendarItem) {
									targetMapiFolder = calenderFolder;
								} else {
									targetMapiFolder = GetMapiFolderOfCorrectType(sourceTobitItem.ItemType);
								}
							} else {
								targetMapiFolder = GetMapiFolderOfCorrectType(sourceTobitItem.ItemType);
							}
						} else {
							targetMapiFolder = GetMapiFolderOfCorrectType(sourceTobitItem.ItemType);
						}

						//Neues Migrations-Element in der Datenbank anlegen
						m_CurrentMigratedElement = _migrationExecutionRow.CreateMigratedElement(sourceTobitItem.Id, sourceTobitItem.Subject, _tobitFolderRow, _outlookFolderRow);

						m_CurrentMigratedElement.ElementTypeTobit = sourceTobitItem.ItemType;
						m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.NotSet;
						m_CurrentMigratedElement.TobitElementSize = m_CurrentMigratedElement.TobitElementSize + sourceTobitItem.Subject.Length;
						_migrationExecutionRow.MigratedElements = _migrationExecutionRow.MigratedElements + 1;
						// Each created element raises MigratedElements, even if it is later
						// deleted because the item is not migrated.
						OnApplicationDoEventsEvent();

						#region convert, if no null
						//Element-Konvertierung 
						//Prüfen, ob Tobit-Item fehlerhaft ist
						if (sourceTobitItem.GetType() == typeof (ErrorItem)) {

							// The check matches only the exact ErrorItem type; such items get
							// CompleteError with the item's own error text and run no converter.
							var errorItem = sourceTobitItem as ErrorItem;
							m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.CompleteError;
							m_CurrentMigratedElement.ErrorText = errorItem.ErrorText;

							_migrationExecutionRow.ErrorCounterItemsComplete = _migrationExecutionRow.ErrorCounterItemsComplete + 1;

						} else {

							ConverterBasicItem converterBasicItem = null;
							bool convertItemFlag = false;

							ExceptionLine = "Converter.ConverterFolder.ConvertFolder() - switch (sourceTobitItem.ItemType)";
							// Each supported case sets convertItemFlag when its option is on and
							// builds the matching converter; for SMS, TMail, video, audio and TV
							// program items an enabled option throws Unsupported, which reaches
							// the outer catch, and NotSet or unknown types throw FatalError the
							// same way.
							switch (sourceTobitItem.ItemType) {
								case DvItemTypes.MailItem:
									if (_migrationExecutionRow.Options.ConvertMail) {
										convertItemFlag = true;
										var sourceTobitMailItem = sourceTobitItem as IMailItem;

										//Apply Mail Filter
										if (_migrationExecutionRow.Options.CheckMailFilter) {
											// An item sent exactly at the start date still passes,
											// since only earlier times fail.
											if (sourceTobitMailItem.SendTime < _migrationExecutionRow.Options.MailFilter_StartDate) {
												convertItemFlag = false;
											}
											// Adding one day makes the end date inclusive: with an
											// end date at midnight of day D, anything up to
											// midnight starting day D+1 passes, and later items
											// are filtered out.
											if (sourceTobitMailItem.SendTime > _migrationExecutionRow.Options.MailFilter_EndDate.AddDays(1)) {
												convertItemFlag = false;
											}
										}

										if (convertItemFlag) {
											if (sourceTobitMailItem != null)
												converterBasicItem = new ConverterMailItem(sourceTobitMailItem, targetMapiFolder,
													_migrationExecutionRow, m_CurrentMigratedElement, _tempDir);
										}
									}
									break;


								//Contacts
								case DvItemTypes.AddressItem:
									if (_migrationExecutionRow.Options.ConvertContact) {
										convertItemFlag = true;
										var sourceTobitIAddressItem = sourceTobitItem as IAddressItem;

										if (sourceTobitIAddressItem != null)
											converterBasicItem = new ConverterContactItem(
												sourceTobitIAddressItem,
												targetMapiFolder, _migrationExecutionRow, m_CurrentMigratedElement, _tempDir);
									}
									break;


								//Fax
								case DvItemTypes.FaxItem:
									if (_migrationExecutionRow.Options.ConvertFax) {
										convertItemFlag = true;
										var sourceTobitFaxItem = sourceTobitItem as IFaxItem;
										//Apply Mail Filter
										if (_migrationExecutionRow.Options.CheckMailFilter) {
											if (sourceTobitFaxItem.StatusTime < _migrationExecutionRow.Options.MailFilter_StartDate) {
												convertItemFlag = false;
											}
											if (sourceTobitFaxItem.StatusTime >
											    _migrationExecutionRow.Options.MailFilter_EndDate.AddDays(1)) {
												convertItemFlag = false;
											}
										}

										if (convertItemFlag) {
											if (sourceTobitFaxItem != null)
												converterBasicItem = new ConverterFaxItem(
													sourceTobitFaxItem,
													targetMapiFolder, _migrationExecutionRow, m_CurrentMigratedElement,
													_tempDir);
										}
									}
									break;

								//Link
								case DvItemTypes.LinkItem:
									if (_migrationExecutionRow.Options.ConvertLink) {
										convertItemFlag = true;
										var sourceTobitLinkItem = sourceTobitItem as ILinkItem;

										if (sourceTobitLinkItem != null)
											converterBasicItem = new ConverterLinkItem(
												sourceTobitLinkItem,
												targetMapiFolder, _migrationExecutionRow, m_CurrentMigratedElement, _tempDir);
									}
									break;

								//Calendar
								case DvItemTypes.CalendarItem:
									if (_migrationExecutionRow.Options.ConvertCalendar) {
										convertItemFlag = true;
										var sourceTobitCalendarItem = sourceTobitItem as ICalendarItem;
										//Apply Mail Filter
										if (_migrationExecutionRow.Options.CheckMailFilter) {
											if (sourceTobitCalendarItem.StartTime < _migrationExecutionRow.Options.MailFilter_StartDate) {
												convertItemFlag = false;
											}
											if (sourceTobitCalendarItem.StartTime >
											    _migrationExecutionRow.Options.MailFilter_EndDate.AddDays(1)) {
												convertItemFlag = false;
											}
										}


										if (convertItemFlag) {
											if (sourceTobitCalendarItem != null)
												converterBasicItem = new ConverterCalenderItem(
													sourceTobitCalendarItem, targetMapiFolder,
													_migrationExecutionRow, m_CurrentMigratedElement, _tempDir);
										}
									}
									break;

								//Voice
								case DvItemTypes.VoiceMessageItem:
									if (_migrationExecutionRow.Options.ConvertVoice) {
										convertItemFlag = true;
										var sourceTobitVoiceItem = sourceTobitItem as IVoiceItem;
										//Apply Mail Filter
										if (_migrationExecutionRow.Options.CheckMailFilter) {
											if (sourceTobitVoiceItem.StatusTime < _migrationExecutionRow.Options.MailFilter_StartDate) {
												convertItemFlag = false;
											}
											if (sourceTobitVoiceItem.StatusTime >
											    _migrationExecutionRow.Options.MailFilter_EndDate.AddDays(1)) {
												convertItemFlag = false;
											}
										}

										if (convertItemFlag) {
											if (sourceTobitVoiceItem != null)
												converterBasicItem = new ConverterVoiceItem(
													sourceTobitVoiceItem,
													targetMapiFolder, _migrationExecutionRow, m_CurrentMigratedElement,
													_tempDir);
										}
									}
									break;


								//Task
								case DvItemTypes.TaskItem:
									if (_migrationExecutionRow.Options.ConvertTask) {
										convertItemFlag = true;
										var sourceTobitTaskItem = sourceTobitItem as ITaskItem;

										if (sourceTobitTaskItem != null)
											converterBasicItem = new ConverterTaskItem(
												sourceTobitTaskItem,
												targetMapiFolder, _migrationExecutionRow, m_CurrentMigratedElement, _tempDir);
									}
									break;

								case DvItemTypes.NotSet:
									throw new ConverterException(ConverterException.ReasonEnum.FatalError,
										"TobitItemTyp ist unbekannt. Subject: " + sourceTobitItem.Subject);

								//Other Items
								case DvItemTypes.SmsItem:
									if (_migrationExecutionRow.Options.ConvertSms) {
										convertItemFlag = true;
										throw new ConverterException(ConverterException.ReasonEnum.Unsupported,
											"SMS Objekte werden nicht unterstützt. Subject: " + sourceTobitItem.Subject);
									}
									break;

								case DvItemTypes.TMailItem:
									if (_migrationExecutionRow.Options.ConvertTMail) {
										convertItemFlag = true;
										throw new ConverterException(ConverterException.ReasonEnum.Unsupported,
											"TMail Objekte werden nicht unterstützt. Subject: " + sourceTobitItem.Subject);
									}
									break;

								case DvItemTypes.VideoFileItem:
									if (_migrationExecutionRow.Options.ConvertVideo) {
										convertItemFlag = true;
										throw new ConverterException(ConverterException.ReasonEnum.Unsupported,
											"Video Objekte werden nicht unterstützt. Subject: " + sourceTobitItem.Subject);
									}
									break;

								case DvItemTypes.AudioFileItem:
									if (_migrationExecutionRow.Options.ConvertAudio) {
										convertItemFlag = true;
										throw new ConverterException(ConverterException.ReasonEnum.Unsupported,
											"Audio Objekte werden nicht unterstützt. Subject: " + sourceTobitItem.Subject);
									}
									break;

								case DvItemTypes.TvProgramItem:
									if (_migrationExecutionRow.Options.ConvertTvProgram) {
										convertItemFlag = true;
										throw new ConverterException(ConverterException.ReasonEnum.Unsupported,
											"TVProgramm Objekte werden nicht unterstützt. Subject: " + sourceTobitItem.Subject);
									}
									break;

								default:
									throw new ConverterException(ConverterException.ReasonEnum.FatalError,
										"TobitItemTyp ist unbekannt. Subject: " + sourceTobitItem.Subject);
							}


							//convert flag checken - in einigen Fällen muss man
							//das Element wieder aus der Datenbank löschen
							if (!convertItemFlag) {
								//Das aktuelle Element löschen
								if (m_CurrentMigratedElement == null) {
									TraceX.WriteLine(Level.Error, "Migration", "m_CurrentMigratedElement darf hier nicht null sein", "if (!convertItemFlag)");
								} else {
									// Filtered items and types whose option is off have their
									// element deleted and cleared, so the statistics block after
									// the switch skips them and only the skipped counter records
									// them.
									m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.NotSet;
									m_CurrentMigratedElement.ErrorText = "Item must not be migrated";

									m_CurrentMigratedElement.DeleteComplete();
									m_CurrentMigratedElement = null;
								}

								if (_migrationExecutionRow == null) {
									TraceX.WriteLine(Level.Error, "Migration", "m_MigrationExecutionRow darf hier nicht null sein", "if (!convertItemFlag)");
								} else {
									_migrationExecutionRow.SkippedCounterItems = _migrationExecutionRow.SkippedCounterItems + 1;
								}
							} else if (converterBasicItem == null) {
								//Wenn das ConverterItem fehlt
								if (m_CurrentMigratedElement == null) {
									// A wanted item without a converter, for example when the cast
									// to the item interface yields null, is marked CompleteError;
									// it counts toward the folder's complete-error items but not
									// toward ErrorCounterItemsComplete.
									TraceX.WriteLine(Level.Error, "Migration", "m_CurrentMigratedElement darf hier nicht null sein", "else if (converterBasicItem == null)");
								} else {
									m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.CompleteError;
									m_CurrentMigratedElement.ErrorText += "converterBasicItem is null" + Environment.NewLine;
								}
							} else {
								//Ansonsten versuchen, Item zu migrieren
								ExceptionLine = "Converter.ConverterFolder.ConvertThisFolder() - converterBasicItem.IsCorrectLicensed = m_IsCorrectLicensed";
								// The converter receives the licence flag before the limit check
								// below decides whether it runs at all.
								converterBasicItem.IsCorrectLicensed = m_IsCorrectLicensed;

								try {
									// Without a valid licence only the first 10 items of a folder
									// convert while at most 5 folders have been counted; for
									// example the 11th item, or any item once 6 folders are
									// counted, is marked MissingLicenseError and left unconverted.
									if (!m_IsCorrectLicensed && (varItemCounter > 10 || _migrationExecutionRow.MigratedFolders > 5)) {
										m_CurrentMigratedElement.MigrationSuccessState =
											MigrationSuccessStateEnum.MissingLicenseError;
										TraceX.WriteLine(Level.Verbose, "LicenseError", "Element wegen nicht passender Lizenz übergangen",
											"MigratedFolders: " + _migrationExecutionRow.MigratedFolders +
											" ItemCounter this folder:" + varItemCounter);
									} else {
										ExceptionLine =
											 "Converter.ConverterFolder.ConvertThisFolder() - converterBasicItem.ConvertItem()";
										converterBasicItem.ConvertItem();

										// Bytes are added only after a conversion that did not
										// throw, using the element size, which already includes
										// the subject length added earlier.
										_migrationExecutionRow.MigratedBytes = _migrationExecutionRow.MigratedBytes + m_CurrentMigratedElement.TobitElementSize;

										// Partial errors recorded during conversion, for example
										// through the access problem handler, turn the result into
										// PartialSucess2 and raise the run's partial counter.
										if (m_CurrentMigratedElement.PartialErrorCounter == 0) {
											m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.Sucess;
										} else {
											m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.PartialSucess2;
											_migrationExecutionRow.ErrorCounterItemsPartial = _migrationExecutionRow.ErrorCounterItemsPartial + 1;
										}
									}
								} catch (UserBreak.UserBreakException userBreakException) {
									//Nach oben weitergeben
									throw userBreakException;
								} catch (Exception exception) {
									TraceX.WriteLine(Level.Error, "Migration",
										"Converter.ConvertFolder.ConvertThisFolder(): Exception während oder um converterBasicItem.ConvertItem()",
										"ExceptionLine: " + ExceptionLine, exception);


									// An item conversion failure stays inside this item: the
									// element is marked CompleteError, stores the exception text
									// and is saved at once, and the loop goes on.
									m_CurrentMigratedElement.MigrationSuccessState = MigrationSuccessStateEnum.CompleteError;

									m_CurrentMigratedElement.ErrorText += "Error at converterBasicItem.ConvertItem:" + Environment.NewLine + exception;
									m_CurrentMigratedElement.Save();

									_migrationExecutionRow.ErrorCounterItemsComplete = _migrationExecutionRow.ErrorCounterItemsComplete + 1;
								}
								ExceptionLine = "Converter.ConvertFolder.ConvertThisFolder() - converterBasicItem.Dispose()";
								// The converter is disposed after success, licence skip or a
								// caught error alike.
								converterBasicItem.Dispose();
								converterBasicItem = null;
							}
						}
						#endregion

						//Event für Componentenprobleme abhängen
						sourceTobitItem.AccessProblemEvent -= SourceTobitItem_AccessProblemEvent;

						//Items freigeben
						sourceTobitItem.Dispose();

						// The element is null here only when it was deleted as not migrated, so
						// only kept items add to the folder element's totals.
						if (m_CurrentMigratedElement != null) {
							OnMigratedElementChanged(m_CurrentMigratedElement);
							m_CurrentMigratedFolderElement.TobitElementSize = m_CurrentMigratedFolderElement.TobitElementSize + m_CurrentMigratedElement.TobitElementSize;
							m_CurrentMigratedFolderElement.PartialErrorCounter = m_CurrentMigratedFolderElement.PartialErrorCounter + m_CurrentMigratedElement.PartialErrorCounter;

							if (m_CurrentMigratedElement.PartialErrorCounter > 0)
								m_CurrentMigratedFolderElement.PartialErrorItemCounter = m_CurrentMigratedFolderElement.PartialErrorItemCounter + 1;

							if (m_CurrentMigratedElement.MigrationSuccessState == MigrationSuccessStateEnum.CompleteError)
								m_CurrentMigratedFolderElement.CompleteErrorItemCounter = m_CurrentMigratedFolderElement.CompleteErrorItemCounter + 1;
						}
					}

					// Reached only when the item's processing did not throw, so a success lowers
					// the net failure count by one, never below zero.
					if (constParallelExceptionCounter > 0) { constParallelExceptionCounter--; }
				} catch (Exception exception) {
					TraceX.WriteLine(Level.Error, "Migration", "Converter.ConvertFolder.ConvertThisFolder(): Exception im foreach Block über alle Elemente",
						"ExceptionLine: " + ExceptionLine, exception);
					ExceptionLine = "ExceptionLine wurde ausgelesen und per Trace ausgegeben";
					// The counter is raised before the check below, so the 21st net failure is the
					// first to exceed 20.
					constParallelExceptionCounter = constParallelExceptionCounter + 1;


					// The user break is recognised by its full type name, with a plus sign marking
					// the nested class, so a user break rethrown from the inner catch always ends
					// the folder at once.
					if (exception.GetType().ToString() == "Pelranix.Components.Tools.UserBreak+UserBreakException" || constParallelExceptionCounter > 20) {
						// A user break or the 21st net failure rethrows and ends the whole folder
						// conversion. The elements done so far are written first.
						_migrationExecutionRow.MigrationExecutionDataTableOfThisRow.MigrationDataSetOfThisTable.MigratedElement.SaveAll();
						_migrationExecutionRow.Save();
						throw exception;
					}
				}
			} //foreach Item



			//Convert Folder finish
			ExceptionLine = "Converter.ConverterFolder.ConvertThisFolder() - Ende foreach";

			//Änderungen der bearbeiteten Elemente zurückschreiben
			_migrationExecutionRow.MigrationExecutionDataTableOfThisRow.MigrationDataSetOfThisTable.MigratedElement.SaveAll();
			_migrationExecutionRow.Save();


			//Element-Fortschritt-Zusammenfassung
			ExceptionLine = "Converter.ConverterFolder.ConvertThisFolder() - Statistik im MigratedFolderElement pflegen";
			// The folder's final state reads only the totals gathered from its items: complete
			// errors take precedence over partial errors, and a folder with neither is Sucess.
			if ((m_CurrentMigratedFolderElement.CompleteErrorItemCounter) > 0) {
				m_CurrentMigratedFolderElement.MigrationSuccessState = MigrationSuccessStateEnum.AllComplete;
			} else if ((m_CurrentMigratedFolderElement.PartialErrorCounter) > 0) {
				m_CurrentMigratedFolderElement.MigrationSuccessState = MigrationSuccessStateEnum.PartialSucess;
			} else {
				m_CurrentMigratedFolderElement.MigrationSuccessState = MigrationSuccessStateEnum.Sucess;
			}

			ExceptionLine = "Converter.ConverterFolder.ConvertThisFolder() - Demoversions-Folder-Zähler erhöhen";
			// Folders with zero or one counted item do not raise MigratedFolders, so they do not
			// count toward the licence limit of 5 folders.
			if (varItemCounter > 1)
				_migrationExecutionRow.MigratedFolders = _migrationExecutionRow.MigratedFolders + 1;
			// The folder's final state is set after the save above; the last folder of a run has
			// no later save, so it is written here.
			m_CurrentMigratedFolderElement.Save();


		}
		#endregion



		void SourceTobitItem_AccessProblemEvent(object sender, AccessProblemEventArgs e) {
			if (m_CurrentMigratedElement != null) {
				m_CurrentMigratedElement.AddPartialError(e.MemberName + ": " + e.Problem);
			}
		}

		#region +TargetMapiFolders add
		void AddTargetMapiFolder(IMapiFolder mapiFolder) {
			// Dictionary.Add throws when the type is already cached, so callers register a folder
			// only after finding its type missing.
			_targetMapiFolders.Add(mapiFolder.DefaultItemType, mapiFolder);

			// Mail and post items share one folder, so caching under both keys keeps a mail folder
			// from getting an extra post subfolder and the reverse.
			if (mapiFolder.DefaultItemType == OlItemType.olPostItem) {
				_targetMapiFolders.Add(OlItemType.olMailItem, mapiFolder);
			} else if (mapiFolder.DefaultItemType == OlItemType.olMailItem) {
				_targetMapiFolders.Add(OlItemType.olPostItem, mapiFolder);
			}
		}
		#endregion

		IMapiFolder GetMapiFolderOfCorrectType(DvItemTypes sourceType) {
			OlItemType correctFolderType = GetTobitMapiTypeMapping(sourceType);

			// A cached folder is reused, so a new subfolder is created at most once per mapped
			// item type for each instance.
			if (_targetMapiFolders.ContainsKey(correctFolderType)) {
				return _targetMapiFolders[correctFolderType];
			}

			// The new subfolder's name joins the standard folder name for the type, a resource
			// separator string and the main folder's display name, and it is created inside the
			// main target folder.
			string correctFolderTypeName = _targetMainMapiFolder.Application.GetStandardFolderNameOfItemType(correctFolderType);
			IMapiFolder targetMapiFolder = _targetMainMapiFolder.AddFolder(
				 correctFolderTypeName + Pelranix.Applications.Tobit2Exchange.Properties.Resources.ConverterBasicItem_ItemTypeMismatch_InsertStringBetween + _targetMainMapiFolderName,
				correctFolderType);

			// Registering the new folder lets later items of the same type find it in the cache.
			AddTargetMapiFolder(targetMapiFolder);

			return targetMapiFolder;
		}


		OlItemType GetTobitMapiTypeMapping(DvItemTypes sourceType) {
			// Contacts, calendar and task items get their own Outlook types; every other type,
			// unknown ones included, maps to olMailItem, so a fax into a mail main folder needs no
			// new subfolder.
			switch (sourceType) {
				case DvItemTypes.AddressItem:
					return OlItemType.olContactItem;

				case DvItemTypes.CalendarItem:
					return OlItemType.olAppointmentItem;

				case DvItemTypes.MailItem:
					return OlItemType.olMailItem;

				case DvItemTypes.FaxItem:
					return OlItemType.olMailItem;

				case DvItemTypes.LinkItem:
					return OlItemType.olMailItem;

				case DvItemTypes.SmsItem:
					return OlItemType.olMailItem;

				case DvItemTypes.TMailItem:
					return OlItemType.olMailItem;

				case DvItemTypes.VoiceMessageItem:
					return OlItemType.olMailItem;

				case DvItemTypes.TaskItem:
					return OlItemType.olTaskItem;

				default:
					return OlItemType.olMailItem;
			}
		}




		/// <summary>
		/// Prefixes the text with the current local time before storing it, so a later exception
		/// trace shows when the last step began.
		/// </summary>
		public static void SetTraceAndExceptionLine(string text) {
			m_ExceptionLine = DateTime.Now + " - " + text;
			TraceX.WriteLine(Level.Trace, "SetTraceAndExceptionLine", text);
		}

		/// <summary>
		/// Static, so the last recorded step is shared by all instances and by other code that sets
		/// it through the property.
		/// </summary>
		static string m_ExceptionLine = "class ConverterBasicFolder" ;


		/// <summary>
		/// ConvertThisFolder sets this before risky steps and writes it into the trace when an
		/// exception is caught.
		/// </summary>
		internal static string ExceptionLine {
			get { return m_ExceptionLine; }
			set { m_ExceptionLine = value; }
		}



		/// <summary>
		/// Set once in the constructor from the execution row for this folder's Tobit path.
		/// </summary>
		readonly bool m_IsCorrectLicensed;

		/// <summary>
		/// Not readonly because Dispose clears it; the instance it held is also in
		/// _targetMapiFolders and is disposed there.
		/// </summary>
		IMapiFolder _targetMainMapiFolder;
		readonly string _targetMainMapiFolderName;
		/// <summary>
		/// Keyed by Outlook item type; one folder may appear under two keys, which is why Dispose
		/// removes duplicates before disposing.
		/// </summary>
		readonly Dictionary<OlItemType, IMapiFolder>
			_targetMapiFolders;

		/// <summary>
		/// The element of the item being processed; the access problem handler writes partial
		/// errors into it, and it is null after a not-migrated item is deleted.
		/// </summary>
		IMigratedElement m_CurrentMigratedElement;
		/// <summary>
		/// Created once in the constructor and kept for the folder's life; it collects the sizes
		/// and error counts of every kept item.
		/// </summary>
		IMigratedElement m_CurrentMigratedFolderElement;
		/// <summary>
		/// Filled only when incremental migration is on, from elements of other executions of the
		/// same task that ended in Sucess or PartialSucess2.
		/// </summary>
		readonly HashSet<string> m_MigratedBefore = new HashSet<string>();

		/// <summary>
		/// Filled only by SetCalenderFolder and disposed separately in Dispose.
		/// </summary>
		IMapiFolder m_CalenderFolder;
	}
}
