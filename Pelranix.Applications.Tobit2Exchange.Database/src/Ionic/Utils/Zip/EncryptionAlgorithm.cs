/*
 * Defines the encryption choices for zip entries: none or PkzipWeak.
 */
namespace Ionic.Utils.Zip
{
    public enum EncryptionAlgorithm : int
    {
        None,
        PkzipWeak
    }
}
