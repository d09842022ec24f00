using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Über Mapi erfragte Daten eines Ordners. Diese Klasse ist serialisierbar, d.h. alle Eigenschaften solten XmlSerialisiert werden können. Der jeweils erzeugende IApplication Wrapper kann aus den Daten ein IMapiFolder Wrapper Objekt erzeugen.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    [Serializable]
    public class MapiFolderSerializable
    {

        #region Vars

            /// <summary>
            /// These fields back public read/write properties, which XmlSerializer needs in order
            /// to write and read the data.
            /// </summary>
            string m_StoreID;
            string m_EntryID;
            string m_Name;
            string m_FullFolderPath;
            OlItemType m_DefaultItemType;

        #endregion

        #region Properties

            public string StoreID { get { return m_StoreID; } set { m_StoreID = value; } }
            public string EntryID { get { return m_EntryID; } set { m_EntryID = value; } }
            public string Name { get { return m_Name; } set { m_Name = value; } }
            public string FullFolderPath { get { return m_FullFolderPath; } set { m_FullFolderPath = value; } }
            public OlItemType DefaultItemType { get { return m_DefaultItemType; } set { m_DefaultItemType = value; } }

        #endregion


        #region Konstruktion

            /// <summary>
            /// XmlSerializer needs a parameterless constructor; it is internal so outside code
            /// cannot create an instance with every field unset.
            /// </summary>
            internal MapiFolderSerializable()
            {
            }


        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="entryId">Entry ID.</param>
        /// <param name="storeId">Store ID.</param>
        /// <param name="name">Ordnername.</param>
        /// <param name="fullFolderPath">Pfad des Ordners.</param>
        /// <param name="defaultItemType">Erwarteter Elementtyp.</param>
            public MapiFolderSerializable(string entryId, string storeId, string name, string fullFolderPath, OlItemType defaultItemType)
            {
                this.m_EntryID = entryId;
                this.m_StoreID = storeId;
                this.m_Name = name;
                this.m_FullFolderPath = fullFolderPath;
                this.m_DefaultItemType = defaultItemType;
            }

        #endregion


        #region Public Methods

            /// <summary>
            /// Liefert das dazugehörende PelranixFolder Objekt.
            /// </summary>
            /// <param name="app">Anwendungsobjekt.</param>
            /// <returns>Folder.</returns>
            public IMapiFolder GetPelranixMapiFolder( IApplication app )
            {
                // Lookup uses only EntryID and StoreID; Name, FullFolderPath and DefaultItemType
                // are not used here. With a NoConnectionApplication the result is always null.
                return app.GetFolderFromID( this.EntryID, this.StoreID );
            }
        #endregion

    }
}
