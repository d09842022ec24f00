using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.EventArgClasses
{	/// <summary>
	/// ReportEventArgc wird genutzt, um an den Client der Komponente (T2:EX)
	/// über Berichtsdinge bekanntzugeben,
	/// die der Client dann auswertet und Informationen auf der Benutzeroberfläche
	/// platziert.
	/// 
	/// überladene Methoden sind nicht thread-safe!
	/// 
	/// </summary>

	public class Report : EventArgs
	{
		#region private const fields

		/// <summary>
		/// The total width that labels are right-aligned to with PadLeft. "Fehlertext: " has 12
		/// characters and gets 18 leading blanks.
		/// </summary>
		private const int PADRIGHT = 30;
		private const char PADCHAR = ' ';

		#endregion

		private string m_ItemSubject = string.Empty;
		private string m_Item_Type = string.Empty;
		private string m_TobitArchive = string.Empty;
		private string m_ExchangeFolder = string.Empty;
		private string m_ExceptionLine = string.Empty;
		private string m_ErrorString = string.Empty;
		private string m_ErrorArgument = string.Empty;
		private Exception m_Exception;
		private TypeEnum m_ReportEventType;

		public string ItemSubject
		{
			get 
			{ 
				return m_ItemSubject;
			}
			set
			{
				m_ItemSubject = value;
			}
		}

		public string Item_Type
		{
			get
			{
				return m_Item_Type;
			}
			set
			{
				m_Item_Type = value;
			}
		}

		/// <summary>
		/// Wird benutz um den name des Tobitarchivs, das der Sache beim Import in den
		/// Exchange-Server gattungsgetreu zuordnet.
		/// </summary>
		public string TobitArchive
		{
			get 
			{ 
				return m_TobitArchive;
			}
			set
			{
				m_TobitArchive = value;
			}
		}

		/// <summary>
		/// Wird benutz um den name des Exchangefolders, das der Sache beim Import in den
		/// Exchange-Server gattungsgetreu zuordnet.
		/// </summary>
		public string ExchangeFolder
		{
			get 
			{ 
				return m_ExchangeFolder;
			}
			set
			{
				m_ExchangeFolder = value;
			}
		}

		/// <summary>
		/// Vom Entwickler einzubindende Eigenschaft, die
		/// Entwicklern beim Fehlersuchen /-analysieren hilft.
		/// Es können Standortinformationen geliefert werden,
		/// wo der Client den Code einzubinden hat.
		/// </summary>
		public string ExceptionLine
		{
			get 
			{ 
				return m_ExceptionLine;
			}
			set
			{
				m_ExceptionLine = value;
			}
		}

		/// <summary>
		/// Vom Entwickler einzubindende Eigenschaft, die
		/// einen Text enthält, welcher auszugeben ist.
		/// </summary>
		public string ErrorString
		{
			get 
			{ 
				return m_ErrorString;
			}
			set
			{
				m_ErrorString = value;
			}
		}

		/// <summary>
		/// Eigenschaft, die den MAPI, Win32 - Exceptionfehler enthält.
		/// </summary>
		public string ErrorArgument
		{
			get 
			{ 
				return m_ErrorArgument;
			}
			set
			{
				m_ErrorArgument = value;
			}
		}

		/// <summary>
		/// .NET Exception. Wird benutzt um die Exception bei Anweisen zum Entwickler 
		/// der T2:EX *.dll mitzuliefern.
		/// </summary>
		public Exception Exception
		{
			get 
			{ 
				return m_Exception;
			}

			set
			{
				m_Exception = value;
			}
		}

		public TypeEnum ReportEventType
		{
			get
			{
				return m_ReportEventType;
			}

			set
			{
				m_ReportEventType = value;
			}
		}

		/// <summary>
		/// Only ExceptionLine is set. Exception stays null, so ToString stops after the label lines
		/// (see below).
		/// </summary>
		public Report(string exceptionLine)
		{
			this.ExceptionLine = exceptionLine;
		}

		/// <summary>
		/// Null strings may be passed. ToString calls Trim on them, which throws and is caught,
		/// which cuts the report short at that field.
		/// </summary>
		public Report(TypeEnum reportEventType, Exception exception, string errorString, 
			string errorArgument, string exchangeFolder, string tobitArchive, string itemType,
			string itemSubject, string exceptionLine)
		{
			this.m_ReportEventType = reportEventType;
			this.ErrorString = errorString;
			this.ErrorArgument = errorArgument;
			this.Exception = exception;
			this.ExchangeFolder = exchangeFolder;
			this.Item_Type = itemType;
			this.ItemSubject = itemSubject;
			this.TobitArchive = tobitArchive;
			this.ExceptionLine = exceptionLine;
		}
		/// <summary>
		/// Diese Methode erzeugt das Ereignisprotokoll-Berichts
		/// zum Anzeigen durch die ETB-Protokoll-Datei bzw.
		/// angrenzende Komponenten.
		/// </summary>
		/// <returns>Ein mehrzeiliger String zum Anzeigen im Ereignisprotokoll.</returns>

		public override string ToString()
		{
			// Builds a framed, multi-line block. Each optional field appears only when its trimmed
			// value is non-empty.
			string returnString = string.Empty;
			try
			{
				returnString += "***************************************************************" + Environment.NewLine;
				switch(m_ReportEventType)
				{
					case TypeEnum.CriticalError:
						returnString += "*************  Kritische Programmabbruch  *********************";
						break;
					case TypeEnum.Error:
						returnString += "*************  Fehler  ****************************************";
						break;
					case TypeEnum.Information:
						returnString += "*************  Information  ***********************************";
						break;
					case TypeEnum.InnerException:
						returnString += "*************  nähere Details der \"inneren Exception\"  ********";
						break;
					case TypeEnum.ItemConvertError:
						returnString += "*************  Konvertierungsfehler  **************************";
						break;
					case TypeEnum.Warning:
						returnString += "*************  Warnung  ***************************************";
						break;
					default:
						returnString += "***************************************************************";
						break;
				}
				returnString += Environment.NewLine;
				if(this.ItemSubject.Trim() != string.Empty)
				{
					returnString += "Element-Betreff: ".PadLeft(PADRIGHT, PADCHAR) + this.ItemSubject + Environment.NewLine;
				}
				if(this.Item_Type.Trim() != string.Empty)
				{
					returnString += "Elementtyp: ".PadLeft(PADRIGHT, PADCHAR) + this.Item_Type + Environment.NewLine;
				}
				if(this.ExchangeFolder.Trim() != string.Empty)
				{
					returnString += "Exchange-Ordner: ".PadLeft(PADRIGHT, PADCHAR)+ this.ExchangeFolder + Environment.NewLine;
				}
				if(this.TobitArchive.Trim() != string.Empty)
				{
					returnString += "Tobitarchiv: ".PadLeft(PADRIGHT, PADCHAR) + this.TobitArchive + Environment.NewLine;
				}
				if(this.ExceptionLine.Trim() != string.Empty)
				{
					returnString += "Ausnahmecodezeile: ".PadLeft(PADRIGHT, PADCHAR) + this.ExceptionLine + Environment.NewLine;
				}
				if(this.ErrorString.Trim() != string.Empty)
				{
					returnString += "Fehlertext: ".PadLeft(PADRIGHT, PADCHAR) + this.ErrorString + Environment.NewLine;
				}
				if(this.ErrorArgument.Trim() != string.Empty)
				{
					returnString += "Fehlerargument: ".PadLeft(PADRIGHT, PADCHAR) + this.ErrorArgument + Environment.NewLine;
				}
				// Throws when no exception was set. The empty catch below then skips the exception
				// lines, but the closing frame line is still appended.
				if(this.m_Exception.ToString().Trim() != string.Empty)
				{
					returnString += "Ausnahmetext: ".PadLeft(PADRIGHT, PADCHAR) + this.m_Exception.ToString() + Environment.NewLine;
				}
				if(this.m_Exception.InnerException != null && this.m_Exception.InnerException.ToString().Trim() != string.Empty)
				{
					returnString += "Ausnahmetext (innere): ".PadLeft(PADRIGHT, PADCHAR) + this.m_Exception.InnerException.ToString() + Environment.NewLine;
				}
			}
			catch
			{
			}
			// Added outside the try, so every report ends with this frame line.
			returnString += "***************************************************************" + Environment.NewLine;
			return returnString;
		}

		/// <summary>
		/// Aufzählung der Ereignisprotokoll - Eintrag - Typen
		/// </summary>
		public enum TypeEnum
		{
			/// <summary>
			/// Informationsereignis, das im Ereignisprotokoll
			/// ausgegeben werden soll.
			/// </summary>
			Information,
			/// <summary>
			/// Das T3040 wird in einem (ITEM)-Element gefunden.
			/// </summary>
			Virus,
			/// <summary>
			/// Der Elementtyp ist nicht (noch nicht) von T2EX unterstützt.
			/// </summary>
			ItemTypeNotSupported,
			/// <summary>
			/// Warnung, die im Ereignisprotokoll ausgegeben werden soll.
			/// </summary>
			Warning,
			/// <summary>
			/// Ein Elementtyp (erwährtes Informatikdeutsch) kann
			/// an dieser Stelle nicht richtig konvertiert werden.
			/// Das Tobitelement kann nicht auf die PATTERNS-Interfaces
			/// adäquat abgebildet werden.
			/// </summary>
			ItemConvertError,
			/// <summary>
			/// Mißgeschick, das die Ausführung des Programmes
			/// verhindert. Der Schwerefehler muß (nach Möglichkeit
			/// in Zusammenarbeit mit dem Entwickler) behoben werden.
			/// </summary>
			Error,
			/// <summary>
			/// Tritt ein, wenn das Programm nicht mehr weiterbetrieben werden kann.
			/// Das im Fehlerfall betroffene Objekt wird nicht das objekt sein können,
			/// mit dem der Client zuletzt gearbeitet hat. Der Kritische Fehler weißt auf
			/// globale Schäden des Programms, die aus anderen Teilen des Programms resultieren.
			/// Es muß nach Fehlerursachen gesucht werden und das Programm ist ggf. an Entwickler zu
			/// senden.
			/// </summary>
			CriticalError,
			/// <summary>
			/// Unterstützt den Entwickler beim Auffinden der inneren Ausnahmebehandlung.
			/// </summary>
			InnerException
		}
	}
}
