/*
 * Defines a five-member enum whose implicit values run from zero, starting with RE4.
 */
namespace Prilelix.EasyControl.GuiControl
{
    public enum MCEType
    {
        RE4,
        RE3,
        RE2,
        DC,
        DI
    }
}
