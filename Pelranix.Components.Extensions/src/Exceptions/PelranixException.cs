/*
 * Exception that carries a code-line string and whose Message also shows that string and the
 * messages of at most two nested inner exceptions.
 */
using System;

namespace Pelranix.Components.Extensions.Exceptions
{
    public class PelranixException :Exception
    {
        /// <summary>
        /// Process-wide fallback code line, shared by all threads and taken by any exception
        /// created without its own code line.
        /// </summary>
        private static string s_GlobalCodeLine = string.Empty;

        public static string GlobalCodeLine
        {
            get{
                return s_GlobalCodeLine;
            }
            set{
                s_GlobalCodeLine = value;
            }
        }

        private string m_CodeLine = string.Empty;
        public string CodeLine
        {
            get{
                return m_CodeLine;
            }
            set{
                if(value != m_CodeLine){
                    m_CodeLine = value;
                }
            }
        }

        public PelranixException(string message, Exception innerException = null, string codeLine = "") : base(message, innerException)
        {
            m_CodeLine = codeLine;
            // An empty or whitespace codeLine takes the global value, and the global value gets a
            // marker appended. Example: global "A" gives this exception "A" and leaves the global
            // as "A <read by PelranixException>".
            if(string.IsNullOrWhiteSpace(m_CodeLine)){
                m_CodeLine = s_GlobalCodeLine;
                s_GlobalCodeLine = s_GlobalCodeLine + " <read by PelranixException>";
            }
        }

        /// <summary>
        /// Example: base message "x", code line "L", inner message "i" gives "x &lt;CodeLine=L&gt;
        /// &lt;InnerException=i&gt; ". Inner exceptions deeper than two levels are not shown.
        /// </summary>
        public override string Message
        {
            get{
                string message = base.Message;
                if(!string.IsNullOrWhiteSpace(m_CodeLine)){
                    message = message + string.Format(" <CodeLine={0}> ", m_CodeLine);
                }
                if(InnerException != null){
                    message = message + string.Format(" <InnerException={0}> ", InnerException.Message);
                    if (InnerException.InnerException != null)
                    {
                        message = message + string.Format(" <Inner-InnerException={0}> ", InnerException.InnerException.Message);
                    }
                }
                return message;
            }
        }
    }
}
