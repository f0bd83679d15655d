/*
 * Piggy-bank contract for XmasMagic. It tracks whether the piggy tutorial was shown and exposes
 * the owning IXmasMagicManager. Purchased rewards are available as chip counts by key, a DTO list
 * and optional loyalty points. It is IDisposable.
 */
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.Piggy
{
    using Network.Api.Common.Dto;
    using Services;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public interface IXmasMagicPiggyManager : IDisposable
    {
        Task SaveTutorialShown();

        bool TutorialIsShown { get; }

        bool Enabled { get; }

        IXmasMagicManager XmasMagicManager { get; }

        Dictionary<string, int> PurchasedRewardChipsMap { get; }

        List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards { get; }

        /// <summary>
        /// Nullable, so having no value is distinct from having zero points.
        /// </summary>
        double? PurchasedLoyaltyPoints { get; }
    }
}
