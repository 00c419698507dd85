/*
 * The possible results of an update check: none, update found, local list error, or general error.
 */
namespace net.draleto.HUpdate
{
    public enum CheckUpdateStatus
    {
        NoUpdate,
        HasUpdate,
        LocalListError,
        Error,
    }
}
