/*
 * Overrides three pieces of the inherited collect behaviour: which feature state is used for an
 * icon, the curved path toward the icon, and a 400 delay before collecting from the activator. For
 * example, a symbol with SubType "Wild" maps to state "anim_wild".
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game196
{
    internal class Game196CollectController : Game158CollectController
    {
        public Game196CollectController(ServiceContainer container) : base(container)
        {
        }

        protected override string GetCollectFromIconToCollectorFeatureStateName(SpecialSymbolGroup specialSymbol)
        {
            return "anim_" + specialSymbol.SubType.ToLower();
        }

        /// <summary>
        /// The middle point passed to the Bezier helper lies halfway between start and end in X and
        /// level with the end in Y. For a start of (0,0) and an end of (100,50), that point is
        /// (50,50).
        /// </summary>
        protected override Func<Vector2D, Vector2D, float, Vector2D> ToIconInterpolation =>
            (start, end, value) => Vector2D.SquaredBezieInterpolation(start,
                new Vector2D((start.X + end.X) / 2, end.Y), end, value);

        protected override int BeforeCollectFromActivatorDelay => 400;
    }
}
