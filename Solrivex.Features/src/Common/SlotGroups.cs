/*
 * Holds a public, static and mutable array of slot id strings named SlotWithAllFeaturesDisabled.
 */
namespace Solrivex.Features.Common
{
    public static class SlotGroups
    {
        public static string[] SlotWithAllFeaturesDisabled = {"10096", "10100"};
    }
}
