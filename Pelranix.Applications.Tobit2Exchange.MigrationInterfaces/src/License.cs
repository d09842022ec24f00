/*
 * Holds license data and decides whether the license is valid by comparing a checksum string built
 * from its fields with the Base64-decoded licensing key. Initialize does that comparison and runs
 * from the default constructor, SetLicensingKey and the deserialization constructor. Setters do
 * not rerun it, so changes made through setters affect validity only after SetLicensingKey is
 * called again. While the license is invalid, several getters return fixed fallback values instead
 * of stored ones. Persistence goes through ISerializable and BinaryFormatter, and the validity
 * flag is recomputed on load rather than stored.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Reflection;
using System.Text;

using Pelranix.Diagnostics;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	/// <summary>
	/// Because the class implements ISerializable, the formatter calls GetObjectData and the
	/// protected serialization constructor, so the key names used in both must stay identical.
	/// </summary>
	[Serializable]
	public class License : ISerializable
	{
		// Der Lizenz-Schlüssel
		private string m_LicensingKey = string.Empty;

		// Die Version der Lizenzklasse
		protected Version m_LicenseVersion = new Version ();
		// Die Version der Instanz, die die m_LicenseVersion eingelesen hat
		// Die einlesende Instanz
		protected Version m_T2exApplicationVersion = new Version ();

		// Gibt den Typ der Lizenz an (Normal, OEM, etc.)
		protected LicensingTypeEnum m_LicensingType;
		// Enthält die Lizenz-Eigenschaften
		// wird benutzt, um Lizenzlogik entkoppelt von der Anwendung zu realisiern
		protected LicensingPropertiesEnum m_LicensingProperties;

		// Der Monat des Kauf
		protected DateTime m_DateBuy;
		// Das Erstellungsdatum der Lizenz
		protected DateTime m_DateCreate;
		// Der Monat des Expands der Lizenz
		protected DateTime m_DateExpire;

		// Hier steht die Version, die beim Schreiben der Daten erzeugt wurde.
		// Also die Version, die die lizensierte Programmversion schreibt
		// Da beim Einlesen der Daten sich die Struktur der Daten ändern kann,
		// ist beim Kopieren specifischer Daten ausschau auf tobitVersion zu
		// halten, ob auftretende Fehler natürlich und zu vernachlässigen sind.
		protected string m_TobitVersion = string.Empty;
		protected string m_TobitSiteId = string.Empty;
		protected string m_ClientMachineUniqueIdentifier = string.Empty;

		/// <summary>
		/// Serialized but not part of the checksum, so changing it leaves validity unaffected.
		/// </summary>
		protected bool m_IsTobit66 = false;
		// Info über Personendaten - welcher Endnutzer diese Lizenz buchte
		protected EndUser m_EndUser;
		public virtual System.Version T2exApplicationVersion
		{
			get { return m_T2exApplicationVersion; }
		}

		public virtual bool IsTobit66
		{
			get { return m_IsTobit66; }
		}
		
		/// <summary>
		/// Assigning null or the same instance is ignored. Only the end user's company, last name
		/// and first name enter the checksum, through EndUser.ToString.
		/// </summary>
		public virtual EndUser EndUser
		{
			get { return m_EndUser; }
			set
			{
				if ((value != null) && (value != m_EndUser))
				{
					m_EndUser = value;
				}
			}
		}

		/// <summary>
		/// The account and project numbers are serialized but not checksummed, and their setters
		/// ignore null.
		/// </summary>
		protected string m_PelranixClientAccountNumber = string.Empty;
		/// <summary>
		/// The four archive accounts start as new accounts rather than null; the checksum uses each
		/// one's GroupwareFolderPath, or an empty string for a null one.
		/// </summary>
		protected GroupwareUserAccount m_TobitArchiveId1 = new GroupwareUserAccount ();
		protected GroupwareUserAccount m_TobitArchiveId2 = new GroupwareUserAccount ();
		protected GroupwareUserAccount m_TobitArchiveId3 = new GroupwareUserAccount ();
		protected GroupwareUserAccount m_TobitArchiveId4 = new GroupwareUserAccount ();

		protected string m_PelranixProjectNumber = string.Empty;
		public string PelranixProjectNumber
		{
			get { return m_PelranixProjectNumber; }
			set
			{
				if ((value != null) && (value != m_PelranixProjectNumber))
				{
					m_PelranixProjectNumber = value;
				}
			}
		}

		public string PelranixClientAccountNumber
		{
			get { return m_PelranixClientAccountNumber; }
			set
			{
				if ((value != null) && (value != m_PelranixClientAccountNumber))
				{
					m_PelranixClientAccountNumber = value;
				}
			}
		}
		// If license isn't valid, there are no rights for anything

		[NonSerialized]
		private bool m_LicenseIsValid = false;

		/// <summary>
		/// While the license is invalid the getter reports Demo whatever is stored. The setter
		/// still stores the value, and the checksum uses that stored value.
		/// </summary>
		public virtual LicensingTypeEnum LicensingType
		{
			get
			{
				if (!m_LicenseIsValid)
					return LicensingTypeEnum.Demo;
				return m_LicensingType;
			}
			set
			{
				if (value != m_LicensingType)
				{
					m_LicensingType = value;
				}
			}
		}
		public virtual LicensingPropertiesEnum LicensingProperties
		{
			get
			{
				// An invalid license answers with this fixed flag set, which
				// GetIsLicensingProperty also sees; for example, asking it about ClientMachine
				// then returns true.
				if (!m_LicenseIsValid)
					return LicensingPropertiesEnum.DateBuy |
						LicensingPropertiesEnum.DateExpire |
						LicensingPropertiesEnum.TobitSiteId |
						LicensingPropertiesEnum.TobitSourceFolder |
						LicensingPropertiesEnum.TobitSourceFolderMaxCount |
						LicensingPropertiesEnum.OutlookTargetFolder |
						LicensingPropertiesEnum.ClientMachine |
						LicensingPropertiesEnum.TobitVersion;
				return m_LicensingProperties;
			}
		}

		public virtual DateTime DateBuy
		{
			get
			{
				if (!m_LicenseIsValid)
					return DateTime.MinValue;
				return m_DateBuy;
			}
			set
			{
				if (value != m_DateBuy)
				{
					m_DateBuy = value;
				}
			}
		}
		/// <summary>
		/// Unlike DateBuy and DateExpire, the creation date is returned even when the license is
		/// invalid.
		/// </summary>
		public virtual DateTime DateCreate
		{
			get { return m_DateCreate; }
			set
			{
				if (value != m_DateCreate)
				{
					m_DateCreate = value;
				}
			}
		}
		public virtual DateTime DateExpire
		{
			get
			{
				if (!m_LicenseIsValid)
					return DateTime.MinValue;
				return m_DateExpire;
			}
			set
			{
				if (value != m_DateExpire)
				{
					m_DateExpire = value;
				}
			}
		}

		public virtual String TobitSiteId
		{
			get
			{
				if (!m_LicenseIsValid)
					return string.Empty;
				return m_TobitSiteId;
			}
			set
			{
				if ((value != null) && (value != m_TobitSiteId))
				{
					m_TobitSiteId = value;
				}
			}
		}

		public virtual String TobitVersion
		{
			get
			{
				if (!m_LicenseIsValid)
					return string.Empty;
				return m_TobitVersion;
			}
			set
			{
				if ((value != null) && (value != m_TobitVersion))
				{
					m_TobitVersion = value;
				}
			}
		}

		/// <summary>
		/// Each archive getter returns null while the license is invalid, even though the
		/// underlying field normally holds a non-null account.
		/// </summary>
		public virtual GroupwareUserAccount TobitArchiveId1
		{
			get
			{
				if (!m_LicenseIsValid)
					return null;
				return m_TobitArchiveId1;
			}
		}
		public virtual GroupwareUserAccount TobitArchiveId2
		{
			get
			{
				if (!m_LicenseIsValid)
					return null;
				return m_TobitArchiveId2;
			}
		}
		public virtual GroupwareUserAccount TobitArchiveId3
		{
			get
			{
				if (!m_LicenseIsValid)
					return null;
				return m_TobitArchiveId3;
			}
		}
		public virtual GroupwareUserAccount TobitArchiveId4
		{
			get
			{
				if (!m_LicenseIsValid)
					return null;
				return m_TobitArchiveId4;
			}
		}
		/// <summary>
		/// Not masked by validity and has no setter, so it changes only through constructors and
		/// deserialization.
		/// </summary>
		public virtual String ClientMachineUniqueIdentifier
		{
			get { return m_ClientMachineUniqueIdentifier; }
		}

		/// <summary>
		/// Null is ignored. The version is part of the checksum, so setting it changes validity
		/// once Initialize runs again.
		/// </summary>
		public virtual System.Version LicenseVersion
		{
			get { return m_LicenseVersion; }
			set
			{
				if (value != null && value != m_LicenseVersion)
				{
					m_LicenseVersion = value;
				}
			}
		}

		public License()
		{
			// The version comes from the assembly that defines License and is set before
			// Initialize, so it enters the first checksum.
			m_LicenseVersion = System.Reflection.Assembly.GetAssembly (typeof (License)).GetName ().Version;
			Initialize ();
		}
		/// <summary>
		/// Copykonstructor 
		/// für Rules
		/// </summary>
		/// <param name="license"></param>
		protected License(License license)
		{
			// Copies every private and protected instance field declared on License, including the
			// validity flag, so the copy is valid exactly when the source was. Reference fields
			// such as the end user and archive accounts are shared, not cloned, and fields
			// declared only in subclasses are not copied.
			FieldInfo[] members = typeof (License).GetFields (System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			
			foreach (FieldInfo member in members)
			{
				member.SetValue (this, member.GetValue (license));
			}
		}

		public License(
			Version licenseVersion,
			Version t2exApplicationVersion,
			LicensingTypeEnum licensingType,
			LicensingPropertiesEnum licensingProperties,
			DateTime dateBuy,
			DateTime dateCreate,
			DateTime dateExpire,
			string tobitVersion,
			string tobitSiteId,
			string clientMachineUniqueIdentifier,
			bool isTobit66,
			GroupwareUserAccount tobitArchiveId1,
			GroupwareUserAccount tobitArchiveId2,
			GroupwareUserAccount tobitArchiveId3,
			GroupwareUserAccount tobitArchiveId4,
			EndUser endUser,
			string pelranixClientAccountNumber,
			string pelranixProjectNumber
			) : this ()
		{
			// A null version keeps the assembly version set by this(). Initialize already ran
			// inside this() on the default values, so the validity flag ignores the values
			// assigned here until SetLicensingKey is called.
			if (licenseVersion != null)
				m_LicenseVersion = licenseVersion;
			m_T2exApplicationVersion = t2exApplicationVersion;
			m_LicensingType = licensingType;
			m_LicensingProperties = licensingProperties;
			m_DateBuy = dateBuy;
			m_DateCreate = dateCreate;
			m_DateExpire = dateExpire;
			m_TobitVersion = tobitVersion;
			m_TobitSiteId = tobitSiteId;
			m_ClientMachineUniqueIdentifier = clientMachineUniqueIdentifier;
			m_IsTobit66 = isTobit66;
			m_TobitArchiveId1 = tobitArchiveId1;
			m_TobitArchiveId2 = tobitArchiveId2;
			m_TobitArchiveId3 = tobitArchiveId3;
			m_TobitArchiveId4 = tobitArchiveId4;
			m_EndUser = endUser;
			m_PelranixClientAccountNumber = pelranixClientAccountNumber;
			m_PelranixProjectNumber = pelranixProjectNumber;
		}

		private void Initialize ()
		{
			// The license is valid only if the checksum of the current field values equals the
			// decoded key exactly; a difference of a single tick in one date makes it invalid.
			m_LicenseIsValid = (GetLicensingChecksumm () == Base64Encoding.Decode (m_LicensingKey));
		}

		/// <summary>
		/// Storing a key immediately recomputes validity against the current fields, so all other
		/// data should be set first.
		/// </summary>
		public void SetLicensingKey (string val)
		{
			m_LicensingKey = val;
			Initialize ();
		}

		/// <summary>
		/// Aus den Endnutzerdaten und allen Lizenzdaten wird
		/// die Pruefsumme des Eintrags gebildet.
		/// </summary>
		public string GetLicensingChecksumm ()
		{
			string licensingProperties = string.Empty;
			// We loop over all licensingProperties and their corresponding Enum.ToString ()
			// values. These values are joined with a plus.
			System.Reflection.FieldInfo[] fieldInfos = typeof (LicensingPropertiesEnum).GetFields ();
			
			// Starting at 1 skips the first field returned. Besides the named members, GetFields
			// on an enum type also returns the instance field holding the underlying value, and
			// GetValue(null) fails on that field.
			for (int i = 1; i < fieldInfos.Length; i++)
			{
				System.Reflection.FieldInfo enumInfo = fieldInfos [i];
				LicensingPropertiesEnum enumProperty = (LicensingPropertiesEnum)enumInfo.GetValue (null);
				// A flag matches when all of its bits are set. With DateBuy and DateExpire set,
				// this yields "DateBuy+DateExpire+", with names in the order GetFields returns
				// them.
				if ((m_LicensingProperties & enumProperty) == enumProperty)
				{
					licensingProperties += enumInfo.Name + "+";
				}
			}

			// Aus den Endnutzerdaten wird ein String zusammengefuegt

			String endUserString = string.Empty;
			// A null end user or archive account adds an empty string rather than throwing.
			if (m_EndUser != null)
				endUserString = m_EndUser.ToString ();
			String tobitArchiveId1String = string.Empty;
			if (m_TobitArchiveId1 != null)
				tobitArchiveId1String = m_TobitArchiveId1.GroupwareFolderPath;
			String tobitArchiveId2String = string.Empty;
			if (m_TobitArchiveId2 != null)
				tobitArchiveId2String = m_TobitArchiveId2.GroupwareFolderPath;
			String tobitArchiveId3String = string.Empty;
			if (m_TobitArchiveId3 != null)
				tobitArchiveId3String = m_TobitArchiveId3.GroupwareFolderPath;
			String tobitArchiveId4String = string.Empty;
			if (m_TobitArchiveId4 != null)
				tobitArchiveId4String = m_TobitArchiveId4.GroupwareFolderPath;

			// The parts are joined with no separators in this fixed order, and dates contribute
			// their tick counts; for example, DateTime.MinValue contributes "0". Reordering or
			// adding parts changes the string, so keys made for the old string no longer match.
			return
				m_DateBuy.Ticks.ToString () +
				m_DateCreate.Ticks.ToString () +
				m_DateExpire.Ticks.ToString () +
				licensingProperties +
				m_LicensingType.ToString () +
				m_TobitVersion +
				m_TobitSiteId +
				m_LicenseVersion.ToString () +
				m_T2exApplicationVersion.ToString () +
				m_ClientMachineUniqueIdentifier +
				endUserString +
				tobitArchiveId1String +
				tobitArchiveId2String +
				tobitArchiveId3String +
				tobitArchiveId4String
				;
		}

		/// <summary>
		/// Returns if License is valid.
		/// </summary>
		/// <returns></returns>
		public bool IsValidLicense ()
		{
			return m_LicenseIsValid;
		}

		/// <summary>
		/// Prueft ob die LicensingProperties in LicensingProperties vorhanden sind
		/// </summary>
		/// <param name="prop">Die Eigenschaft, von der gefragt wird, ob sie im Lizenzfile vorhanden ist.</param>
		/// <returns></returns>
		public bool GetIsLicensingProperty (LicensingPropertiesEnum prop)
		{
			// Reads the LicensingProperties getter, not the field, so an invalid license answers
			// from the fallback set. A combined prop is true only if every one of its bits is
			// present.
			return (LicensingProperties & prop) == prop;
		}

		/// <summary>
		/// Liefert die wesentlichen Informationen der Lizenz
		///	PelranixClientAccountNumber, LicenseIsValid, EndUser
		/// </summary>
		/// <returns>Ausgabestring</returns>
		public override string ToString ()
		{
			// Reads the fields directly, so the type and dates show stored values even while the
			// getters would mask them. A missing end user prints a fixed fallback text.
			return "PelranixProjectNumber: " + m_PelranixProjectNumber.ToString () +
				" PelranixClientNumber: " + m_PelranixClientAccountNumber +
				" IsValid: " + m_LicenseIsValid.ToString () +
				" Enduser: " + (this.EndUser != null ? this.EndUser.ToString () : "nicht vorhanden") +
				" Licenseversion: " + m_LicenseVersion.ToString () +
				" LicensingType: " + m_LicensingType.ToString () +
				" DateBuy: " + m_DateBuy.ToShortDateString () +
				" DateExpire: " + m_DateExpire.ToShortDateString () +
				" DateCreated: " + m_DateCreate.ToShortDateString () +
				" TobitSiteId: " + m_TobitSiteId;
		}

		/// <summary>
		/// Standard Serialisierungsroutine Teil1 von 2 für .Net
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected License (
			SerializationInfo info,
			StreamingContext context
			)
		{
			// Keys from here through m_IsTobit66 are required, and a missing one makes
			// deserialization fail. The license version comes from the data, not the assembly,
			// because the default constructor is not chained.
			m_LicensingKey = info.GetString ("m_LicensingKey");
			
			m_LicenseVersion = (Version)info.GetValue ("m_LicenseVersion", typeof (Version));
			m_T2exApplicationVersion = (Version)info.GetValue ("m_T2exApplicationVersion", typeof (Version));
			
			m_TobitVersion = info.GetString ("m_TobitVersion");

			m_TobitSiteId = info.GetString ("m_TobitSiteId");
			m_ClientMachineUniqueIdentifier = info.GetString ("m_ClientMachineUniqueIdentifier");

			m_EndUser = (EndUser)info.GetValue ("m_EndUser", typeof (EndUser));

			// From Beta 1.8.14 on
			m_DateBuy = info.GetDateTime ("m_DateBuy");
			m_DateCreate = info.GetDateTime ("m_DateCreate");
			m_DateExpire = info.GetDateTime ("m_DateExpire");

			m_LicensingType = (LicensingTypeEnum)info.GetInt32 ("m_LicensingType");
			// Enthält das Property, welches die Lizenz ausmacht
			m_LicensingProperties = (LicensingPropertiesEnum)info.GetInt32 ("m_LicensingProperties");

			m_IsTobit66 = (bool)info.GetBoolean ("m_IsTobit66");

			// These keys are optional: GetString throws SerializationException for a missing key,
			// and the empty catch keeps the field initializer's value. A missing account number
			// also leaves the project number unread.
			try
			{
				m_PelranixClientAccountNumber = info.GetString ("m_PelranixClientAccountNumber");
				m_PelranixProjectNumber = info.GetString ("m_PelranixProjectNumber");
			}
			catch
			{ }

			// Missing archive keys likewise fall back to the initializer's accounts. A stored null
			// is replaced by a new account, so later code sees a non-null field.
			try
			{
				m_TobitArchiveId1 = info.GetValue ("m_TobitArchiveId1", typeof (GroupwareUserAccount)) as GroupwareUserAccount;
				m_TobitArchiveId2 = info.GetValue ("m_TobitArchiveId2", typeof (GroupwareUserAccount)) as GroupwareUserAccount;
				m_TobitArchiveId3 = info.GetValue ("m_TobitArchiveId3", typeof (GroupwareUserAccount)) as GroupwareUserAccount;
				m_TobitArchiveId4 = info.GetValue ("m_TobitArchiveId4", typeof (GroupwareUserAccount)) as GroupwareUserAccount;

				if (m_TobitArchiveId1 == null)
					m_TobitArchiveId1 = new GroupwareUserAccount ();
				if (m_TobitArchiveId2 == null)
					m_TobitArchiveId2 = new GroupwareUserAccount ();
				if (m_TobitArchiveId3 == null)
					m_TobitArchiveId3 = new GroupwareUserAccount ();
				if (m_TobitArchiveId4 == null)
					m_TobitArchiveId4 = new GroupwareUserAccount ();
			}
			catch
			{ }

			// Validity is recomputed from the restored fields and key, because the flag itself is
			// never written.
			Initialize ();
		}

		/// <summary>
		/// Standard Serialisierungsroutine Teil2 von 2 für .Net
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		virtual public void GetObjectData (
			SerializationInfo info,
			StreamingContext context)
		{
			// Every key written here must match the name read in the deserialization constructor.
			// The validity flag is left out and recomputed on load.
			info.AddValue ("m_LicensingKey", m_LicensingKey);
			info.AddValue ("m_LicenseVersion", m_LicenseVersion);
			info.AddValue ("m_T2exApplicationVersion", m_T2exApplicationVersion);

			info.AddValue ("m_LicensingType", m_LicensingType);
			info.AddValue ("m_LicensingProperties", m_LicensingProperties);

			info.AddValue ("m_DateBuy", m_DateBuy);
			info.AddValue ("m_DateCreate", m_DateCreate);
			info.AddValue ("m_DateExpire", m_DateExpire);

			info.AddValue ("m_TobitVersion", m_TobitVersion);
			info.AddValue ("m_TobitSiteId", m_TobitSiteId);
			info.AddValue ("m_ClientMachineUniqueIdentifier", m_ClientMachineUniqueIdentifier);

			info.AddValue ("m_EndUser", m_EndUser);

			info.AddValue ("m_IsTobit66", m_IsTobit66);

			info.AddValue ("m_PelranixClientAccountNumber", m_PelranixClientAccountNumber);
			info.AddValue ("m_PelranixProjectNumber", m_PelranixProjectNumber);

			info.AddValue ("m_TobitArchiveId1", m_TobitArchiveId1);
			info.AddValue ("m_TobitArchiveId2", m_TobitArchiveId2);
			info.AddValue ("m_TobitArchiveId3", m_TobitArchiveId3);
			info.AddValue ("m_TobitArchiveId4", m_TobitArchiveId4);
		}

		/// <summary>
		/// Serialisierung in .Net Binary Format
		/// </summary>
		/// <param name="fileName"></param>
		public void Serialize (string fileName)
		{
			System.IO.FileStream fs = null;

			try
			{
				// FileMode.Create overwrites an existing file. The stream is closed in finally
				// even when serialization throws, and the exception propagates.
				fs = System.IO.File.Open (fileName, System.IO.FileMode.Create);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();
				bf.Serialize (fs, this);
			}
			finally
			{
				if (fs != null)
					fs.Close ();
			}
		}

		/// <summary>
		/// Deserialisierung aus einem .Net Binary Format
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static License Deserialize (string fileName)
		{
			License license = null;
			System.IO.Stream fs = null;

			try
			{
				// Any failure, including a missing file or data that is not a License, is logged
				// at fatal level and rethrown unchanged. The stream is closed either way.
				TraceX.WriteLine_old (Level.Debug, "Deserialize license...", "License");

				//Open the file containing the data that we want to deserialize.
				fs = System.IO.File.Open (fileName, System.IO.FileMode.Open);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

				//Deserialize the license from the file.
				license = (License)(bf.Deserialize (fs));
			}
			catch (Exception e)
			{
				TraceX.WriteLine_old (Level.Fatal, string.Format ("Exception while deserialize license. Exception: {0}", e.ToString ()), "License");
				throw;
			}
			finally
			{
				if (fs != null)
					fs.Close ();
			}

			return license;
		}

		public static License DeserializeFromString (string content)
		{
			// Unlike Deserialize, failures here are not logged. The stream is closed in finally
			// and any exception propagates.
			License license = null;
			System.IO.MemoryStream fs = null;

			try
			{
				fs = new System.IO.MemoryStream ();
				System.IO.StreamWriter sw = new System.IO.StreamWriter (fs);
				sw.WriteLine (content);
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter ();

				//Deserialize the license from the stream.
				license = (License)(bf.Deserialize (fs));
			}
			finally
			{
				if (fs != null)
					fs.Close ();
			}

			return license;
		}
	}
}
