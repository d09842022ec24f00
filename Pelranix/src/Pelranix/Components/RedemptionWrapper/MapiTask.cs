/*
 * Four subclasses of MapiMail for tasks, distribution lists, journal entries and RSS items. Each
 * only passes its RDOMail to the base constructor and adds no members, so they differ from
 * MapiMail by type alone.
 */
namespace Pelranix.Components.RedemptionWrapper
{
    /// <summary>Aufgabe (IPM.Task).</summary>
    public class MapiTask : MapiMail
    {
        public MapiTask(Redemption.RDOMail mail) : base(mail) { }
    }

    /// <summary>Verteilerliste (IPM.DistList).</summary>
    public class MapiDistList : MapiMail
    {
        public MapiDistList(Redemption.RDOMail mail) : base(mail) { }
    }

    /// <summary>Journaleintrag (IPM.Activity).</summary>
    public class MapiJournal : MapiMail
    {
        public MapiJournal(Redemption.RDOMail mail) : base(mail) { }
    }

    /// <summary>RSS-Eintrag (IPM.Post.Rss).</summary>
    public class MapiRss : MapiMail
    {
        public MapiRss(Redemption.RDOMail mail) : base(mail) { }
    }
}
