/*
 * Wraps one fax item of the native Tobit library as an IFaxItem. The constructor stores the item
 * type, index, id and subject it is given, then calls SetFaxItem and throws Tobit66Exception if
 * that returns false; Dispose releases the library's current item. The fax fields load lazily: the
 * first getter that finds its backing field still at its unset value calls InitiateFields, which
 * reads every fax field in one pass through the GetTobitField helpers. Read failures become
 * AccessProblemEvent notifications with a fallback value instead of exceptions, except
 * UserBreakException in the int and date helpers. The status code is turned into English text
 * through a fixed table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelranix.Components.Tobit.Item;
using Pelranix.Components.Tobit.Contacts;

namespace Pelranix.Components.Tobit.Tobit66.Item
{
    /// <summary>
    /// IDisposable is implemented explicitly, so Dispose is reachable only through an IDisposable
    /// reference or a using block.
    /// </summary>
    public class FaxItem : IFaxItem, IBaseItem, IDisposable
    {
        /// <summary>
        /// These four values are fixed by the constructor and are only returned by getters; they
        /// are never read from the library.
        /// </summary>
        private DvItemTypes m_ItemType;
        private int m_Index;
        private string m_TobitId;
        private string m_Subject;

        /// <summary>
        /// To, From, FileName and ErrorNo use null to mean "not yet loaded". InitiateFields always
        /// sets them to non-null strings, which are empty after a failed read, so once loaded they
        /// are not read again.
        /// </summary>
        private string m_To;
        private string m_From;
        
        private string m_FileName;
        /// <summary>
        /// Holds the English description looked up from the status code, or "no status", not the
        /// code itself.
        /// </summary>
        private string m_ErrorNo;

        /// <summary>
        /// The values are stored before SetFaxItem runs, and a false result throws, so no FaxItem
        /// exists unless the library accepted the fax item. Later field reads go through calls that
        /// name no item, so they depend on this library state.
        /// </summary>
        internal FaxItem(DvItemTypes itemType, int index, string tobitId, string subject)
        {
            m_ItemType = itemType;
            m_Index = index;
            m_TobitId = tobitId;
            m_Subject = subject;
            if (!Tobit66Libary.FaxItem.SetFaxItem())
                throw new Tobit66Libary.Tobit66Exception(
                    "ConverterFaxItem66 FaxItem konnte in Delphi nicht aus dem MessageItem erzeugt werden.", -1, null);
        }

        /// <summary>
        /// DisposeCurrentItem takes no argument and acts on the library's current item. Fields not
        /// yet loaded are read lazily from that same state, so call the getters you need before
        /// disposing.
        /// </summary>
        void IDisposable.Dispose()
        {
            Tobit66Libary.CommonItem.DisposeCurrentItem();
        }

        #region AccessProblem-Event

        /// <summary>Setzt diesen Event (z. B. in Main), um neue AccessProblems zu erhalten.</summary>
        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
        /// <summary>Wird von den Properties ausgelöst, wenn ein Zugriffsfehler auftritt.</summary>

        protected void OnAccessProblemEvent(string memberName, string problem)
        {
            // Generell wird das AccessProblem weitergereicht.
            if (AccessProblemEvent != null)
                AccessProblemEvent(this, new AccessProblemEventArgs(memberName, problem));
        }

        #endregion

        #region IBaseItem Properties
        public string Id
        {
            get { return m_TobitId; }
        }

        public string Subject
        {
            get { return m_Subject; }
        }
        #endregion


        public DvItemTypes ItemType
        {
            get { return m_ItemType; }
        }

        /// <summary>
        /// Always reports prLow; the priority is not read from the library for fax items.
        /// </summary>
        public DvMessagePriority MessageOptionsPriority
        {
            get { return DvMessagePriority.prLow; }
        }
        #region PropertyFields Faxfelder
            
        /// <summary>
        /// -1 and DateTime.MinValue mark these two fields as not loaded. A failed integer read
        /// stores -1 again, so after such a failure every PageCount access reloads all six fields.
        /// </summary>
        private int m_PageCount = -1;
        private DateTime m_StatusTime = DateTime.MinValue;

        /// <summary>
        /// Every getter below triggers a load of all six fields, not only its own, and that load
        /// overwrites values that were already loaded.
        /// </summary>
        public int PageCount
        {
            get
            {
                if (m_PageCount == -1)
                    InitiateFields();
                return m_PageCount;
            }
        }

        public DateTime StatusTime
        {
            get
            {
                // Reloads only while the value equals DateTime.MinValue. A failed read stores
                // Const.CalendarDateMinValue instead, so whether reloading stops after a failure
                // depends on that constant.
                if (m_StatusTime == DateTime.MinValue)
                    InitiateFields();
                return m_StatusTime;
            }
        }

        public string To
        {
            get
            {
                if (m_To == null)
                    InitiateFields();
                return m_To;
            }
        }

        public string From
        {
            get
            {
                if (m_From == null)
                    InitiateFields();
                return m_From;
            }
        }

        public string FileName
        {
            get
            {
                if (m_FileName == null)
                    InitiateFields();
                return m_FileName;
            }
        }

        public string ErrorNo
        {
            get
            {
                if (m_ErrorNo == null)
                    InitiateFields();
                return m_ErrorNo;
            }
        }
        
        /// <summary>
        /// Reads a fax field as raw text. Any exception is reported through AccessProblemEvent with
        /// a member name built from the index, e.g. "TobitFaxField 117", and an empty string is
        /// returned.
        /// </summary>
        private string GetTobitFieldAsString(int fieldIndex)
        {
            try
            {
                return Tobit66Libary.FaxItem.GetField(fieldIndex);
            }
            catch (Exception ex)
            {
                OnAccessProblemEvent("TobitFaxField " + fieldIndex.ToString(), ex.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns empty text, non-numeric text or a value outside Int32 into an
        /// exception. That exception raises AccessProblemEvent and the method returns -1.
        /// UserBreakException is rethrown so it reaches the caller instead of becoming a fallback
        /// value.
        /// </summary>
        private int GetTobitFieldAsInt(int fieldIndex)
        {
            try { return Convert.ToInt32(Tobit66Libary.FaxItem.GetField(fieldIndex)); }
            catch (Tools.UserBreak.UserBreakException ex) { throw ex; }
            catch (Exception ex)
            {
                OnAccessProblemEvent("TobitFaxField " + fieldIndex.ToString(), ex.ToString());
                return -1;
            }
        }

        /// <summary>
        /// Parses the field text with Helper.ConvertDateTime. Any failure other than
        /// UserBreakException raises AccessProblemEvent and returns Const.CalendarDateMinValue.
        /// </summary>
        private DateTime GetTobitFieldAsDateTime(int fieldIndex)
        {
            try { return Helper.ConvertDateTime(Tobit66Libary.FaxItem.GetField(fieldIndex)); }
            catch (Tools.UserBreak.UserBreakException ex) { throw ex; }
            catch (Exception ex)
            {
                OnAccessProblemEvent("TobitFaxField " + fieldIndex.ToString(), ex.ToString());
                return Const.CalendarDateMinValue;
            }
        }
        #endregion
        /// <summary>
        /// Loads all six fields in one pass, so the getters share one set of library reads. The
        /// field indices go to the library unchanged.
        /// </summary>
        private void InitiateFields()
        {
            //Page
            m_PageCount = GetTobitFieldAsInt(67);
            //StatusTime
            m_StatusTime = GetTobitFieldAsDateTime(68);
            //To
            m_To = GetTobitFieldAsString(117);
            //From
            m_From = GetTobitFieldAsString(118);
            //FileName
            m_FileName = GetTobitFieldAsString(119);
            // A status text missing from the table throws KeyNotFoundException, which ends here as
            // "no status". Examples are the empty string left by a failed read, or "101".
            try
            {
                m_ErrorNo = InitErrorNoDictAndGetStatus(GetTobitFieldAsString(31));
            }
            catch
            {
                m_ErrorNo = "no status";
            }

        }
        #region Tobit66 ErrorNo-Description
        /// <summary>
        /// Returns the english description for the given error number. Also initiates m_errorNoDefinietions
        /// </summary>
        private string InitErrorNoDictAndGetStatus(string errorNo)
        {
            // The table is rebuilt on each call and kept only in this local variable. Keys are the
            // decimal texts "0" to "100" under the default ordinal comparer, so " 21" or "021" are
            // not found.
            Dictionary<string, string> m_errorNoDefiniton = new Dictionary<string, string>();

            #region Dictionary: TobitErrorNo zu TobitErrorDescriptions (Dll = Version 1.108)
            m_errorNoDefiniton.Add("0", "sent");
            m_errorNoDefiniton.Add("1", "unknown error");
            m_errorNoDefiniton.Add("2", "unknown error");
            m_errorNoDefiniton.Add("3", "unknown error");
            m_errorNoDefiniton.Add("4", "unknown error");
            m_errorNoDefiniton.Add("5", "unknown error");
            m_errorNoDefiniton.Add("6", "unknown error");
            m_errorNoDefiniton.Add("7", "unknown error");
            m_errorNoDefiniton.Add("8", "unknown error");
            m_errorNoDefiniton.Add("9", "unknown error");
            m_errorNoDefiniton.Add("10", "unknown hardware problem");
            m_errorNoDefiniton.Add("11", "nothing to poll");
            m_errorNoDefiniton.Add("12", "unknown error at distant station");
            m_errorNoDefiniton.Add("13", "unknown error");
            m_errorNoDefiniton.Add("14", "unknown error");
            m_errorNoDefiniton.Add("15", "unknown error");
            m_errorNoDefiniton.Add("16", "unknown error");
            m_errorNoDefiniton.Add("17", "unknown error");
            m_errorNoDefiniton.Add("18", "unknown error");
            m_errorNoDefiniton.Add("19", "unknown error");
            m_errorNoDefiniton.Add("20", "dial error");
            m_errorNoDefiniton.Add("21", "busy");
            m_errorNoDefiniton.Add("22", "no fax machine");
            m_errorNoDefiniton.Add("23", "no response");
            m_errorNoDefiniton.Add("24", "no dial tone");
            m_errorNoDefiniton.Add("25", "wrong number");
            m_errorNoDefiniton.Add("26", "dial locked");
            m_errorNoDefiniton.Add("27", "baud rate too low");
            m_errorNoDefiniton.Add("28", "no response from distant");
            m_errorNoDefiniton.Add("29", "unknown error (dial)");
            m_errorNoDefiniton.Add("30", "communication error");
            m_errorNoDefiniton.Add("31", "transmission error");
            m_errorNoDefiniton.Add("32", "error at end of page");
            m_errorNoDefiniton.Add("33", "error on page");
            m_errorNoDefiniton.Add("34", "image not found");
            m_errorNoDefiniton.Add("35", "incorrect file format");
            m_errorNoDefiniton.Add("36", "lost carrier");
            m_errorNoDefiniton.Add("37", "break by user");
            m_errorNoDefiniton.Add("38", "unknown error");
            m_errorNoDefiniton.Add("39", "unknown error (sending)");
            m_errorNoDefiniton.Add("40", "unknown error");
            m_errorNoDefiniton.Add("41", "unknown error");
            m_errorNoDefiniton.Add("42", "unknown error");
            m_errorNoDefiniton.Add("43", "unknown error");
            m_errorNoDefiniton.Add("44", "unknown error");
            m_errorNoDefiniton.Add("45", "unknown error");
            m_errorNoDefiniton.Add("46", "unknown error");
            m_errorNoDefiniton.Add("47", "unknown error");
            m_errorNoDefiniton.Add("48", "unknown error");
            m_errorNoDefiniton.Add("49", "unknown error");
            m_errorNoDefiniton.Add("50", "error at end of fax");
            m_errorNoDefiniton.Add("51", "break at distant station");
            m_errorNoDefiniton.Add("52", "no carrier");
            m_errorNoDefiniton.Add("53", "unknown error");
            m_errorNoDefiniton.Add("54", "unknown error");
            m_errorNoDefiniton.Add("55", "unknown error");
            m_errorNoDefiniton.Add("56", "unknown error");
            m_errorNoDefiniton.Add("57", "unknown error");
            m_errorNoDefiniton.Add("58", "unknown error");
            m_errorNoDefiniton.Add("59", "problem at end of fax");
            m_errorNoDefiniton.Add("60", "fax box document");
            m_errorNoDefiniton.Add("61", "request report");
            m_errorNoDefiniton.Add("62", "unknown receiver");
            m_errorNoDefiniton.Add("63", "add to container");
            m_errorNoDefiniton.Add("64", "number of Robinsonliste");
            m_errorNoDefiniton.Add("65", "graphic import error");
            m_errorNoDefiniton.Add("66", "internal command");
            m_errorNoDefiniton.Add("67", "PCL-Convert command");
            m_errorNoDefiniton.Add("68", "invalid command lenght");
            m_errorNoDefiniton.Add("69", "no fax box license");
            m_errorNoDefiniton.Add("70", "broadcast file not found");
            m_errorNoDefiniton.Add("71", "printed");
            m_errorNoDefiniton.Add("72", "unknown error");
            m_errorNoDefiniton.Add("73", "unknown error");
            m_errorNoDefiniton.Add("74", "unknown error");
            m_errorNoDefiniton.Add("75", "unknown error");
            m_errorNoDefiniton.Add("76", "unknown error");
            m_errorNoDefiniton.Add("77", "unknown error");
            m_errorNoDefiniton.Add("78", "unknown error");
            m_errorNoDefiniton.Add("79", "unknown error");
            m_errorNoDefiniton.Add("80", "no FaxPlus distant station");
            m_errorNoDefiniton.Add("81", "FaxPlus training error");
            m_errorNoDefiniton.Add("82", "unknown error");
            m_errorNoDefiniton.Add("83", "invalid address");
            m_errorNoDefiniton.Add("84", "Domain not found");
            m_errorNoDefiniton.Add("85", "unknown error");
            m_errorNoDefiniton.Add("86", "unknown error");
            m_errorNoDefiniton.Add("87", "unknown error");
            m_errorNoDefiniton.Add("88", "unknown error");
            m_errorNoDefiniton.Add("89", "unknown error");
            m_errorNoDefiniton.Add("90", "no number");
            m_errorNoDefiniton.Add("91", "invalid line");
            m_errorNoDefiniton.Add("92", "bad command");
            m_errorNoDefiniton.Add("93", "TLD removed");
            m_errorNoDefiniton.Add("94", "port already acquired");
            m_errorNoDefiniton.Add("95", "failed to configure port");
            m_errorNoDefiniton.Add("96", "error: COM ext. control");
            m_errorNoDefiniton.Add("97", "unknown error");
            m_errorNoDefiniton.Add("98", "unknown error");
            m_errorNoDefiniton.Add("99", "unknown error");
            m_errorNoDefiniton.Add("100", "unknown error");
            #endregion

            // Example: a status field of "21" returns "busy" and "0" returns "sent". The indexer
            // throws for a missing key rather than returning a default.
            return m_errorNoDefiniton[errorNo];
        }
        #endregion
    }
}
