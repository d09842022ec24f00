/*
 * Declares the three progress events of a long-running operation and the argument classes they
 * carry. Each argument holds a message, a title and the local time at which the argument object
 * was built, so a handler sees when the event was created rather than when it runs. The start,
 * step and finish classes add nothing but their type, which lets handlers tell the phases apart.
 */
using System;

namespace Pelranix.GlobalInterfaces
{
    /// <summary>
    /// Progress of a longer operation (reading stores, migrating elements): start, each step, end.
    /// </summary>
    public interface IProgressEventsT2Ex
    {
        event EventHandler<ProgressStartEventArgs> ProgressStart;
        event EventHandler<ProgressOccuredEventArgs> ProgressOccured;
        event EventHandler<ProgressFinishedEventArgs> ProgressFinished;
    }

    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Passes string.Empty, so this form never leaves MessageTitle null; the two-argument form
        /// stores whatever title it gets, null included.
        /// </summary>
        public ProgressEventArgs(string message) : this(message, string.Empty) { }

        public ProgressEventArgs(string message, string messageTitle)
        {
            Message = message;
            MessageTitle = messageTitle;
            // DateTime.Now is local time and is read once, in the constructor.
            TimeStampEventFired = DateTime.Now;
        }

        public string Message { get; private set; }
        public string MessageTitle { get; private set; }
        public DateTime TimeStampEventFired { get; private set; }
    }

    public class ProgressStartEventArgs : ProgressEventArgs
    {
        public ProgressStartEventArgs(string message) : base(message) { }
        public ProgressStartEventArgs(string message, string messageTitle) : base(message, messageTitle) { }
    }

    public class ProgressOccuredEventArgs : ProgressEventArgs
    {
        public ProgressOccuredEventArgs(string message) : base(message) { }
        public ProgressOccuredEventArgs(string message, string messageTitle) : base(message, messageTitle) { }
    }

    public class ProgressFinishedEventArgs : ProgressEventArgs
    {
        public ProgressFinishedEventArgs(string message) : base(message) { }
        public ProgressFinishedEventArgs(string message, string messageTitle) : base(message, messageTitle) { }
    }
}
