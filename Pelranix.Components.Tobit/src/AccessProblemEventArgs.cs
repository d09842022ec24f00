using System;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    ///  Represents the EventArgs, that are fired, if something went wrong while accessing the MAPI-Tobit-Api.
    /// </summary>
    public class AccessProblemEventArgs : EventArgs
    {
        /// <summary>
        /// the member in the assembly, in which the accessproblem occured.
        /// </summary>
        public string MemberName
        {
            // Holds whatever the constructor was given, so this can be null even though the field
            // starts as String.Empty.
            get { return m_MemberName; }
        }

        /// <summary>
        /// A string, which describes the error.
        /// </summary>
        public string Problem
        {
            get { return m_Problem; }
        }

        #region variables: [m_MemberName]

        string m_MemberName = String.Empty;
        string m_Problem = String.Empty;

        #endregion

	
        /// <summary>
        /// Creates a new instance of AccessProblemEventArgs.
        /// </summary>
        public AccessProblemEventArgs(string memberName, string problem)
        {
            // These assignments overwrite the String.Empty defaults, including with null.
            m_MemberName = memberName;
            m_Problem = problem;
        }
    }
}
