/*
 * Holds a mutable color and win line pair; the copy constructor takes both values from another
 * instance.
 */
using Pulse;

namespace ReelEngine.GameComponents
{
    public class ColoringLine
    {
        public ColoringLine(Color color, SlotWinLine line)
        {
            Color = color;
            Line = line;
        }

        public ColoringLine(ColoringLine other) : this(other.Color, other.Line)
        {
        }

        public Color Color { get; set; }
        public SlotWinLine Line { get; set; }
    }
}
