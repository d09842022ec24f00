/*
 * Read-only IFormattedText holding a text type with HTML and plain versions, all fixed at
 * construction.
 */
using System;
using T2EX.T2ExDv;

namespace Pelranix.Components.Tobit.Item
{
    public class SimpleFormattedText : IFormattedText
    {
        private readonly DvTextTypes m_Type;
        private readonly string m_HtmlText = String.Empty;
        private readonly string m_PlainText = String.Empty;

        /// <summary>
        /// The type is stored as given; nothing ties it to which of the two texts is filled in.
        /// </summary>
        public SimpleFormattedText(DvTextTypes type, string htmlText, string plainText)
        {
            m_Type = type;

            // A null text keeps the empty-string initializer, so HtmlText and PlainText never
            // return null.
            if (htmlText != null)
                m_HtmlText = htmlText;

            if (plainText != null)
                m_PlainText = plainText;
        }

        #region IFormattedText Member

        public DvTextTypes Type
        {
            get { return m_Type; }
        }

        public string HtmlText
        {
            get { return m_HtmlText; }
        }

        public string PlainText
        {
            get { return m_PlainText; }
        }

        #endregion

        #region IDisposable Member

        public void Dispose()
        {

        }

        #endregion
    }
}
