namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// An image that a drawing context can draw into (IGFDrawingContext.CreateDrawableImage / CreateDrawingContext).
    /// </summary>
    public interface IGFDrawableImage : IGFImage
    {
    }
}
