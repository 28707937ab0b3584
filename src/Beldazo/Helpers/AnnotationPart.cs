/*
 * Plain data holder with settable properties for caption and value text, a padding flag, colour,
 * font, a byte line number and an OptionTarget.
 */
using System.Drawing;

namespace Beldazo.Helpers
{
    public class AnnotationPart
    {
        public string Caption { get; set; }
        public string Value { get; set; }
        public bool Padded { get; set; }
        public Color TextColor { get; set; }
        public Font TextFont { get; set; }
        public byte LineNr { get; set; }
        public OptionTarget Target { get; set; }
    }
}
