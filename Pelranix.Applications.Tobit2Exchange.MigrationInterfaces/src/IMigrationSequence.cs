using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelranix.Applications.Tobit2Exchange.MigrationInterfaces
{
    /// <summary>
    /// Contains <see cref="IMigrationTask"/> define and what and how to migrate.
    /// </summary>
    public interface IMigrationSequence : IBase
    {
        /// <summary>
        /// Tobit server that every task in this sequence reads from.
        /// </summary>
        ITobitServer TobitServerOfThisSequence { get; }
  
        /// <summary>
        /// Name shown for this sequence to the user.
        /// </summary>
        string NameOfSequence { get; set; }
        
        /// <summary>
        /// Date when Sequence is created.
        /// </summary>
        DateTime CreateDate { get; set; }
        
        /// <summary>
        /// Returns all tasks that contains this sequence.
        /// </summary>
        /// <returns>List of task that contains this sequence.</returns>
        IMigrationTask[] GetMigrationsTasks();
        
        /// <summary>
        /// If this object is part of all FileTable of DsMigrationProject and it was invoke when it start from dashboard statup.
        /// With value true application closes automatically when this sequence is finished.
        /// </summary>
        bool OptionCloseAfterMigration { get; set; }
    }
}
