/*
 * Byte-sized kinds of transform; Dummy is 0, so a default TransformType is Dummy.
 */
namespace WELRANIA.GF.DataTypes
{
    public enum TransformType : byte
    {
        Dummy,
        Translate,
        Scale,
        Rotate,
        Clip,
        Opacity
    }
}
