namespace Pelranix.Applications.Tobit2Exchange
{
    /// <summary>Program-wide names; DiagArea is the trace category of the converter's messages.</summary>
    internal static class AppEnvironment
    {
        public const string DiagArea = "Migration";
    }
}
