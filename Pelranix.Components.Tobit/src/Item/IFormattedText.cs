/*
 * Body text that offers both HTML and plain-text forms, with a DvTextTypes value in Type.
 */
using Pelranix.Components.Tobit;
using System;

namespace Pelranix.Components.Tobit.Item
{
    public interface IFormattedText : System.IDisposable
    {
        #region properties

        DvTextTypes Type
        {
            get;
        }

        string HtmlText
        {
            get;
        }

        string PlainText
        {
            get;
        }

        #endregion
    }
}
