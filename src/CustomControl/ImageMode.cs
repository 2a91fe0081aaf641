/*
 * Defines three named image modes for the custom controls.
 */
namespace CustomControl
{
    public enum ImageMode
    {
        Single,

        Couple,

        Multiple
    }
}
