/*
 * Read-only view of a task: a formatted body, a destination string, start, due and completion
 * dates, and integer percentage, status and reminder values, plus the IBaseItem members.
 */
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface ITaskItem : IBaseItem, System.IDisposable
    {
        #region properties

        /// <summary>
        ///***************  Property BodyText    *************** 
        /// </summary>
        IFormattedText BodyText
        {
            get;
        }

        string Destination
        {
            get;
        }

        System.DateTime StartTime
        {
            get;
        }

        System.DateTime DueTime
        {
            get;
        }

        System.DateTime DateCompleted
        {
            get;
        }

        int Percentage
        {
            get;
        }

        /// <summary>
        /// TaskStatus and Reminder are plain ints, not enums like the Dv types used elsewhere, and
        /// this interface does not define their values.
        /// </summary>
        int TaskStatus
        {
            get;
        }

        int Reminder
        {
            get;
        }

        #endregion
    }
}
