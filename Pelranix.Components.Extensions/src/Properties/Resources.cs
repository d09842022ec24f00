using System.Text;

namespace Pelranix.Components.Extensions.Properties
{
    /// <summary>
    /// Resources of the extensions library.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// HTML body of a trace mail: {0} is the application name, then a table of label/value
        /// pairs, {Na} is the label and {N} the value of row N (1 to 23).
        /// </summary>
        internal static string TraceSmtpHtmlBody
        {
            get
            {
                StringBuilder body = new StringBuilder("<html><body><h3>{0}</h3><table border=\"1\" cellpadding=\"3\">");
                for (int i = 1; i <= 23; i++)
                {
                    body.Append("<tr><td><b>{" + i + "a}</b></td><td>{" + i + "}</td></tr>");
                }
                return body.Append("</table></body></html>").ToString();
            }
        }
    }
}
