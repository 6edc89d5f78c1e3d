/*
 * Lowercase enumeration values naming script events, an orientation and an easing method.
 */
namespace Org.Evribex.DNJ.UI.Common
{
    public enum EnmJSEvents
    {
        click,
        mouseover,
        mouseout
    }
    public enum EnmOrientation
    {
        auto, horizontal, vertical
    }

    public enum EnmEasingMethod
    {
        slide
    }
}
