namespace Pelranix.Components.RedemptionWrapper
{
    public partial class MapiMail
    {
        /// <summary>
        /// Liest eine MAPI-Eigenschaft über ihren Tag; null, wenn sie nicht gesetzt ist.
        /// </summary>
        public object GetFields(Mapi.UnNamedPropertyEnum unNamedProperty)
        {
            return m_RDOMail.Fields[(int)unNamedProperty];
        }
    }
}
