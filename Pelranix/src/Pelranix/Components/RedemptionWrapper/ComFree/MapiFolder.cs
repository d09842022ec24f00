using System;

namespace Pelranix.Components.RedemptionWrapper.ComFree
{
    /// <summary>
    /// Serialisierbarer Verweis auf einen Ordner ohne COM-Referenz (EntryID, StoreID, FolderPath,
    /// Name, DefaultItemType), der später über eine Sitzung wieder geöffnet werden kann.
    /// </summary>
    [Serializable]
    public class MapiFolder
    {
        public string EntryID { get; private set; }
        public string StoreID { get; private set; }
        public string FolderPath { get; private set; }
        public string Name { get; private set; }
        public RdoItemType DefaultItemType { get; private set; }

        internal MapiFolder(string entryId, string storeId, string folderPath, string name, RdoItemType defaultItemType)
        {
            EntryID = entryId; StoreID = storeId; FolderPath = folderPath; Name = name; DefaultItemType = defaultItemType;
        }

        public Pelranix.Components.RedemptionWrapper.MapiFolder GetCom(MapiSession session)
        {
            return session.GetFolderFromId(EntryID, StoreID ?? "");
        }

        public override string ToString() { return FolderPath; }
    }
}
