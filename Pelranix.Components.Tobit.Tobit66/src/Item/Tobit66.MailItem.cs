/*
 * Wraps one mail message held by the native Tobit66Libary behind IMailItem. The constructor keeps
 * the type, id and subject it is given and asks the library to set up its mail item, throwing if
 * that fails; Dispose asks the library to drop its current item. None of the library calls below
 * passes an item, so every live getter reads state held inside Tobit66Libary between those two
 * calls. Each live getter rethrows UserBreakException, turns any other exception into
 * AccessProblemEvent and returns a fallback value instead of throwing.
 */
using System;
using System.Text;
using Pelranix.Components.Tobit.Item;
using OlMailRecipientType = Pelranix.Components.MapiInterface.OlMailRecipientType;
using UserBreak = Pelranix.Components.Tools.UserBreak;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    public class MailItem : IMailItem
    {
        #region Fields (4) 

        /// <summary>
        /// Item type, Tobit id and subject are stored as given at construction and returned as is;
        /// they are not re-read from the library.
        /// </summary>
        private DvItemTypes m_ItemType;
        private int m_Index;
        private string m_TobitId;
        private string m_Subject;

        #endregion Fields 

        #region Events (1) 

        // Define the event.
        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;

        #endregion Events 

        #region Constructors (1) 

        /// <summary>
        /// Internal, so only code in this assembly creates items. The fields are set first; if
        /// SetMailItem returns false the constructor throws Tobit66Exception with code -1 and no
        /// inner exception, and no object is returned.
        /// </summary>
        internal MailItem(DvItemTypes itemType, int index, string tobitId, string subject)
        {
            this.m_ItemType = itemType;
            this.m_Index = index;
            this.m_TobitId = tobitId;
            this.m_Subject = subject;
            if (!Tobit66Libary.MailItem.SetMailItem())
            {
                throw new Tobit66Libary.Tobit66Exception("ConverterMailItem66 MailItem konnte in Delphi nicht aus dem MessageItem erzeugt werden.", -1, null);
            }
        }

        #endregion Constructors 

        #region Implemented Interfaces (1) 

        #region IDisposable Members (1) 

        /// <summary>
        /// Explicit implementation, reachable only through an IDisposable reference or a using
        /// block. It releases the library's current item and does not touch the fields, so Id,
        /// Subject and ItemType still return their values afterwards.
        /// </summary>
        void System.IDisposable.Dispose()
        {
            Tobit66Libary.CommonItem.DisposeCurrentItem();
        }

        #endregion IDisposable Members (1) 

        #endregion Implemented Interfaces 

        #region Methods (1) 

        /// <summary>
        /// Raises AccessProblemEvent with the member name and problem text; with no subscribers it
        /// does nothing, so failures in the getters go unreported and only their fallback values
        /// show.
        /// </summary>
        protected void OnAccessProblemEvent(string memberName, string problem)
        {
            if (AccessProblemEvent != null)
            {
                AccessProblemEvent(this, new AccessProblemEventArgs(memberName, problem));
            } 
        }

        #endregion Methods 

        #region Properties (14) 

        // Summary: Gets the priority of the message.
        public DvMessagePriority MessageOptionsPriority
        {
            // Always returns dvsmpMedium; nothing is read from the library.
            get
            {
                return DvMessagePriority.dvsmpMedium;
            }
        }

        public string Id
        {
            get { return this.m_TobitId; }
        }

        public string Subject
        {
            get { return this.m_Subject; }
        }

        public DvItemTypes ItemType
        {
            get { return this.m_ItemType; }
        }

        public bool Received
        {
            get
            {
                // If the library call fails, the problem is reported and the getter answers true.
                try
                {
                    return Tobit66Libary.MailItem.Received();
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Received", ex.ToString());
                    return true;
                }
            }
        }

        public bool Viewed
        {
            get
            {
                // On failure Viewed answers false, the same value an unread message gives.
                try
                {
                    return Tobit66Libary.MailItem.Viewed();
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Viewed", ex.ToString());
                    return false;
                }
            }
        }

        public DateTime StatusTime
        {
            get
            {
                try
                {
                    // The library's raw status time goes through Helper.ConvertDateTime; on
                    // failure the getter returns Const.CalendarDateMinValue, as SendTime does.
                    return Helper.ConvertDateTime(Tobit66Libary.MailItem.StatusTime(), false);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("StatusTime", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        public DateTime SendTime
        {
            get
            {
                try
                {
                    return Helper.ConvertDateTime(Tobit66Libary.MailItem.SendTime(), false);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("SendTime", ex.ToString());
                    return Const.CalendarDateMinValue;
                }
            }
        }

        public IAddress From
        {
            get
            {
                try
                {
                    // Both builders start with capacity 255 and are filled by TobitFrom; their
                    // text becomes the SimpleAddress. On failure From is null, so callers must
                    // check for null.
                    var name = new StringBuilder(255);
                    var address = new StringBuilder(255);
                    Tobit66Libary.MailItem.TobitFrom(ref name, ref address);
                    return new SimpleAddress(name.ToString(), address.ToString());
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("From", ex.ToString());
                    return null;
                }
            }
        }

        /// <summary>
        /// Asks the library how many recipients of the given kind exist, then selects each index in
        /// turn from 0 to count-1, copies name and address into a SimpleAddresses and releases the
        /// selected recipient in finally, even when Add throws. A count of 3 visits indexes 0, 1
        /// and 2; a count of 0 or less yields an empty collection. An exception stops the loop and
        /// leaves this method, so the To, Cc and Bcc getters discard the partial list and return
        /// null.
        /// </summary>
        private IAddresses GetAddresses(OlMailRecipientType outlookType)
        {
            var item = new SimpleAddresses();

            var overallNumber = Tobit66Libary.MailItem.SetRecipientsType(outlookType);
            for (int i = 0; i < overallNumber;++i )
            {
                try
                {
                    var name = new StringBuilder(255);
                    var address = new StringBuilder(255);
                    Tobit66Libary.MailItem.SetRecipientIndex(i, ref name, ref address);
                    item.Add(name.ToString(), address.ToString());
                }
                finally
                {
                    Tobit66Libary.MailItem.ReleaseCurrentRecipient();
                }
            }
            return item; 
        }

        /// <summary>
        /// Bcc, Cc and To differ only in the recipient type passed to GetAddresses.
        /// </summary>
        public IAddresses Bcc
        {
            get
            {
                try
                {
                    return GetAddresses(OlMailRecipientType.olBCC);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Bcc", ex.ToString());
                    return null;
                }
            }
        }

        public IAddresses Cc
        {
            get
            {
                try
                {
                    return GetAddresses(OlMailRecipientType.olCC);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Cc", ex.ToString());
                    return null;
                }
            }
        }

        public IAddresses To
        {
            get
            {
                try
                {
                    return GetAddresses(OlMailRecipientType.olTo);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("To", ex.ToString());
                    return null;
                }
            }
        }

        public IAddresses ReplyTo
        {
            get
            {
                try
                {
                    throw new Exception("The method or operation is not implemented.");
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("ReplyTo", ex.ToString());
                    return null;
                }
            }
        }

        public IAttachments Attachments
        {
            get
            {
                try
                {
                    // Returns a new Attachments instance on each read; nothing is passed to it
                    // from this item.
                    return new Attachments();
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("Attachments", ex.ToString());
                    return null;
                }
            }
        }

        public IFormattedText BodyText
        {
            get
            {
                try
                {
                    var html = string.Empty;
                    var text = string.Empty;
                    // The library reports the body type first, and only the matching text is
                    // fetched: HTML fills html and leaves text empty, plain fills text, and RTF is
                    // also read through PlainText, so an RTF body arrives as plain text with the
                    // RTF type kept. Any other type leaves both strings empty while its type is
                    // still passed to SimpleFormattedText.
                    var recordedBodyTextType = Tobit66Libary.MailItem.BodyTextType();
                    switch (recordedBodyTextType)
                    {
                        case DvTextTypes.dvttHTML: //mtHTML //2
                            html = Tobit66Libary.MailItem.HTMLText();
                            break;
                        case DvTextTypes.dvttPlain: //mtPlain //1
                            text = Tobit66Libary.MailItem.PlainText();
                            break;
                        case DvTextTypes.dvttRTF://mtRTF //3 
                            text = Tobit66Libary.MailItem.PlainText();
                            break;
                    }
                    return new SimpleFormattedText(recordedBodyTextType, html, text);
                }
                catch (UserBreak.UserBreakException uber)
                {
                    throw uber;
                }
                catch (Exception ex)
                {
                    OnAccessProblemEvent("BodyText", ex.ToString());
                    return null;
                }
            }
        }


    

        #endregion Properties 
    }
}
