using System;
using Microsoft.Win32;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
	/// <summary>
	/// Serializable, but the registry key is NonSerialized: after deserialization the field is null
	/// and the getter reopens the key on first use.
	/// </summary>
	[Serializable]
	public class EndUser : ICloneable
	{
		[NonSerialized]
		private RegistryKey m_T2ExRegistryKey;
		/// <summary>
		/// Opens HKCU\Software\PELRANIX SOFTWARE\T2EX, creating any missing level. The key is
		/// opened writable and cached for the lifetime of the instance.
		/// </summary>
		private RegistryKey T2ExRegistryKey
		{
			get
			{
				if (m_T2ExRegistryKey == null)
				{
					// Each CreateSubKey is relative to the key from the previous step, so the
					// order of these steps fixes the path.
					m_T2ExRegistryKey = Registry.CurrentUser;
					m_T2ExRegistryKey = m_T2ExRegistryKey.CreateSubKey ("Software");
					m_T2ExRegistryKey = m_T2ExRegistryKey.CreateSubKey ("PELRANIX SOFTWARE");
					m_T2ExRegistryKey = m_T2ExRegistryKey.CreateSubKey ("T2EX");
				}
				return m_T2ExRegistryKey;
			}
		}

        /// <summary>
        /// Gets or sets the name of the enduser last.
        /// </summary>
        /// <value>The name of the enduser last.</value>
		public string EnduserLastName
		{
			get { return m_EnduserLastName; }
			set
			{
                m_EnduserLastName = value;
				// Every setter writes the field first and then writes through to the registry. A
				// setter on any instance therefore changes what the next EndUser() loads. Registry
				// SetValue rejects a null value with ArgumentNullException, and when that happens
				// the field already holds the null.
				T2ExRegistryKey.SetValue ("EnduserLastName", value);
			}
		}

        /// <summary>
        /// Gets or sets the first name of the enduser.
        /// </summary>
        /// <value>The first name of the enduser.</value>
		public string EnduserFirstName
		{
			get { return m_EnduserFirstName; }
			set
			{
                m_EnduserFirstName = value;
				T2ExRegistryKey.SetValue ("EnduserFirstName", value);
			}
		}
		
        /// <summary>
        /// Gets or sets the enduser adress.
        /// </summary>
        /// <value>The enduser adress.</value>
		public string EnduserAdress
		{
			get { return m_EnduserAdress; }
			set
			{
                m_EnduserAdress = value;
				T2ExRegistryKey.SetValue ("EnduserAdress", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser PLZ.
        /// </summary>
        /// <value>The enduser PLZ.</value>
		public string EnduserPLZ
		{
			get { return m_EnduserPLZ; }
			set
			{
                m_EnduserPLZ = value;
				T2ExRegistryKey.SetValue ("EnduserPLZ", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser city.
        /// </summary>
        /// <value>The enduser city.</value>
		public string EnduserCity
		{
			get { return m_EnduserCity; }
			set
			{
                m_EnduserCity = value;
				T2ExRegistryKey.SetValue ("EnduserCity", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser country.
        /// </summary>
        /// <value>The enduser country.</value>
		public string EnduserCountry
		{
			get { return m_EnduserCountry; }
			set
			{
                m_EnduserCountry = value;
				T2ExRegistryKey.SetValue ("EnduserCountry", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser fon.
        /// </summary>
        /// <value>The enduser fon.</value>
		public string EnduserFon
		{
			get { return m_EnduserFon; }
			set
			{
                m_EnduserFon = value;
				T2ExRegistryKey.SetValue ("EnduserFon", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser fax.
        /// </summary>
        /// <value>The enduser fax.</value>
		public string EnduserFax
		{
			get { return m_EnduserFax; }
			set
			{
                m_EnduserFax = value;
				T2ExRegistryKey.SetValue ("EnduserFax", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser mail.
        /// </summary>
        /// <value>The enduser mail.</value>
		public string EnduserMail
		{
			get { return m_EnduserMail; }
			set
			{
                m_EnduserMail = value;
				T2ExRegistryKey.SetValue ("EnduserMail", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser salutation.
        /// </summary>
        /// <value>The enduser salutation.</value>
		public string EnduserSalutation
		{
			get { return m_EnduserSalutation; }
			set
			{
                m_EnduserSalutation = value;
				T2ExRegistryKey.SetValue ("EnduserSalutation", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser title.
        /// </summary>
        /// <value>The enduser title.</value>
		public string EnduserTitle
		{
			get { return m_EnduserTitle; }
			set
			{
                m_EnduserTitle = value;
				T2ExRegistryKey.SetValue ("EnduserTitle", value);
			}
		}

        /// <summary>
        /// Gets or sets the enduser position.
        /// </summary>
        /// <value>The enduser position.</value>
		public string EnduserPosition
		{
			get { return m_EnduserPosition; }
			set
			{
                m_EnduserPosition = value;
				T2ExRegistryKey.SetValue ("EnduserPosition", value);
			}
		}

        /// <summary>
        /// Gets or sets the name of the enduser company.
        /// </summary>
        /// <value>The name of the enduser company.</value>
		public string EnduserCompany
		{
			get { return m_EnduserCompany; }
			set
			{
                m_EnduserCompany = value;
                T2ExRegistryKey.SetValue("EnduserCompany", value);
			}
		}
		
		private string m_EnduserLastName;
		private string m_EnduserFirstName;
		private string m_EnduserAdress;
		private string m_EnduserPLZ;
		private string m_EnduserCity;
		private string m_EnduserCountry;
		private string m_EnduserFon;
		private string m_EnduserFax;
		private string m_EnduserMail;
		private string m_EnduserSalutation;
		private string m_EnduserTitle;
		private string m_EnduserPosition;
		private string m_EnduserCompany;

		/// <summary>
		/// With empty = true, all fields are string.Empty and the registry is not touched.
		/// Otherwise each field is loaded from the registry, a missing value reads as "", and the
		/// key path is created if absent. Either way no field starts out null.
		/// </summary>
		public EndUser(bool empty = false)
		{
			if (!empty)
			{
				m_EnduserAdress = T2ExRegistryKey.GetValue("EnduserAdress", "").ToString();
				m_EnduserCity = T2ExRegistryKey.GetValue("EnduserCity", "").ToString();
				m_EnduserCountry = T2ExRegistryKey.GetValue("EnduserCountry", "").ToString();
				m_EnduserFax = T2ExRegistryKey.GetValue("EnduserFax", "").ToString();
				m_EnduserFirstName = T2ExRegistryKey.GetValue("EnduserFirstName", "").ToString();
				m_EnduserFon = T2ExRegistryKey.GetValue("EnduserFon", "").ToString();
				m_EnduserLastName = T2ExRegistryKey.GetValue("EnduserLastName", "").ToString();
				m_EnduserMail = T2ExRegistryKey.GetValue("EnduserMail", "").ToString();
				m_EnduserPLZ = T2ExRegistryKey.GetValue("EnduserPLZ", "").ToString();
				m_EnduserSalutation = T2ExRegistryKey.GetValue("EnduserSalutation", "").ToString();
				m_EnduserTitle = T2ExRegistryKey.GetValue("EnduserTitle", "").ToString();
				m_EnduserPosition = T2ExRegistryKey.GetValue("EnduserPosition", "").ToString();
				m_EnduserCompany = T2ExRegistryKey.GetValue("EnduserCompany", "").ToString();
			}
			else
			{
				m_EnduserAdress = string.Empty;
				m_EnduserCity = string.Empty;
				m_EnduserCountry = string.Empty;
				m_EnduserFax = string.Empty;
				m_EnduserFirstName = string.Empty;
				m_EnduserFon = string.Empty;
				m_EnduserLastName = string.Empty;
				m_EnduserMail = string.Empty;
				m_EnduserPLZ = string.Empty;
				m_EnduserSalutation = string.Empty;
				m_EnduserTitle = string.Empty;
				m_EnduserPosition = string.Empty;
				m_EnduserCompany = string.Empty;
			}
		}
		
		/// <summary>
		/// License.GetLicensingChecksumm uses this string, so changing the format invalidates every
		/// stored license key. Only company, last name and first name take part. For example
		/// "Acme", "Doe", "Jane" gives "Acme - Doe, Jane".
		/// </summary>
		public override string ToString()
		{
			return m_EnduserCompany
				+ " - "
				+ m_EnduserLastName
				+ ", "
				+ m_EnduserFirstName;
		}
		
		/// <summary>
		/// Shallow copy. The strings are immutable, so the copy's fields are independent, but the
		/// copy shares the cached registry key and writes to the same registry values.
		/// </summary>
		public object Clone ()
		{
			object newEndUser = this.MemberwiseClone ();
			return newEndUser;
		}
	}
}
