/*
 * Names four archive creation targets with explicit values 0 through 3.
 */
namespace Pelranix.Components.Tobit.Test
{
    public enum ArchiveCreateTypeEnum
    {
        Root = 0x0,
        PublicFolder = 0x1,
        UserFolder = 0x2,
        UserRoot = 0x3
    }
}
