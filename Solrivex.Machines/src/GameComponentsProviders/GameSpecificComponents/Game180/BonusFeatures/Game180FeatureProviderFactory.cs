/*
 * Picks the concrete feature provider by group subtype; each plain subtype and its "Persist"
 * variant map to the same class. It then appends a pause after the feature, using a per-subtype
 * delay when one is configured and the default between-features delay otherwise. An unknown
 * subtype throws when the action is requested.
 */
using System;
using Pulse;
using Pulse.Actions;
using ReelEngine.NetAPI;
using Pulse.Actions.Interval;
using reelengine.pcl;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.Constants;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.BonusFeatures
{
    class Game180FeatureProviderFactory : IGame180FeatureProvider
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly Game180Constants _constants;

        public Game180FeatureProviderFactory(ServiceContainer serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _constants = serviceContainer.GetService<Game180Constants>();
        }
        
        public AbstractAction CreateFeatureAction(SpecialSymbolGroup current, SpecialSymbolGroup previous)
        {
            // Example: if CustomAfterFeatureDelay has an entry for "Sniper", Sniper features wait
            // that long; every other subtype waits BetweenFeaturesDelay.
            var afterFeatureDelay = _constants.CustomAfterFeatureDelay.TryGetValue(current.SubType, out var customFeatureDelay) 
                ? customFeatureDelay
                : _constants.BetweenFeaturesDelay;
            
            // A new provider is built on each call, so per-provider state, such as the collector's
            // own fly helper, is never shared between features.
            IGame180FeatureProvider featureProvider = current.SubType switch
            {
                "Collector" => new CollectorFeatureProvider(_serviceContainer),
                "Sniper" => new SniperFeatureProvider(_serviceContainer),
                "TommyGun" => new TommyGunFeatureProvider(_serviceContainer),
                "Necromancer" => new NecromancerFeatureProvider(_serviceContainer),
                "CollectorPersist" => new CollectorFeatureProvider(_serviceContainer),
                "SniperPersist" => new SniperFeatureProvider(_serviceContainer),
                "TommyGunPersist" => new TommyGunFeatureProvider(_serviceContainer),
                "NecromancerPersist" => new NecromancerFeatureProvider(_serviceContainer),
                _ => throw new ArgumentOutOfRangeException("unknown bonus type " + current.SubType)
            };

            return new SequenceAction(
                featureProvider.CreateFeatureAction(current, previous),
                new EmptyIntervalAction(afterFeatureDelay)
            );
        }
    }
}
