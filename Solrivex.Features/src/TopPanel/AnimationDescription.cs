/*
 * Plain data holder for one coin animation: its start position, amount, coin type and shift time.
 */
using Solrivex.Common.Services;
using Pulse;

namespace Solrivex.Features.TopPanel
{
    public class AnimationDescription
    {
        public Vector2D StartPosition { get; set; }
        public double Amount { get; set; }
        public CoinType CoinType { get; set; }
        public int ShiftTime { get; set; }
    }
}
