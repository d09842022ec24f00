/*
 * Declares one standard folder assignment, which pairs a Tobit archive name with an Outlook folder
 * name inside the ISFACollection that owns it.
 */
using System;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    public interface IStandardFolderAssignment : IBase
    {
        ISFACollection SfaCollectionOfThisSfa { get; }
        string TobitArchiveName { get; set; }
        string OutlookFolderName { get; set; }
        DateTime CreateDate { get; set; }
        DateTime ChangeDate { get; set; }
        bool RootOnly { get; set; }
    }
}
