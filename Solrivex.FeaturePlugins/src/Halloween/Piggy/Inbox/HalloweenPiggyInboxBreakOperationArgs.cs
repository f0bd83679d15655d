/*
 * Data handed to the inbox break popup: the collected chip rewards and loyalty points to display.
 */
using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;
namespace Solrivex.FeaturePlugins.Halloween.Piggy.Inbox
{
    public class HalloweenPiggyInboxBreakOperationArgs
    {
        public List<HeadlinePiggyBankCollectibleDTO> CollectedChips;
        public double? LoyaltyPoints;
    }
}
