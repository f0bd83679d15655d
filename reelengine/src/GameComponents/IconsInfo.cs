/*
 * Plain value record of one icon's scene node, grid position, draw order, and its spinning and
 * static flags.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace ReelEngine.GameComponents
{
    public struct IconsInfo
    {
        public Node Icon;
        public int DrawOrder;
        public Vector2D Position;
        public int LineIndex;
        public int ReelIndex;
        public bool IsSingleSpinning;
        public int DrawIndex;
        public bool IsStaticIcon;
    }
}
