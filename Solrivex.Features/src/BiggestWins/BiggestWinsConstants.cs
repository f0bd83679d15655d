/*
 * Holds the client property key that switches the biggest-wins feature on.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.BiggestWins
{
    public static class BiggestWinsConstants
    {
        public static class ClientProperties
        {
            public const string Enabled = "features.biggestWins.enabled";
        }
    }
}
