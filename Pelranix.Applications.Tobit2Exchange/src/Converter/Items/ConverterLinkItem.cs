/*
 * Turns a Tobit link element into an Outlook mail item whose HTML body shows the link target as a
 * clickable anchor. The constructor keeps the Tobit link item and passes folder, execution,
 * migrated element and temp directory to ConverterMailFaxItem. ConvertItemDetails then fills the
 * inherited OutlookMailItemOriginalCom with a fixed recipient text, a subject and the generated
 * HTML. It also adds the body length to the migrated element's size and saves the item.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Outlook = Microsoft.Office.Interop.Outlook;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;
using Pelranix.Components.MapiInterface;
using Pelranix.Components.Tobit.Item;

namespace Pelranix.Applications.Tobit2Exchange.Converter.Items {
    public class ConverterLinkItem : ConverterMailFaxItem {
        private readonly ILinkItem m_TobitLinkItem;

        /// <summary>
        /// Das Linkitem vom TobitInterface.
        /// </summary>
        public ILinkItem TobitLinkItem {
            get {
                return m_TobitLinkItem;
            }
        }

        /// <summary>
        /// Der Konstruktor.
        /// </summary>
        /// <param name="tobitLinkItem">Ist das Tobit Linkitem</param>
        /// <param name="outlookTargetFolder">Ist der Migrationszieloutlookordner</param>
        /// <param name="migrationExecution">Dem Elemente zugehörige MigrationExecution</param>
        /// <param name="migratedElement">Das dem Elemente zugehörige MigratedElement</param>
        /// <param name="tempDir">Migrationstempdir</param>
        public ConverterLinkItem(ILinkItem tobitLinkItem, IMapiFolder outlookTargetFolder, IMigrationExecution migrationExecution, IMigratedElement migratedElement, DirectoryInfo tempDir)
            : base(outlookTargetFolder, migrationExecution, migratedElement, tempDir) {
            if (tobitLinkItem == null) {
                throw new ArgumentNullException("tobitLinkItem", "darf nicht null sein");
            }
            m_TobitLinkItem = tobitLinkItem;
        }

        /// <summary>
        /// Interne Konvertierungsmethode.
        /// </summary>
        public override void ConvertItemDetails() {

            // Each ExceptionLine assignment records the step about to run, so after an exception
            // it shows how far the conversion got.
            ConverterFolder.ExceptionLine = "ConverterLinkItem.ConvertItemDetails.Start";
            // Exceptions from building or writing the trace text are swallowed, so tracing never
            // stops the conversion.
            try {
                ConverterFolder.SetTraceAndExceptionLine("ConverterLinkItem.ConvertItemDetails TobitItemID: " + TobitLinkItem.Id.ToString());
            } catch { }

            OutlookMailItemOriginalCom.To = "Link Element";

            ConverterFolder.ExceptionLine = "ConverterLinkItem.ConvertItemDetails.Betreff";
            // Unlicensed runs keep the link subject but put a notice prefix in front of it.
            if (IsCorrectLicensed) {
                OutlookMailItemOriginalCom.Subject = "Link: " + TobitLinkItem.Subject;
            }
            else {
                OutlookMailItemOriginalCom.Subject = "PELRANIX SOFTWARE T2EX - unlizensierte Version - Link: " + TobitLinkItem.Subject;
            }

            ConverterFolder.ExceptionLine = "ConverterLinkItem.ConvertItemDetails.Body";
            Encoding unicode = Encoding.Unicode;
            Encoding dos = Encoding.GetEncoding(850);
            Encoding ansi = Encoding.GetEncoding(1250);

            // The target is encoded as code page 1250 and those bytes are then read as code page
            // 850. Both code pages agree with ASCII below 0x80, so a purely ASCII target comes out
            // unchanged.
            byte[] ansibytes = ansi.GetBytes(TobitLinkItem.Target);
            byte[] unicodeBytes = Encoding.Convert(dos, unicode, ansibytes);
            string neu = unicode.GetString(unicodeBytes);
            // Entity encoding turns a&b into a&amp;b and keeps a quote in the target from closing
            // the href attribute early.
            string htmlTarget = WebUtility.HtmlEncode(neu);
            string htmlSubject = WebUtility.HtmlEncode(TobitLinkItem.Subject);

            string body = string.Empty;
            body += "<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\"><HTML><HEAD><META http-equiv=Content-Type content=\"text/html; charset=iso-8859-1\"><META content=\"MSHTML 6.00.6000.16525\" name=GENERATOR></HEAD> \n";
            body += "<BODY><FONT face=Arial size=1> \n";

            body += "<table>\n";
            body += "\n";
            body += "<tr><td>Link:</td><td><a href=\"" + htmlTarget + "\">" + htmlSubject + "</a> </td></tr>\n";
            body += "<tr><td>Linkname: </td><td>" + htmlSubject + "</td></tr>\n";
            body += "<tr><td>Linkadresse: </td><td>" + htmlTarget + "</td></tr>\n";
            body += "</table></FONT></BODY></HTML> \n";

            OutlookMailItemOriginalCom.HTMLBody = body;
            OutlookMailItemOriginalCom.BodyFormat = Outlook.OlBodyFormat.olFormatHTML;

            // Counts the characters of the generated HTML, not the size of the Tobit element
            // itself.
            MigratedElement.TobitElementSize += body.Length;

            //Pflichtspeichervorgang
            OutlookMailItemOriginalCom.Save();

            // Reached only if every step succeeded; otherwise ExceptionLine keeps the step that
            // failed.
            ConverterFolder.ExceptionLine = "ConverterLinkItem.ConvertItemDetails.Ende";
        }
    }
}
