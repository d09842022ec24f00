/*
 * Copies a folder's files, and optionally all of its subfolders, into a target folder, with
 * per-file retries, optional clearing of the read-only flag on existing targets, and optional
 * lists of copied and failed files. Each failure is traced through TraceX and then rethrown or
 * skipped, depending on ignoreErrors. The string overload wraps both paths in DirectoryInfo and
 * hands off to the DirectoryInfo overload, which calls itself for each subfolder with the same
 * lists, so the lists gather results from the whole tree. RetryBreak is static state that sets the
 * pause before each retry. A private helper collects the names of running processes whose modules
 * are compared against a file path.
 */
namespace Pelranix.Components.Extensions.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    using Pelranix.Components.Extensions.Tracing;

    public static class IoHelper
    {
        /// <summary>
        /// Shared by every caller in the process, so changing RetryBreak affects all copies that
        /// retry afterwards.
        /// </summary>
        private static TimeSpan s_RetryBreak = TimeSpan.FromMilliseconds(500);

        public static TimeSpan RetryBreak
        {
            get
            {
                return s_RetryBreak;
            }

            set
            {
                s_RetryBreak = value;
            }
        }

        public static bool IsFolder(string path)
        {
            // File.GetAttributes throws for a path that does not exist, so this method does not
            // return false in that case.
            var attr = File.GetAttributes(path);

            return (attr & FileAttributes.Directory) == FileAttributes.Directory;
        }

        public static void CopyFolderTo(
                string sourceFolder,
                string targetFolder,
                bool includeSubFolders,
                bool overwrite,
                bool ignoreErrors,
                bool clearReadonlyOnTargetBefore = false,
                int retryMax = 0,
                List<Tuple<FileInfo, string>> failedFileList = null,
                List<Tuple<FileInfo, string>> successfullCopied = null)
        {
            var srcDir = new DirectoryInfo(sourceFolder);
            var targetDir = new DirectoryInfo(targetFolder);

           CopyFolderTo(srcDir, targetDir, includeSubFolders, overwrite, ignoreErrors, clearReadonlyOnTargetBefore, retryMax, failedFileList, successfullCopied);
        }

        /// <summary>
        /// Files at this level are copied before the subfolders are visited. The two phases have
        /// separate try blocks, so with ignoreErrors set, a failure while listing files still lets
        /// the subfolders be copied.
        /// </summary>
        public static void CopyFolderTo(
                this DirectoryInfo sourceFolder,
                DirectoryInfo targetFolder,
                bool includeSubFolders,
                bool overwrite,
                bool ignoreErrors,
                bool clearReadonlyOnTargetBefore = false,
                int retryMax = 0,
                List<Tuple<FileInfo, string>> failedFileList = null,
                List<Tuple<FileInfo, string>> successfullCopied = null)
        {
            try
            {
                if (!targetFolder.Exists)
                {
                    // The target is created on demand at every level of recursion, so each folder
                    // exists before its files are copied into it.
                    targetFolder.Create();
                }

                var files = sourceFolder.GetFiles();

                foreach (var fi in files)
                {
                    var targetPathName = Path.Combine(targetFolder.FullName, fi.Name);
                    var tryCounter = 0;
                    var repeatTryCopy = false;

                    // Each pass is one copy attempt. With retryMax 2, attempts 1 and 2 fail into a
                    // retry and attempt 3 (tryCounter 3 > 2) counts as final, giving at most
                    // retryMax + 1 attempts.
                    do
                    {
                        try
                        {
                            // The read-only flag is cleared only when overwriting, because an
                            // existing read-only target would otherwise block the copy.
                            if (overwrite)
                            {
                                if (clearReadonlyOnTargetBefore)
                                {
                                    var fileInfoOfTarget = new FileInfo(targetPathName);
                                    
                                    if (fileInfoOfTarget.Exists)
                                    {
                                        fileInfoOfTarget.Refresh();

                                        if ((fileInfoOfTarget.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                                        {
                                            // Subtracting the ReadOnly value clears just that bit,
                                            // since the check above has confirmed the bit is set.
                                            fileInfoOfTarget.Attributes = (FileAttributes)(Convert.ToInt32(fileInfoOfTarget.Attributes) - Convert.ToInt32(FileAttributes.ReadOnly));
                                        }
                                        
                                    }
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure to change attributes is only traced, and the copy is still
                            // attempted.
                            TraceX.WriteLine2(TraceXLevel.Warning, TraceCategory.Extensions_IoHelper, "Warning bei CopyFolderTo7, set attribs", string.Format("target: {0}", targetPathName), e, null);
                        }

                        try
                        {
                            if (repeatTryCopy)
                            {
                                // On a retry the source FileInfo is refreshed so that the attempt
                                // works from current file state.
                                fi.Refresh();
                            }

                            repeatTryCopy = false;

                            fi.CopyTo(targetPathName, overwrite);

                            if (successfullCopied != null)
                            {
                                successfullCopied.Add(new Tuple<FileInfo, string>(fi, targetPathName));
                            }
                        }
                        catch (Exception e)
                        {
                            tryCounter++;

                            if (tryCounter <= retryMax)
                            {
                                repeatTryCopy = true;
                                TraceX.WriteLine2(TraceXLevel.Warning, TraceCategory.Extensions_IoHelper, "Warning bei CopyFolderTo6, Retry", string.Format("try: {2}, source: {0}, target: {1}", sourceFolder, targetFolder, tryCounter), e, null);
                                Thread.Sleep(RetryBreak);
                            }
                            else
                            {
                                if (failedFileList != null)
                                {
                                    // Only files that failed on their last attempt are recorded.
                                    // Files that succeed after a retry appear only in
                                    // successfullCopied.
                                    failedFileList.Add(new Tuple<FileInfo, string>(fi, targetPathName));
                                }

                                TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei CopyFolderTo5", string.Format("try: {2}, source: {0}, target: {1}", sourceFolder, targetFolder, tryCounter), e, null);

                                if (!ignoreErrors)
                                {
                                    // The rethrow leaves the file loop and is caught again by the
                                    // outer handler, which traces it a second time and rethrows as
                                    // well. When errors are ignored, repeatTryCopy stays false, so
                                    // the loop ends and the next file is processed.
                                    throw;
                                }
                            }
                        }
                    }
                    while (repeatTryCopy && tryCounter <= retryMax);
                }
            }
            catch (Exception e)
            {
                TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei CopyFolderTo1", string.Format("source: {0}, target: {1}", sourceFolder, targetFolder), e, null);

                if (!ignoreErrors)
                {
                    throw;
                }
            }

            try
            {
                if (includeSubFolders)
                {
                    foreach (var di in sourceFolder.GetDirectories())
                    {
                        try
                        {
                            // Each subfolder maps to a folder of the same name under the target
                            // and is copied with the same flags and lists.
                            var subTargetFolder = new DirectoryInfo(Path.Combine(targetFolder.FullName, di.Name));

                            CopyFolderTo(di, subTargetFolder, includeSubFolders, overwrite, ignoreErrors, clearReadonlyOnTargetBefore, retryMax, failedFileList, successfullCopied);
                        }
                        catch (Exception e)
                        {
                            // This per-subfolder handler lets the remaining subfolders be copied
                            // when errors are ignored. The outer handler covers a failure of
                            // GetDirectories itself.
                            TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei CopyFolderTo4", string.Format("source: {0}, target: {1}", sourceFolder, targetFolder), e, null);

                            if (!ignoreErrors)
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei CopyFolderTo2", string.Format("source: {0}, target: {1}", sourceFolder, targetFolder), e, null);

                if (!ignoreErrors)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns the names of processes whose first enumerated module matches the given path,
        /// ignoring case. The module loop ends after the first module in both branches, so later
        /// modules are never compared.
        /// </summary>
        private static string[] GetFileProcesses(string lockedFilePass)
        {
            var returnValue = new List<string>();
            var counter = 0;
            var currentProcessName = string.Empty;

            try
            {
                var processes = Process.GetProcesses();

                foreach (var process in processes)
                {
                    counter++;
                    currentProcessName = process.ProcessName;

                    // Processes that have already exited are skipped.
                    if (!process.HasExited)
                    {
                        try
                        {
                            var modules = process.Modules;

                            foreach (ProcessModule module in modules)
                            {
                                if (module.FileName.ToLower() != lockedFilePass.ToLower())
                                {
                                    break;
                                }

                                returnValue.Add(process.ProcessName);
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            // Reading Modules can throw for some processes. That error is traced
                            // and the scan continues with the next process.
                            TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei GetFileProcesses2", string.Format("{0}:{1}", counter, currentProcessName), e, null);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The outer handler returns whatever names were gathered before the failure, and
                // counter and currentProcessName show where the scan stopped.
                TraceX.WriteLine2(TraceXLevel.Exception, TraceCategory.Extensions_IoHelper, "Exception bei GetFileProcesses1", string.Format("{0}:{1}", counter, currentProcessName), e, null);
            }

            return returnValue.ToArray();
        }
    }
}
