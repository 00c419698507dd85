/*
 * A callback for a container rectangle change, saying whether position, size or both changed.
 */
namespace WELRANIA.GF.InternalServices
{
    public interface IGFNotifyContainerRectChanged
    {
        void OnContainerRectChanged(bool positionChanged, bool sizeChanged);
    }
}
