using System;

namespace Pelranix.Components.Tobit
{
    /// <summary>
    /// An error on the groupware side, with its reason.
    /// </summary>
    public class TobitException : Exception
    {
        public enum ReasonEnum { Unknown, UnkownItemTyp }

        readonly ReasonEnum m_Reason;

        public ReasonEnum Reason { get { return m_Reason; } }

        public TobitException(string message) : this(ReasonEnum.Unknown, message) { }

        public TobitException(ReasonEnum reason, string message) : base(message)
        {
            m_Reason = reason;
        }
    }
}
