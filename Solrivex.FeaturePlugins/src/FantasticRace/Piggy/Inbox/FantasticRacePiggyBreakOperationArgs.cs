/*
 * Carries the chips and loyalty points that an inbox piggy-break screen displays.
 */
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Inbox
{
    public class FantasticRacePiggyBreakOperationArgs
    {
        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public double? LoyaltyPoints;
    }
}
