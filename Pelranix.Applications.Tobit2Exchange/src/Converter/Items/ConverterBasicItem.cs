using System;
using System.IO;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;

namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    /// <summary>
    /// Base of the item converters: holds the target folder, the execution, the element being
    /// migrated and the temporary folder; ConvertItem runs the converter's own conversion.
    /// </summary>
    public abstract class ConverterBasicItem : IDisposable
    {
        protected ConverterBasicItem(IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
        {
            OutlookTargetFolder = outlookTargetFolder;
            MigrationExecutionOfThisItem = migrationExecution;
            MigratedElement = migratedElement;
            TempDir = tempDir;
        }

        public IMapiFolder OutlookTargetFolder { get; private set; }
        public IMigrationExecution MigrationExecutionOfThisItem { get; private set; }
        public IMigratedElement MigratedElement { get; private set; }
        public DirectoryInfo TempDir { get; private set; }

        /// <summary>Set by the folder converter; false marks the items as from the unlicensed version.</summary>
        public bool IsCorrectLicensed { get; set; }

        protected static string ExceptionLine
        {
            get { return ConverterFolder.ExceptionLine; }
            set { ConverterFolder.ExceptionLine = value; }
        }

        protected static void SetTraceAndExceptionLine(string text)
        {
            ConverterFolder.SetTraceAndExceptionLine(text);
        }

        /// <summary>Whether a date can be stored in the target item (a missing date is 1899-12-30 or earlier).</summary>
        protected static bool CheckDateTimeRange(DateTime value)
        {
            return value > new DateTime(1900, 1, 1) && value < new DateTime(4501, 1, 1);
        }

        public void ConvertItem()
        {
            ConvertItem_Internal();
        }

        public abstract void ConvertItem_Internal();

        /// <summary>The item-type part of a mail-like conversion (mail, fax, voice, link).</summary>
        public virtual void ConvertItemDetails()
        {
        }

        public virtual void Dispose()
        {
        }
    }
}
