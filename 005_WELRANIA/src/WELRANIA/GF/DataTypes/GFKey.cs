namespace WELRANIA.GF.DataTypes
{
    /// <summary>
    /// A key code, as the platform's host injects it (cast from the platform's own key code).
    /// </summary>
    public enum GFKey
    {
    }
}
