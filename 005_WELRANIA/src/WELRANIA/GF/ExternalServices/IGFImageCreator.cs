namespace WELRANIA.GF.ExternalServices
{
    /// <summary>
    /// The result is an IGFImage, which is IDisposable, so dispose it after use.
    /// </summary>
    public interface IGFImageCreator
    {
        /// <summary>
        /// create a text image for drawing.
        /// maybe has a limit of creation count per frame, but don't know.
        /// </summary>
        IGFImage GetTextImage(string text, float size, string font, int simpleStyle);
    }
}
