/*
 * An object that is updated with elapsed time, given as a double.
 */
namespace WELRANIA.GF.InternalServices
{
    public interface IGFDynamic : IGFObject
    {
        void Update(double deltaTimeMs);
    }
}
