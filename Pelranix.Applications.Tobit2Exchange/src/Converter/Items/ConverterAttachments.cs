/*
 * Moves the attachments of one archived item onto a mailbox item by passing each file through a
 * temp folder. For each attachment, the name is made safe for Windows and the file is copied out.
 * The file is then checked for existence and against the running size limit, added by value and
 * deleted again. Problems are not thrown: they are recorded on the migrated element as partial
 * error counts and appended error text. Only a user break leaves the loop, and the pending display
 * and the attachment COM references are released on every path out.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using Pelranix.Components.Tobit.Item;
using System.IO;
using Pelranix.Applications.Tobit2Exchange.Converter.Items;

using Pelranix.Diagnostics;
using Pelranix.Components.Tools.PendingDisplay;
using Pelranix.Components.MapiTools;
using Pelranix.Applications.Tobit2Exchange.MigrationInterfaces;

namespace Pelranix.Applications.Tobit2Exchange.Converter.Items
{
    /// <summary>
    /// Copies archive attachments out to a temp folder and adds them to a mailbox item, one at a
    /// time, each failure isolated.
    /// </summary>
    public class ConverterAttachments
    {

        /// <summary>
        /// Walks the archive collection by index and adds each accepted file to the Outlook
        /// collection. The temp folder must exist, because every path is built from its FullName.
        /// Whatever migratedElement.TobitElementSize holds on entry counts toward the 200 MB check,
        /// and each accepted file raises it further.
        /// </summary>
        public static void MigrateAttachments(Attachments outlookAttachments, IAttachments tobitAttachments, string errorText, DirectoryInfo tempDir, IMigratedElement migratedElement)
        {
            // The shared static step marker is set only at method level. Inside the loop the
            // current step goes to a local instead, so the marker keeps the loop-entry text while
            // attachments are processed.
            ConverterFolder.ExceptionLine = "ConverterAttachments.MigrateAttachments.Start";

            // Null or empty collections do nothing, and the pending display is not shown.
            if (tobitAttachments != null && 0 < tobitAttachments.Count)
            {
                // Shown only when there is at least one attachment, and stopped in the outer
                // finally, so a user break still closes it.
                PendingForm.StartStatic("Attachmentsverarbeitung");
                try
                {
                    ConverterFolder.ExceptionLine = "ConverterAttachments.MigrateAttachments.for über tobitAtt";
                    for (int i = 0; i < tobitAttachments.Count; i++)
                    {
                        // Declared per pass so the catch and finally see only this attachment's
                        // values. If reading the attachment fails before the name is known, the
                        // error text reports an empty path.
                        Attachment outlookAtt = null;
                        string filePath = string.Empty;
                        string fileName = string.Empty;
                        string attachmentExceptionStep = string.Empty; //nur Ausgabe für Debug bei Exception
                        // Each attachment has its own try, so one unreadable file only adds a
                        // partial error and the loop goes on.
                        try
                        {
                            attachmentExceptionStep = "ConverterAttachments.MigrateAttachments.tobitAtt.Item(i)";
                            // The archive attachment is disposed at the end of each pass, also
                            // when a later step throws.
                            using (IAttachment tobitAtt = tobitAttachments[i])
                            {
                                // A null entry is skipped without counting an error.
                                if (tobitAtt != null)
                                {
                                    attachmentExceptionStep = "ConverterAttachments.MigrateAttachments.TobitAtt Fehler beim Zugriff auf den fileName";
                                    fileName = tobitAtt.FileName;
                                    // Characters not allowed in Windows file names become "_", so
                                    // "a/b:c?.pdf" is written as "a_b_c_.pdf" inside the temp
                                    // folder.
                                    fileName = fileName.Replace('/', '_');
                                    fileName = fileName.Replace('\\', '_');
                                    fileName = fileName.Replace('*', '_');
                                    fileName = fileName.Replace(':', '_');
                                    fileName = fileName.Replace('?', '_');
                                    fileName = fileName.Replace('"', '_');
                                    fileName = fileName.Replace('<', '_');
                                    fileName = fileName.Replace('>', '_');
                                    fileName = fileName.Replace('|', '_');
                                    // The path is joined by hand with a backslash and must name
                                    // the same file that CopyOut writes below. The existence
                                    // check, the size and both deletes all rely on it.
                                    filePath = tempDir.FullName + "\\" + fileName;
                                    TraceX.WriteSeperator(Level.Debug1, "Neues Attachment");
                                    attachmentExceptionStep = "ConverterAttachments.MigrateAttachments.TobitAtt Fehler beim CopyOut von " + filePath;
                                    TraceX.WriteLine_old(Level.DetailDebug, "CopyOut von File", filePath,
                                        "Migrate Attachments");
                                    TraceX.WriteLine_old(Level.DetailDebug, "TobitAttachment.Path", tobitAtt.Path,
                                        "Migrate Attachments");
                                    TraceX.WriteLine_old(Level.DetailDebug, "FileExist in Tobit", File.Exists(tobitAtt.Path).ToString(),
                                        "Migrate Attachments");
                                    TraceX.WriteLine_old(Level.DetailDebug, "TobitAttachment.FileName", tobitAtt.FileName,
                                        "Migrate Attachments");
                                    // The copy's outcome is judged by the file's presence on disk
                                    // right after, not by the call itself.
                                    tobitAtt.CopyOut(tempDir.FullName, fileName);
                                    FileInfo workFile = new FileInfo(filePath);
                                    // A missing file after CopyOut counts as a partial error
                                    // without an exception.
                                    if (!workFile.Exists)
                                    {
                                        migratedElement.PartialErrorCounter += 1;
                                        migratedElement.ErrorText += "Datei kann nicht aus Tobit herauskopiert werden, wahrscheinlich aufgrund einer korrupten Tobit-Datei oder eines Virusfundes in Datei: " + filePath +
                                            Environment.NewLine;
                                    }
                                    else if (migratedElement.TobitElementSize + workFile.Length > 200000000)
                                    {
                                        // Example: with 150,000,000 bytes already counted and a
                                        // 60,000,000 byte file, the total is 210,000,000, above
                                        // the limit. The file is reported and deleted, and its
                                        // size is not added.
                                        migratedElement.PartialErrorCounter += 1;
                                        migratedElement.ErrorText += "Attachment zu groß. Mit dem Attachment bekäme die Email eine Größe über 200MB: " + filePath
                                            + Environment.NewLine;
                                        // Deletes by the same path used for the existence check,
                                        // so a rejected file does not stay in the temp folder.
                                        File.Delete(tempDir.FullName + "\\" + fileName);
                                    }
                                    else
                                    {
                                        // Only accepted files add to the running size, so each
                                        // later attachment is checked against the item plus all
                                        // attachments kept so far.
                                        migratedElement.TobitElementSize += workFile.Length; //Messgröße, die in Tracefile später verwendet wird.
                                        TraceX.WriteLine_old(Level.DetailDebug, "TempDir Filename", tobitAtt.Path,
                                            "Migrate Attachments");
                                        TraceX.WriteLine_old(Level.DetailDebug, "FileExist in TempDir", File.Exists(filePath).ToString(),
                                            "Migrate Attachments");
                                        attachmentExceptionStep = "ConverterAttachments.MigrateAttachments.OutlookAtt Add - Fehler bei " + filePath;
                                        // Added by value, so the temp file can be removed right
                                        // after.
                                        outlookAtt = outlookAttachments.Add(filePath, OlAttachmentType.olByValue, 1, tobitAtt.DisplayName);
                                        // Wenn inline Attachments gefunden, dann diese setzen
                                        if (tobitAtt.Description.ToLower().StartsWith("cid:"))
                                        {
                                            // The prefix test ignores case, but Substring simply
                                            // drops the first four characters, so a description
                                            // "CID:logo01" stores the content id "logo01".
                                            var cid = tobitAtt.Description.Substring(4);
                                            //4 = PR_ATTACH_METHOD
                                            PelranixMapi.Mapi_SetOneProp(outlookAtt.MAPIOBJECT, PelranixMapi.MAPI_UnNamedPropertyID_Int.PR_ATTACHMENT_CONTENT_ID, cid, true);
                                            // Content id, method, link id and flags are written
                                            // directly to the attachment's MAPI object, one
                                            // property per helper call.
                                            PelranixMapi.Mapi_SetOneProp(outlookAtt.MAPIOBJECT, PelranixMapi.MAPI_UnNamedPropertyID_Int.PR_ATTACHMENT_METHOD, 4, true);
                                            PelranixMapi.Mapi_SetOneProp(outlookAtt.MAPIOBJECT, PelranixMapi.MAPI_UnNamedPropertyID_Int.PR_ATTACHMENT_LINK_ID, -1, true);
                                            PelranixMapi.Mapi_SetOneProp(outlookAtt.MAPIOBJECT, PelranixMapi.MAPI_UnNamedPropertyID_Int.PR_ATTACHMENT_FLAGS, 1, true);
                                        }
                                        // The attachment is already on the item at this point, so
                                        // an exception from the delete still counts a partial
                                        // error even though the add succeeded.
                                        attachmentExceptionStep = "ConverterAttachments.MigrateAttachments.FileAtt delete von " + filePath;
                                        File.Delete(tempDir.FullName + "\\" + fileName);
                                    }
                                }
                            }
                        }
                        catch (Pelranix.Components.Tools.UserBreak.UserBreakException ex) { throw ex; }
                        catch (System.Exception ex)
                        {
                            // Any other exception costs exactly one partial error for this
                            // attachment. The full exception text is appended to ErrorText, the
                            // trace records the last step marker reached, and the loop continues
                            // with the next index.
                            migratedElement.PartialErrorCounter += 1;
                            migratedElement.ErrorText += "Datei kann nicht aus Tobit herauskopiert werden, wahrscheinlich aufgrund einer korrupten Tobit-Datei oder eines Virusfundes in Datei: " + filePath +
                                ". Genauer Grund: " + ex + Environment.NewLine;
                            TraceX.WriteLine(Level.Error, "Migration", "Migrate Attachments - (" + attachmentExceptionStep + ") Exception bei File",
                                fileName + " // " + filePath, ex);
                        }
                        finally
                        {
                            // Released in finally so no attachment COM reference survives an
                            // exception in a later step.
                            while (outlookAtt != null && 0 < Pelranix.GlobalInterfaces.ComRelease.Release(outlookAtt)) { }
                            outlookAtt = null;
                        }
                    }
                }
                finally
                {
                    // Runs after the loop finishes or when a user break propagates, pairing the
                    // StartStatic above.
                    PendingForm.StopStatic();
                }
            }
        }
    }
}
