/*
 * Specializes the shared wild reel feature for this game, passing every setting unchanged to the
 * base provider and overriding only how the anticipation direction is chosen.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Pulse;
using Pulse.Content;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game56
{
    using WildReelProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.WildReelProvider;
    /// <summary>
    /// Wild reel variant whose anticipation always plays in the configured left direction.
    /// </summary>
    internal class Game56WildReelProvider : WildReelProvider
    {
        /// <summary>
        /// All arguments, including the defaults of symbol id 2, marker "WildReel" and sound
        /// "wild_reel", go straight to the base constructor, which does all the setup.
        /// </summary>
        public Game56WildReelProvider(ServiceContainer container, List<int> featureReel, List<int> initialFeatureReelIndex,
            IHierarchicContentManager anticipationContentManager, List<string> fsTypes = null, int symbolId = 2, string marker = "WildReel",
            List<WildReelAnticipationConfiguration> anticipationConfig = null, bool showAnticipationOnPreviousPositions = true, 
            string soundName = "wild_reel")
            : base(container, featureReel, initialFeatureReelIndex, anticipationContentManager, fsTypes, symbolId, marker, anticipationConfig, showAnticipationOnPreviousPositions, soundName)
        {
        }

        /// <summary>
        /// Ignores the response; the direction comes only from the configuration's AnimationToLeft
        /// value.
        /// </summary>
        protected override string GetDirection(ISpinResponse response, WildReelAnticipationConfiguration configuration)
        {
            // The configured string is returned as is, with no mapping or fallback, so its text is
            // exactly what the base class receives.
            return configuration.AnimationToLeft;
        }
    }
}
