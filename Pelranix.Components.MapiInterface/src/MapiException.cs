using System;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Basis Exception vom MapiInterface
    /// </summary>
    public class MapiException : System.Exception
    {

        /// <summary>
        /// Neue Instanz.
        /// </summary>
        /// <param name="message">Message.</param>
        public MapiException(string message)
            :
            base(message)
        { }

    }
}
