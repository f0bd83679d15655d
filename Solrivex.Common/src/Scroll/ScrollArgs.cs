/*
 * Carries a pointer position and its dx, dy and dt for scroll events.
 */
using Pulse;

namespace Solrivex.Common.Scroll
{
    public class ScrollArgs
    {
        public Vector2D Position { get; set; }

        public float Dx { get; set; }

        public float Dy { get; set; }

        public float Dt { get; set; }
    }
}
