/*
 * Creates mail items whose subject, body, send time, viewed flag and address lists are drawn at
 * random in the constructor. The draws use a generator, address pool and word list held in static
 * fields, initialised once before the first item is built. After construction the properties
 * return fixed values, except MessageOptionsPriority, which draws a new value on every read. Ids
 * come from a static counter separate from the archive ids.
 */
using System;
using System.Text;
using Pelranix.Components.Tobit.Item;
using T2EX.T2ExDv;

namespace Pelranix.Components.Tobit.Test
{
    public class MailItem : IMailItem
    {
        internal MailItem(bool received)
        {
            // Subjects have 0 to 19 words and bodies 0 to 299, because CreateRandomText draws the
            // count below its argument.
            m_Subject = CreateRandomText(20);
            String text = CreateRandomText(300);
            // The same text is stored as both the HTML and the plain version.
            m_BodyText = new SimpleFormattedText(DvTextTypes.DvTextHTML, text,text);
            // Upper bounds of Random.Next are exclusive, giving year 1990 to 2007, month 1 to 12
            // and day 1 to 28, so every combination is a valid date.
            m_SendTime = new DateTime(m_Random.Next(1990, 2008), m_Random.Next(1, 13), m_Random.Next(1, 29));
            m_Received = received;
            m_Id = GetNewId();
            // Next(2) gives 0 or 1, converted to false or true.
            m_Viewed = Convert.ToBoolean(m_Random.Next(2));
            // Each of the four lists is drawn separately, so they differ in length and content.
            m_Bcc = CreateRandomAddresses();
            m_To = CreateRandomAddresses();
            m_Cc = CreateRandomAddresses();
            m_ReplyTo = CreateRandomAddresses();
            // The sender is a single pool entry and may also appear in any of the recipient lists.
            m_From = m_RandomAdresses[m_Random.Next(m_RandomAdresses.Length)];
        }

        #region IMailItem Member

        public bool Received
        {
            get { return m_Received; }
        }

        public bool Viewed
        {
            get { return m_Viewed; }
        }

        /// <summary>
        /// Returns the send time; no separate status time is kept.
        /// </summary>
        public DateTime StatusTime
        {
            get { return m_SendTime;  }
        }

        public DateTime SendTime
        {
            get { return m_SendTime;  }
        }

        public IAddress From
        {
            get { return m_From;  }
        }

        public IAddresses Bcc
        {
            get { return m_Bcc;  }
        }

        public IAddresses Cc
        {
            get { return m_Cc;  }
        }

        public IAddresses To
        {
            get { return m_To;  }
        }

        public IAddresses ReplyTo
        {
            get { return m_ReplyTo;  }
        }

        /// <summary>
        /// No attachments are produced; callers receive null.
        /// </summary>
        public IAttachments Attachments
        {
            get { return null;  }
        }

        public IFormattedText BodyText
        {
            get { return m_BodyText;  }
        }

        public object SourceBaseItem
        {
            // Always throws.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public event EventHandler<AccessProblemEventArgs> AccessProblemEvent;
        /// <summary>
        /// Raises AccessProblemEvent with this item as sender only when a handler is attached,
        /// because invoking the event with no handler would throw.
        /// </summary>
        protected void OnAccessProblemEvent(string member, string problem)
        {
            if (this.AccessProblemEvent != null)
                AccessProblemEvent(this, new AccessProblemEventArgs(member, problem));
        }

        #region variables: [m_SendTime],[m_Received],[m_Viewed],[m_Bcc],[m_Cc],[m_To],[m_From],[m_ReplyTo]

        private DateTime m_SendTime;
        private bool m_Received;
        private bool m_Viewed;
        private SimpleAddresses m_Bcc;
        private SimpleAddresses m_Cc;
        private SimpleAddresses m_To;
        private SimpleAddress m_From;
        private SimpleAddresses m_ReplyTo;

        #endregion

        #endregion

        #region IBaseItem Member

        public string Id
        {
            get { return m_Id; }
        }

        public string Subject
        {
            get { return m_Subject;  }
        }

        public DvItemTypes ItemType
        {
            get { return DvItemTypes.DvEMailItem;  }
        }

        public DvMessagePriority MessageOptionsPriority
        {
            // Casts 0, 1 or 2 to DvMessagePriority, drawing anew on each read, so two reads of the
            // same item can differ.
            get { return (DvMessagePriority)m_Random.Next(3); }
        }

        #region variables: [m_Id],[m_Subject],[m_BodyText]

        private string m_Id;
        private string m_Subject;
        private SimpleFormattedText m_BodyText;

        /// <summary>
        /// Separate from the archive counter, so ids run "MailID-1", "MailID-2" in the order items
        /// are created across all archives.
        /// </summary>
        static int m_IdCounter = 0;

        static string GetNewId()
        {
            m_IdCounter++;
            return "MailID-" + m_IdCounter.ToString();
        }

        #endregion

        #endregion

        #region IDisposable Member

        #region variables: [m_RandomAdresses],[m_Random]

        static Random m_Random = new Random();
        /// <summary>
        /// Pool shared by sender and recipient selection; the same SimpleAddress instances are
        /// reused by many items.
        /// </summary>
        static SimpleAddress[] m_RandomAdresses = new SimpleAddress[] 
                { new SimpleAddress("mustermann@firma.example", "Max Mustermann"),
                    new SimpleAddress("erikamusterfrau@mail.example", "Erika Musterfrau"),
                    new SimpleAddress("probe@firma.example", "Paul Probe"),
                    new SimpleAddress("beispiel@firma.example", "Gerd Beispiel"),
                    new SimpleAddress("karla@firma.example", "Karla Muster"),
                    new SimpleAddress("ben@firma.example", "Ben Beispielmann"),
                    new SimpleAddress("sven@firma.example", "Sven Sample"),
                    new SimpleAddress("maxmustermann@mail.example", "Max Privat"),
                    new SimpleAddress("chris@kunde.example", "Chris Exempel"),
                    new SimpleAddress("tanjat@mail.example", "Tanja Testerin"),
                    new SimpleAddress("ClaraFiktiv@mail.example", "Clara Fiktiv"),
                    new SimpleAddress("dummy@uni.example", "Dieter Dummy"),
                    new SimpleAddress("ida.probe@mail.example", "Ida Probe"),
                    new SimpleAddress("JanPlatzhalter@test.example", "Jan Platzhalter")};

        /// <summary>
        /// Splitting on single spaces keeps punctuation inside tokens or as separate tokens; for
        /// example, a lone "." becomes its own word.
        /// </summary>
        static String[] m_RandomWords = (@"Max ist ein ganz toller Kerl . Unverschämtheit in der richtigen Größe und darauf First Time Programmieren Essen Trinken saufen Grafik Werbung KRANKENKASSEX MUSTERSOFTWARE MUSTERKUNDE riesengroß " +
            @"Einscheiben-Sicherheitsglas (ESG) besteht aus einer Glasscheibe und bietet eine erhöhte Beständigkeit gegen Temperaturwechsel sowie eine hohe Biege-, Schlag- "+
            @"und Stoßfestigkeit. Im Bruchfall zerbricht ESG in kleine, teilweise ineinander verhakte Bruchstücke und weist dadurch eine geringe Verletzungsgefahr auf. Es wird " +
            @"beispielsweise für Seiten- u. Heckscheiben von Fahrzeugen, Glasduschen, Ganzglasinnentüren, Lichtausschnitte und Glaswände eingesetzt. Weiterhin werden Glasplatten " +
            @"für hochwertige Möbel meistens aus ESG gefertigt. Es kommt auch, teilweise kombiniert mit Floatglas oder Teilvorgespanntem Glas, bei der Herstellung von " +
            @"Verbund-Sicherheitsglas zum Einsatz. Im Hochsicherheitsbereich wird die Brucheigenschaft von ESG als Sicherheitsmechanismus eingesetzt: Hinter einer Stahlpanzerung " +
            @"befestigt, stellt das ESG ein Anbohr-Erkennungssystem dar. Das ESG ist mit verschiedenen Erkennungssystemen verbunden, die den Zustand der Glasplatte prüfen. Wird " +
            @"das ESG durch Anbohren oder starke Hitzeeinwirkung zerstört, bricht es in Krümel und zerfällt teilweise und zusätzliche Sicherheitsmechanismen Relocker werden aktiv . " +
            @"Dies wird besonders bei Türen hochwertiger begehbarer Tresore eingesetzt .")
                .Split(' ');
        #endregion

        public void Dispose()
        {
           
        }

        SimpleAddresses CreateRandomAddresses()
        {
            SimpleAddresses result = new SimpleAddresses();

            // Picks 0 to 9 entries, drawn with replacement, so a list can be empty or repeat an
            // address.
            for (int i = 0, n = m_Random.Next(10); i < n; i++)
            {
                result.Add(m_RandomAdresses[m_Random.Next(m_RandomAdresses.Length)]);
            }
            return result;
        }

        string CreateRandomText(int wordcount)
        {
            StringBuilder result = new StringBuilder();
            // Each word is followed by a space, so a non-empty text ends with a trailing space and
            // a zero count gives an empty string.
            for (int i = 0, n = m_Random.Next(wordcount); i < n; i++)
            {     
                result.Append(m_RandomWords[m_Random.Next(m_RandomWords.Length)]);
                result.Append(" ");
            }
            return result.ToString();
        }

        #endregion
    }
}
