using System.Drawing;

namespace SpeichernUnterUndOeffnenMitIDW
{
    /// <summary>
    /// The colours of the form: the frame, which the title bar and its buttons show too, is the suite's frame colour.
    /// </summary>
    internal static class ModelColors
    {
        internal static readonly Color Rahmen = Color.FromArgb(242, 197, 106);
    }
}
