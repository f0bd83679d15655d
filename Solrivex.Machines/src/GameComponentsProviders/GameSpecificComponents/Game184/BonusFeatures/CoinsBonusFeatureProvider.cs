/*
 * Builds the coins bonus action. When run, it bends the fly path into a quadratic Bezier arc,
 * flies a scene from the activated symbol to the HUD carrying the group's total jackpot win, and
 * applies that win partway through the fly, with icon animation and the "collect" sound around it.
 */
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Helpers;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.BonusFeatures
{
    public class CoinsBonusFeatureProvider : Game184FeatureProviderBase
    {
        protected override int IconId => 13;

        public CoinsBonusFeatureProvider(ServiceContainer serviceContainer) : base(serviceContainer)
        {

        }

        protected override AbstractAction CreateFeatureActionInternal(SpecialSymbolGroup bonusGroup, SpecialSymbolGroup firstBonusGroup)
        {
            // Bezier control point example: start (100, 400) and end (300, 0) give control (200,
            // 200), halfway across and at half the start height.
            return new LazyAction(() =>
            {
                // The same arc as the wild flight. The win is applied partway through the coin
                // fly, in the middle action.
                FlyActionHelper.InterpolationFunction = FlyActionHelper.InterpolationFunction = (start, end, value) =>
                    Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, (start.Y / 2)), end,
                        value);

                // The sound wrapper is outermost, and the icon animation wraps the fly sequence
                // that applies the win.
                var action = WithSound(WithIconAnimation(FlyActionHelper.CollectSceneOnIconToHud(ActivatedSymbolPosition, bonusGroup.TotalJackPotWin.Value)
                    .ToSequenceWithMidAction(ApplyWin(bonusGroup, firstBonusGroup))),
                    "collect");

                return action;
            });
        }
    }
}
