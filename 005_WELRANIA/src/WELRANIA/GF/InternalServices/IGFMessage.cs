/*
 * A message identified only by its integer Id.
 */
namespace WELRANIA.GF.InternalServices
{
    public interface IGFMessage
    {
        int Id { get; }
    }
}
