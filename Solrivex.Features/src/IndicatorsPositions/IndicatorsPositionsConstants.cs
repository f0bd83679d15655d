/*
 * Holds the client property key that switches indicator positions on or off;
 * IndicatorsPositionsManager.Enabled reads it with a default of true.
 */
namespace Solrivex.Features.IndicatorsPositions
{
    public class IndicatorsPositionsConstants
    {
        public static class ClientProperties
        {
            public const string Enabled = "indicatorsPositions.enabled";
        }
    }
}
