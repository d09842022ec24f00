/*
 * An exception that carries only a message. Its constructor is internal, so only this assembly
 * raises it.
 */
using System;

namespace Pelranix.Components.RedemptionWrapper
{
    public class MailException : Exception
    {
        internal MailException(string message) : base(message)
        {
        }
    }
}
