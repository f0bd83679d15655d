/*
 * Game 157 slot API with a prize type enum and a reel visibility enum. It reports visibility per
 * reel, whether the last reel should be unfrozen, the possible prize win, and flags for a two- or
 * three-of-a-kind win.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API
{
    public enum Game157PrizeType
    {
        Multiplier,
        Wheel
    }

    public enum Game157ReelVisibility
    {
        PartiallyVisible,
        FullyVisible
    }

    public interface IGame157SlotAPI : ISlotApiProvider
    {
        /// <summary>
        /// Maps an int key to its visibility, partial or full; the partial reel feature reads this
        /// same map to move the reels.
        /// </summary>
        Dictionary<int, Game157ReelVisibility> ReelVisibility { get; }
        
        bool IsLastReelShouldBeUnfrozen { get; }
        
        Game157PrizeFeatures PossiblePrizeWin { get; }

        bool ThreeOfAKindWin { get; }

        bool TwoOfAKindWin { get; }
    }
}
