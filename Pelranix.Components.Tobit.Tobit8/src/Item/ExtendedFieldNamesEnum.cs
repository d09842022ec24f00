/*
 * Declares a public enum of 42 members with no explicit values, so they are numbered from 0 in
 * declaration order.
 */
namespace Pelranix.Components.Tobit.Tobit8.Item
{
    /// <summary>
    /// Members are listed in case-insensitive alphabetical order. Inserting a new name in sequence
    /// therefore shifts the numeric value of every member after it.
    /// </summary>
    public enum ExtendedFieldNamesEnum
    {
        AnniversaryDate,
        Assistant,
        BirthDayDate,
        Children,
        Department,
        eMail3,
        FaxOther,
        Gender,
        Home2City,
        Home2Country,
        Home2State,
        Home2Street,
        Home2Zip,
        HomeCity,
        HomeCountry,
        HomeState,
        HomeStreet,
        HomeZip,
        JobTitle,
        LicensePlateNumber,
        LocalExtension,
        Manager,
        NameSuffix,
        Nickname,
        Office,
        PersonalNumber,
        PhoneAssistant,
        PhoneCallback,
        PhoneCar,
        PhoneCompany,
        PhoneISDN,
        PhoneOffice2,
        PhoneOther,
        PhonePager,
        PhonePrimary,
        PhonePrivate2,
        PhoneRadio,
        Profession,
        SpouseName,
        Telex,
        VoIPAddress,
        VoIPNumber
    }
}
