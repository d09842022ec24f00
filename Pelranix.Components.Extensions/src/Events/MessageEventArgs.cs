/*
 * Event data holding a message split into title, main instruction and content, plus a TraceXLevel
 * severity. The constructor fills all four, and the properties stay settable afterwards.
 */
using System;
using Pelranix.Components.Extensions.Tracing;

namespace Pelranix.Components.Extensions.Events
{
    public class MessageEventArgs :EventArgs
    {
        public string Title { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public TraceXLevel Level { get; set; }

        public MessageEventArgs(string title, string mainInstruction, string content, TraceXLevel level)
        {
            Title = title;
            MainInstruction = mainInstruction;
            Content = content;
            Level = level;
        }
    }
}
