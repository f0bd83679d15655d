/*
 * Declares the disposable fantastic race piggy manager. It exposes piggy bank info and purchased
 * rewards as a string-to-int chip map, a reward list and nullable loyalty points, along with a
 * tutorial flag and SaveTutorialShown as its async save call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.FantasticRace.Piggy.Services {
    public interface IFantasticRacePiggyManager : IDisposable {
        bool Enabled { get; }
        HeadlinePiggyBankInfoDTO PiggyBankInfo { get; }
        Dictionary<string, int> PurchasedRewardChipsMap { get; }
        List<HeadlinePiggyBankCollectibleDTO> PurchasedRewards { get; }
        double? PurchasedLoyaltyPoints { get; }
        Task SaveTutorialShown();
        bool TutorialIsShown { get; }
    }
}
