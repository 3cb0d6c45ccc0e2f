/*
 * Enumerates four flip settings: Normal, Horizontal, Vertical and Both.
 */
namespace Cyrono.Wpf.Framework.Icons
{
    public enum PackIconFlipOrientation
    {
        /// <summary>
        /// Listed first, so Normal is the enum's zero default.
        /// </summary>
        Normal,
        Horizontal,
        Vertical,
        Both
    }
}
