/*
 * A snapshot of one pointer: its id, its start, last and current positions, whether it is down,
 * its device type, and the view that holds it.
 */
using WELRANIA.GF.DataTypes;
using WELRANIA.GF.InternalServices;

namespace WELRANIA.GF
{
    /// <summary>
    /// A struct, so it is copied on assignment; changing a copy does not change the source.
    /// </summary>
    public struct PointerInfo
    {
        public enum PointerState
        {
            Normal,
            Down,
        }

        public enum PointerType
        {
            Unknown,
            Mouse,
            Touch
        }

        public int Id;
        public GFPoint StartPos;
        public GFPoint LastPos;
        public GFPoint CurrentPos;
        public PointerState State;
        public PointerType Type;
        /// <summary>
        /// Focus is a reference, so copies of this struct share the same view object.
        /// </summary>
        public IGFInteractiveView Focus;
    }
}
