/*
 * Contract for a Halloween piggy bank. It exposes a tutorial-shown flag with an async saver, an
 * enabled flag, its IHalloweenManager and the purchase results. As an IDisposable, it must be
 * disposed by whoever holds it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.FeaturePlugins.Halloween.Services;

namespace Solrivex.FeaturePlugins.Halloween.Piggy
{
    public interface IHalloweenPiggyManager : IDisposable
    {
        Task SaveTutorialShown();
        bool TutorialIsShown { get; }

        bool Enabled { get; }

        IHalloweenManager HalloweenManager { get; }

        Dictionary<string, int> PurchasedRewardChipsMap { get; }
        List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards { get; }
        double? PurchasedLoyaltyPoints { get; }
    }
}
