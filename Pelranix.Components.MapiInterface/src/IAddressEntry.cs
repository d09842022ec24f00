namespace Pelranix.Components.MapiInterface
{
    /// <summary>
    /// Masterinterface für ein Element des Adreßbuches.
    /// </summary>
    /// <!-- automatisch von IPelranixWrapper übernommen-->
    public interface IAddressEntry
    {

        /// <summary>
        /// Liefert die SMTP-Adresse.
        /// </summary>
        string Address { get; }

        /// <summary>
        /// Liefert den Pseudónym.
        /// </summary>
        string Alias { get; }

        /// <summary>
        /// Liefert ein Entry-ID.
        /// </summary>
        string EntryId { get; }

        /// <summary>
        /// Liefert den Vornamen.
        /// </summary>
        string FirstName { get; }

        /// <summary>
        /// Liefert den Nachnamen.
        /// </summary>
        string LastName { get; }

        /// <summary>
        /// Liefert den NT-Accountnamen im Format DOMAIN\USER.
        /// </summary>
        string NtAccountName { get; }

        /// <summary>
        /// Liefert die NT-Sid des Objektes.
        /// </summary>
        string NtAccountSid { get; }

        /// <summary>
        /// Liefert die SMTP-Adresse.
        /// </summary>
        string SmtpAddress { get; }

        /// <summary>
        /// Liefert den vollen Anzeigenamen.
        /// </summary>
        string FullName { get; }
    }
}
