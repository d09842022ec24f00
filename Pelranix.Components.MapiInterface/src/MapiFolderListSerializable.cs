/*
 * Saves a list of MapiFolderSerializable entries to an XML file and loads it back, using
 * XmlSerializer for both directions. Deserialize opens an existing file and returns the list read
 * from it. Serialize writes the current instance to a file. A file written by Serialize is meant
 * to be read back by Deserialize, so the same folders can be found again in a later run.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Stellt eine Liste aus MapiFolderSerializable Elementen dar.
    /// </summary>
    [global::System.Serializable]
    public class MapiFolderListSerializable : List<MapiFolderSerializable>
    {

        #region Konstruktor + statische Methode

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to create the instance while
            /// reading.
            /// </summary>
            public MapiFolderListSerializable() : base() { }

            /// <summary>
            /// Liefert ein deserialisiertes MapiFolderListSerializable Objekt.
            /// </summary>
            /// <param name="fileName">Zieldatei.</param>
            /// <returns>MapiFolderListSerializable Objekt.</returns>
            public static MapiFolderListSerializable Deserialize(string fileName)
            {
                MapiFolderListSerializable ret = null;

                // XmlSerializer erzeugen
                XmlSerializer ser = new XmlSerializer(typeof(MapiFolderListSerializable));

                FileStream fs = null;
                try
                {
                    // FileMode.Open requires the file to exist, so a missing file surfaces to the
                    // caller as an exception rather than as a null result.
                    fs = new FileStream(fileName, FileMode.Open);

                    // Deserialisieren
                    ret = (MapiFolderListSerializable) ser.Deserialize(fs);                    
                }
                finally
                {
                    // The null check covers the case where the FileStream constructor itself threw
                    // before fs was assigned.
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                    }
                }

                return ret;
            }

        #endregion


        #region Public Methods

            /// <summary>
            /// Serialisiert das Objekt.
            /// </summary>
            /// <param name="fileName">Dateiname der Zieldatei.</param>
            public void Serialize(string fileName)
            {
                 // XmlSerializer erzeugen
                XmlSerializer ser = new XmlSerializer(this.GetType());

                // The StreamWriter creates the file or replaces any existing content, and writes
                // UTF-8 text.
                StreamWriter writer = new StreamWriter(fileName);

                // Serialisieren
                ser.Serialize(writer, this);

                // Closing flushes the buffered XML text to the file.
                writer.Close();
            }
        #endregion

    }

}
