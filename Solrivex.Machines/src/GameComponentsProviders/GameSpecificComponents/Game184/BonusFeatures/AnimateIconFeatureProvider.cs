/*
 * A feature provider that only plays the base class's icon animation for the icon id given at
 * construction. The wrapped zero-length interval adds no time or effect of its own.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
    public class AnimateIconFeatureProvider : Game184FeatureProviderBase
    {
        private readonly int _iconId;

        protected override int IconId => _iconId;

        public AnimateIconFeatureProvider(ServiceContainer serviceContainer, int iconId) : base(serviceContainer)
        {
            _iconId = iconId;
        }

        protected override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup symbolGroup, SpecialSymbolGroup firstBonusGroup)
        {
            return WithIconAnimation(new EmptyIntervalAction(0));
        }
    }
}
