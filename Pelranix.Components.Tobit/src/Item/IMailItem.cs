/*
 * Read-only view of a mail message: received and viewed flags, status and send times, addresses,
 * attachments and a formatted body. The sender is a single IAddress, while To, Cc, Bcc and ReplyTo
 * are IAddresses collections, each of which can be enumerated and counted. Attachments and
 * BodyText also return objects that are disposable themselves.
 */
using Pelranix.Components.Tobit;
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IMailItem : IBaseItem, System.IDisposable
    {
        #region properties

        bool Received
        {
            get;
        }

        bool Viewed
        {
            get;
        }

        System.DateTime StatusTime
        {
            get;
        }

        System.DateTime SendTime
        {
            get;
        }

        /// <summary>
        ///***************  Property From    *************** 
        /// </summary>
        IAddress From
        {
            get;
        }

        /// <summary>
        ///***************  Property Bcc    *************** 
        /// </summary>
        IAddresses Bcc
        {
            // Each recipient list is a separate IAddresses object that is itself IDisposable, so a
            // caller who reads several lists gets several disposable objects.
            get;
        }

        /// <summary>
        ///***************  Property Cc    *************** 
        /// </summary>
        IAddresses Cc
        {
            get;
        }

        /// <summary>
        ///***************  Property To    *************** 
        /// </summary>
        IAddresses To
        {
            get;
        }

        /// <summary>
        ///***************  Property ReplyTo    *************** 
        /// </summary>
        IAddresses ReplyTo
        {
            get;
        }

        /// <summary>
        ///***************  Property Attachment    *************** 
        /// </summary>
        IAttachments Attachments
        {
            get;
        }

        /// <summary>
        ///***************  Property BodyText    *************** 
        /// </summary>
        IFormattedText BodyText
        {
            get;
        }

        #endregion
    }
}
