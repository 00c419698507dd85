/*
 * The storage areas used by file access; Raw is 0, so it is the default value.
 */
namespace WELRANIA.GF.ExternalServices
{
    public enum StorageLocation
    {
        Raw,
        Assets,
        Data,
        Cache
    }
}
