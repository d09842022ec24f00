using System;

using Pelranix.Components.MapiInterface.Items;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// EventArgs für AccessProblem-Event.
    /// </summary>
    public class AccessProblemEventArgs : System.EventArgs
    {

        /// <summary>
        /// Both strings start out empty, but the constructor can set them to null if null is passed
        /// in.
        /// </summary>
        private string m_MemberName = string.Empty;
        private string m_Problem = string.Empty;
        private GetSetEnum m_GetSet;

        /// <summary>
        /// Fehlendes Element.
        /// </summary>
        public string MemberName { get { return m_MemberName; } }
        /// <summary>
        /// Element mit Problemen.
        /// </summary>
        public string Problem { get { return m_Problem; } }
        /// <summary>
        /// Problem beim Lesen oder Schreiben.
        /// </summary>
        public GetSetEnum GetSet { get { return m_GetSet; } }


        /// <summary>
        /// Problem beim Lesen oder Schreiben.
        /// </summary>
        public enum GetSetEnum
        { 
            get,
            set
        }

        /// <summary>
        /// Neue Instanz.
        /// </summary>
        /// <param name="memberName">Element mit Problemen.</param>
        /// <param name="problem">Element das nicht vorhanden ist.</param>
        public AccessProblemEventArgs(string memberName, string problem, GetSetEnum getset)
        {
            m_MemberName = memberName;
            m_Problem = problem;
            m_GetSet = getset;
        }
    }
}
