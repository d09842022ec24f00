using System;
using System.Collections.Generic;

namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Exception, die keine Verbindung zum Mapi aufbauen kann.
    /// </summary>
    public class MapiNoConnectionException : MapiException
    {

        /// <summary>
        /// The list is created in the constructor and is never null. DetailList returns the live
        /// list, so callers can add to it or remove from it directly.
        /// </summary>
        private List<MapiNoConnectionException.Details> m_DetailList;

        public List<MapiNoConnectionException.Details> DetailList
        {
            get { return m_DetailList; }
        }


        /// <summary>
        /// IEnumerable der Detailexceptions, in denen ein Fehler aufgetreten ist.
        /// </summary>
        public IEnumerable<Details> DetailListWithErrors
        {
            // Each read builds a new filtered list in insertion order; later changes to DetailList
            // do not affect a list already returned.
            get
            {
                List<Details> ret = new List<Details>();
                foreach (Details d in this.DetailList)
                {
                    if (d.HasError)
                    {
                       ret.Add(d);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// IEnumerable der Detailexceptions, in denen kein Fehler aufgetreten ist.
        /// </summary>
        public IEnumerable<Details> DetailListWithoutErrors
        {
            get
            {
                List<Details> ret = new List<Details>();
                foreach (Details d in this.DetailList)
                {
                    if (d.HasError == false)
                    {
                        ret.Add(d);
                    }
                }
                return ret;
            }
        }


        /// <summary>
        /// Neue Instanz.
        /// </summary>
        /// <param name="message">Fehlertext.</param>
        public MapiNoConnectionException(string message)
            : base(message)
        {
            this.m_DetailList = new List<Details>();
        }


        /// <summary>
        /// Detail zur Suchliste hinzufügen.
        /// </summary>
        /// <param name="mainTitle">Titelzeile.</param>
        /// <param name="mainBody">Haupttext.</param>
        /// <returns>Details-Instanz.</returns>
        public Details AddDetailException(string mainTitle, string mainBody)
        {
            // This overload records a detail without an error. Its detail text fields are empty
            // strings and its exception is null.
            return AddDetailException(false, mainTitle, mainBody, "", "", "", null);
        }

        /// <summary>
        /// Detail zur Suchliste hinzufügen.
        /// </summary>
        /// <param name="hasError">Gibt an ob in diesem Abfragebereich ein Fehler invortiegt.</param>
        /// <param name="mainTitle">Titelzeile.</param>
        /// <param name="mainBody">Haupttext.</param>
        /// <returns>Details-Instanz.</returns>
        public Details AddDetailException(bool hasError, string mainTitle, string mainBody)
        {
            return AddDetailException(hasError, mainTitle, mainBody, "", "", "", null);
        }

        /// <summary>
        /// Detail zur Suchliste hinzufügen.
        /// </summary>
        /// <param name="hasError">Gibt an ob in diesem Abfragebereich ein Fehler invortiegt.</param>
        /// <param name="mainTitle">Haupttitel.</param>
        /// <param name="mainBody">Haupttext.</param>
        /// <param name="detailsTitle">Detailstitel.</param>
        /// <param name="detailsBody">Detailstext.</param>
        /// <param name="detailsFooter">Detailsfuß.</param>
        /// <param name="exception">evt. aufgetretene Exception.</param>
        /// <returns>Details-Instanz.</returns>
        public Details AddDetailException(bool hasError, string mainTitle, string mainBody, string detailsTitle, string detailsBody, string detailsFooter, Exception exception)
        {
            // Every detail is appended; two details with the same titles are both kept.
            Details d = new Details(hasError, mainTitle, mainBody, detailsTitle, detailsBody, detailsFooter, exception);
            m_DetailList.Add(d);
            return d;
        }
        
        /// <summary>
        /// Gibt an, ob mindestens in einem Detail ein Fehler gefunden wurde.
        /// </summary>
        /// <returns></returns>
        public bool HasError()
        {
            foreach (Details d in this.m_DetailList)
            {
                if( d.HasError )
                { 
                    return true;
                }
            }

            return false;
        }
  
        
        /// <summary>
        /// Klasse zum aufnehmen aller Details einer Abfrage.
        /// </summary>
        /// <!-- Automatische Übernahme von PelranixWrapper-->
        public class Details
        {
         
            #region Vars

            private string m_MainTitel;
            private string m_MainBodyText;
            private string m_DetailsTitel;
            private string m_DetailsText;
            private string m_DetailsFooter;
            private Exception m_Exception;
            private bool m_HasError;

            #endregion

            #region Properties

            /// <summary>
            /// Exception dieses Abschnittes.
            /// </summary>
            public Exception Exception { get { return m_Exception; } set { m_Exception = value; } }

            /// <summary>
            /// Titel im Hauptabschnitt.
            /// </summary>
            public string MainTitel { get { return m_MainTitel; } set { m_MainTitel = value; } }

            /// <summary>
            /// Text im Hauptabschnitt.
            /// </summary>
            public string MainBodyText { get { return m_MainBodyText; } set { m_MainBodyText = value; } }

            /// <summary>
            /// Titel im Detailabschnitt.
            /// </summary>
            public string DetailsTitel { get { return m_DetailsTitel; } set { m_DetailsTitel = value; } }

            /// <summary>
            /// Text im Detailabschnitt.
            /// </summary>
            public string DetailsText { get { return m_DetailsText; } set { m_DetailsText = value; } }

            /// <summary>
            /// Fuß im Detailabschnitt.
            /// </summary>
            public string DetailsFooter { get { return m_DetailsFooter; } set { m_DetailsFooter = value; } }

            /// <summary>
            /// Gibt an ob in dem Abschnitt ein Fehler aufgetreten ist.
            /// </summary>
            public bool HasError { get { return m_HasError; } set { m_HasError = value; } }

            #endregion

            /// <summary>
            /// Konstruktor.
            /// </summary>
            /// <param name="mainTitle">Haupttitel.</param>
            /// <param name="mainBody">Haupttext.</param>
            /// <param name="detailsTitle">Detailstitel.</param>
            /// <param name="detailsBody">Detailstext.</param>
            /// <param name="detailsFooter">Detailsfuß.</param>
            /// <param name="exception">evt. aufgetretene Exception.</param>
            public Details(bool hasError, string mainTitle, string mainBody, string detailsTitle, string detailsBody, string detailsFooter, Exception exception)
            {
                this.m_DetailsFooter = detailsFooter;
                this.m_DetailsText = detailsBody;
                this.m_DetailsTitel = detailsTitle;
                this.m_MainBodyText = mainBody;
                this.m_MainTitel = mainTitle;
                this.m_HasError = hasError;
                this.m_Exception = exception;
            }


            /// <summary>
            /// Nachträgliches Setzen/Überschreiben der Texte
            /// </summary>
            /// <param name="mainBody"></param>
            /// <param name="detailsTitle"></param>
            /// <param name="detailsBody"></param>
            /// <param name="detailsFooter"></param>
            /// <param name="exception"></param>
            public void SetDetails(string mainBody, string detailsTitle, string detailsBody, string detailsFooter, Exception exception)
            {
                // Calling SetDetails always marks the section as failed. MainTitel is left
                // unchanged, while the other texts and the exception are replaced.
                this.m_HasError = true;
                this.m_MainBodyText = mainBody;
                this.m_DetailsTitel = detailsTitle;
                this.m_DetailsText = detailsBody;
                this.m_DetailsFooter = detailsFooter;
                this.m_Exception = exception;
            }

        }
    }
}
