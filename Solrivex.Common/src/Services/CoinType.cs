/*
 * Coin visual styles with explicit numbers 0 to 4, so each style keeps its number if members are
 * reordered.
 */
namespace Solrivex.Common.Services
{
    public enum CoinType
    {
        Spiral = 0,
        Straight = 1,
        Glow = 2,
        BigGlow = 3,
        LargeCoins = 4
    }
}
