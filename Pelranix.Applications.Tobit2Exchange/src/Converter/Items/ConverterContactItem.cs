/*
 * Copies one Tobit address item into a new Outlook contact in the target folder, as a
 * ConverterBasicItem subclass whose base supplies the folder, the options, the licence flag and
 * the migration record. ConvertItem_Internal creates the contact through the folder's item
 * collection. It then maps names, company, title, web page, business address, phone numbers,
 * photo, subject, file-as and two e-mail slots, saves, sets the birthday and saves again.
 * NormalizePhoneNumber is applied to every phone field and reads the same migration options as the
 * title mapping. The contact's COM reference is released in a finally block whether conversion
 * succeeds or fails.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using System.IO;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.MapiTools;
using Pelranix.Components.Tobit;
using Pelranix.Diagnostics;
using Pelranix.Applications.Tobit2Exchange.Properties;
using Pelranix.Components.Tools;
using Const = Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.Const;
namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
    {
    public class ConverterContactItem : ConverterBasicItem
        {
        #region membervariables
        /// <summary>
        /// Set once in the constructor and never null afterwards, because the constructor throws
        /// ArgumentNullException for a null item.
        /// </summary>
        readonly Pelranix.Components.Tobit.Item.IAddressItem m_TobitAddressItem;
        #endregion membervariables
        #region Property
        protected Pelranix.Components.Tobit.Item.IAddressItem TobitAddressItem
            {
            get{return m_TobitAddressItem;}
            }
        #endregion Property
        #region constructors
        public ConverterContactItem(Pelranix.Components.Tobit.Item.IAddressItem tobitAddressItem, Pelranix.Components.MapiInterface.IMapiFolder outlookTargetFolder, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.IMigrationExecution migrationExecution, Pelranix.Applications.Tobit2Exchange.MigrationInterfaces.IMigratedElement migratedElement, DirectoryInfo tempDir)
                    : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir)
            {
            if(tobitAddressItem == null)
                throw new ArgumentNullException("tobitAddressItem", "darf nicht null sein");
            m_TobitAddressItem = tobitAddressItem;
            }
        #endregion constructors
        #region Code
        public override void ConvertItem_Internal()
            {
            ConverterFolder.SetTraceAndExceptionLine("ConverterContactItem.ConvertItem_Internal.Start");
            // Tracing the item id has its own empty catch, so an exception while reading Id or
            // building the text does not stop the conversion.
            try
                {
                ConverterFolder.SetTraceAndExceptionLine("ConverterContactItem.ConvertItem_Internal TobitItemID: " + TobitAddressItem.Id.ToString());
                }
            catch
                {
                }
            Microsoft.Office.Interop.Outlook.ContactItem outlookContactItem = null;
            try
                {
                // The collection is disposed right after CreateNewItem, while the new contact
                // stays referenced by outlookContactItem and is released in the finally block. The
                // cast throws InvalidCastException if the folder creates an item of another type.
                using(Pelranix.Components.MapiInterface.IItemCollection itemCollection = OutlookTargetFolder.GetItems())
                    {
                    outlookContactItem = (Microsoft.Office.Interop.Outlook.ContactItem)itemCollection.CreateNewItem();
                    }
                //Outlook-Kontakt-Item
                String companyName = TobitAddressItem.Company;
                // A company name of two lines A and B becomes the single line "A, B".
                companyName = companyName.Replace(System.Environment.NewLine, ", ");
                outlookContactItem.CompanyName = companyName;
                outlookContactItem.Categories = TobitAddressItem.PdaCategory;
                String firstName;
                // Licensed runs copy first name and notes unchanged and add the notes length to
                // MigratedElement.TobitElementSize. Unlicensed runs mark the first name, prefix
                // the body with a notice and add nothing to the size.
                if(IsCorrectLicensed)
                    {
                    firstName = TobitAddressItem.FirstName;
                    outlookContactItem.FirstName = firstName;
                    String bodyNotes = TobitAddressItem.Notes;
                    outlookContactItem.Body = bodyNotes;
                    MigratedElement.TobitElementSize += bodyNotes.Length;
                    }
                else
                    {
                    // firstName keeps the unmarked name, so the e-mail display names set below
                    // carry no licence notice.
                    firstName = TobitAddressItem.FirstName;
                    outlookContactItem.FirstName = firstName + " - PELRANIX SOFTWARE T2EX - unlizensierte Version";
                    outlookContactItem.Body = "PELRANIX SOFTWARE T2EX - unlizensierte Version" + System.Environment.NewLine + TobitAddressItem.Notes;
                    }
                String lastName = TobitAddressItem.LastName;
                outlookContactItem.LastName = lastName;
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after lastName: " + lastName);
                outlookContactItem.MiddleName = TobitAddressItem.MiddleInitial;
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after middlename");
                // With the option on, salutation and title are joined by one space, e.g. Mr and Dr
                // give "Mr Dr". An empty title still leaves the salutation plus a trailing space.
                if(MigrationExecutionOfThisItem.Options.ContactsSalutationBeforeTitle)
                    outlookContactItem.Title = TobitAddressItem.Salutation + " " + TobitAddressItem.Title;
                else
                    outlookContactItem.Title = TobitAddressItem.Title;

                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after title.");
                outlookContactItem.WebPage = TobitAddressItem.WebSite;
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after website.");
                outlookContactItem.BusinessAddressStreet     = TobitAddressItem.Street;
                outlookContactItem.BusinessAddressCity       = TobitAddressItem.City;
                outlookContactItem.BusinessAddressCountry    = TobitAddressItem.Country;
                outlookContactItem.BusinessAddressPostalCode = TobitAddressItem.ZipCode;
                outlookContactItem.BusinessAddressState      = TobitAddressItem.State;
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after addresses.");


                // Every phone field goes through NormalizePhoneNumber, so null becomes empty text
                // and the plus rule applies alike to all six numbers.
                outlookContactItem.BusinessFaxNumber = NormalizePhoneNumber(TobitAddressItem.FaxNumber);
                outlookContactItem.MobileTelephoneNumber = NormalizePhoneNumber(TobitAddressItem.PhoneMobile);
                outlookContactItem.BusinessTelephoneNumber = NormalizePhoneNumber(TobitAddressItem.PhoneOffice);
                outlookContactItem.HomeTelephoneNumber = NormalizePhoneNumber(TobitAddressItem.PhonePrivate);
                outlookContactItem.PagerNumber  = NormalizePhoneNumber(TobitAddressItem.SmsNumber);
                outlookContactItem.OtherTelephoneNumber = NormalizePhoneNumber(TobitAddressItem.VoiceBox);
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after phone numbers.");

                // A photo is added only when Photo is not empty. An exception from AddPicture is
                // traced at Info level, and the contact is still saved without a picture.
                if(TobitAddressItem.Photo != String.Empty)
                    try
                        {
                        outlookContactItem.AddPicture(TobitAddressItem.Photo);
                        }
                    catch(Exception e)
                        {
                        TraceX.WriteLine_old(Level.Info, String.Format("Exception while adding contact photo: {0}", e.ToString()), "Migration");
                        }
                ConverterFolder.SetTraceAndExceptionLine("ContactItem: after photo..");

                // contactString is "Last, First", or whichever of the two is non-empty. subject
                // puts the names in parentheses only when a company exists too: company Co with
                // Last and First gives "Co (Last, First)", no company gives "Last, First", and no
                // names gives "Co".
                String contactString = String.Empty;
                if(TobitAddressItem.LastName != String.Empty)
                    contactString += TobitAddressItem.LastName;
                if(TobitAddressItem.FirstName != String.Empty && contactString != String.Empty)
                    contactString += ", ";
                if(TobitAddressItem.FirstName != String.Empty)
                    contactString += TobitAddressItem.FirstName;
                String subject = String.Empty;
                if(TobitAddressItem.Company != String.Empty)
                    subject += TobitAddressItem.Company;
                if(contactString != String.Empty && TobitAddressItem.Company != String.Empty)
                    subject += " (";
                if(contactString != String.Empty)
                    subject += contactString;
                if(contactString != String.Empty && TobitAddressItem.Company != String.Empty)
                    subject += ")";
                // A non-empty Tobit subject or display name wins; otherwise Subject and FileAs
                // both fall back to the built subject.
                if(TobitAddressItem.Subject != String.Empty) //Betreff
                    outlookContactItem.Subject = TobitAddressItem.Subject;
                else
                    outlookContactItem.Subject = subject;
                if(TobitAddressItem.DisplayName != String.Empty) //anzeigen als
                    outlookContactItem.FileAs = TobitAddressItem.DisplayName;
                else
                    outlookContactItem.FileAs = subject;

                ConverterFolder.SetTraceAndExceptionLine("ConverterContactItem.ConvertItem_Internal.Emailadressen");
                // When the preferred type is e-mail and a non-blank alternative address exists,
                // the alternative goes into slot 1 and the main address into slot 2; otherwise the
                // main address is slot 1. Only the second branch trims the name parts of the
                // display name.
                if(TobitAddressItem.PreferredType == DvPreferredMessageTypes.Email && TobitAddressItem.AltEmail.Trim() != String.Empty)
                    {
                    PelranixMapi.SetContactItem_Email1(outlookContactItem, TobitAddressItem.AltEmail, firstName + " " + lastName);
                    PelranixMapi.SetContactItem_Email2(outlookContactItem, TobitAddressItem.Email, firstName + " " + lastName);
                    }
                else
                    {
                    PelranixMapi.SetContactItem_Email1(outlookContactItem, TobitAddressItem.Email, firstName.Trim() + " " + lastName.Trim());
                    PelranixMapi.SetContactItem_Email2(outlookContactItem, TobitAddressItem.AltEmail, firstName.Trim() + " " + lastName.Trim());
                    }
                ConverterFolder.SetTraceAndExceptionLine("ConverterContactItem.ConvertItem_Internal.Speichern");
                // This first Save stores the contact before the birthday is touched. Any exception
                // here, a user break included, propagates and ends the conversion of this item.
                try
                    {
                    outlookContactItem.Save();
                    }
                catch(Pelranix.Components.Tools.UserBreak.UserBreakException exc)
                    {
                    throw exc;
                    }
                catch(Exception exc)
                    {
                    throw exc;
                    }
                ConverterFolder.SetTraceAndExceptionLine("ConverterContactItem.ConvertItem_Internal.Geburtstag");
                // The birthday is assigned only when it differs from Const.CalendarDateMinValue,
                // but the following Save runs in either case. A failure there is recorded as a
                // partial error and traced, and conversion ends normally; a user break still
                // propagates.
                DateTime birthday = TobitAddressItem.Birthday;
                if(birthday != Const.CalendarDateMinValue)
                    {
                    outlookContactItem.Birthday = birthday;
                    }
                    try
                        {
                        outlookContactItem.Save();
                        }
                    catch(Pelranix.Components.Tools.UserBreak.UserBreakException exc)
                        {
                        throw exc;
                        }
                    catch(Exception exc)
                        {
                        MigratedElement.AddPartialError("Das Geburtsdatum " + birthday.ToShortDateString() + " konnte nicht gespeichert werden. Stellen Sie sicher, dass Sie manuell bei einem neuen Kontakt das Geburtsdatum setzen können. Wenn dies misslingt, starten Sie den Rechner neu und sorgen Sie dafür, dass vor dem Start von T2Ex das Tobitinfocenter und Outlook gestartet wurden.");
                        TraceX.WriteLine(Level.Error, "Migration", "Das Geburtsdatum " + birthday.ToShortDateString() + " konnte nicht gespeichert werden.", exc);
                        }
                }
            finally
                {
                // Calls ComRelease.Release repeatedly while it reports a count above zero, then
                // drops the reference, on success and on failure alike.
                while(outlookContactItem != null && Pelranix.GlobalInterfaces.ComRelease.Release(outlookContactItem) > 0)
                    {}
                outlookContactItem = null;
                }
            }
        /// <summary>
        /// Returns the trimmed number, or an empty string for null. With
        /// ContactReplacePlusFromPhoneNumbers set and more than one character, a leading plus
        /// becomes 00, so " +12 34 " gives "0012 34", while a lone "+" stays unchanged.
        /// </summary>
        private String NormalizePhoneNumber(String phoneNumberString)
            {
            StringBuilder strb = null;
            if(phoneNumberString == null)
                strb = new StringBuilder();
            else
                strb = new StringBuilder(phoneNumberString.Trim());
            if(MigrationExecutionOfThisItem.Options.ContactReplacePlusFromPhoneNumbers && strb.Length > 1 && strb[0] == '+')
                {
                strb.Remove(0, 1);
                strb.Insert(0, "00");
                }
            return strb.ToString();
            }
        #endregion Code
        }
    }
