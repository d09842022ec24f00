/*
 * Members shared by the address, calendar, fax, link, mail, task and voice item interfaces: an id,
 * a subject, the item type, the message priority and an event carrying AccessProblemEventArgs.
 */
using Pelranix.Components.Tobit;
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IBaseItem : System.IDisposable
    {
        /// <summary>
        /// This is the only member that is not a getter, and every derived item interface inherits
        /// it, so a handler can be attached through any of them.
        /// </summary>
        event System.EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        #region properties

        string Id
        {
            get;
        }

        string Subject
        {
            get;
        }

        DvItemTypes ItemType
        {
            get;
        }

        DvMessagePriority MessageOptionsPriority
        {
            get;
        }

        #endregion
    }
}
