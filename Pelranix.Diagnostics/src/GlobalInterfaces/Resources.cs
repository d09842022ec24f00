using System.Text;

namespace Pelranix.GlobalInterfaces.Properties
{
    /// <summary>
    /// Resources of the Pelranix libraries.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// HTML body of a trace mail: a table of label/value pairs, {Na} is the label and {N}
        /// the value of row N.
        /// </summary>
        internal static string TraceSmtpHtmlBody
        {
            get
            {
                StringBuilder body = new StringBuilder("<html><body><table border=\"1\" cellpadding=\"3\">");
                for (int i = 0; i <= 13; i++)
                {
                    body.Append("<tr><td><b>{" + i + "a}</b></td><td>{" + i + "}</td></tr>");
                }
                return body.Append("</table></body></html>").ToString();
            }
        }
    }
}
