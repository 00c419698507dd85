/*
 * A view host that reports whether parallel work is currently suspended.
 */
namespace WELRANIA.GF.InternalServices
{
    public interface IGFParallelViewHost : IGFView, IGFObject
    {
        bool SuspendParallel { get; }
    }
}
