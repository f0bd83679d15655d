using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.HeadlinePiggy.Interfaces
{
    /// <summary>
    /// Non-generic base so callers can refresh the headline without knowing the manager type.
    /// </summary>
    public interface IHeadlinePiggyManager
    {
        Task RefreshHeadline();
    }

    /// <summary>
    /// Represents the general contract between client and server for HeadlinePiggyManager. Functionality: 
    /// - chips accumulation,
    /// - rewards (collectibles) distribution,
    /// - headline product purchase processing
    /// </summary>
    public interface IHeadlinePiggyManager<TManager>: IHeadlinePiggyManager, IDisposable where TManager : IHeadlineManagerWithPiggy
    {
        bool Enabled { get; }
        bool TutorialIsShown { get; }
        /// <summary>
        /// Chip counts keyed by name, granted with the purchased headline product.
        /// </summary>
        Dictionary<string, int> PurchasedRewardChipsMap { get; }
        List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards { get; }
        /// <summary>
        /// Nullable; null is distinct from zero loyalty points.
        /// </summary>
        double? PurchasedLoyaltyPoints { get; }
        HeadlinePiggyBankInfoDTO HeadlinePiggyBankInfo { get; }
        Task SaveTutorialShown();
        void CollectPiggyChips(Dictionary<string, int> piggyChips);
    }
}
