/*
 * Maps refresh target names to the operation type that refreshes them and to the hints on which
 * each one runs. A fixed list is built when the field initializes. The constructor then appends
 * refresh configs supplied by features from the feature factory, and finally an indicators entry.
 * Lookups scan the list in order: by name, the first match wins; by hint, every config whose hint
 * set contains that hint is returned, in list order.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Operations;
using Solrivex.Features.IndicatorsPositions.Initialization;

namespace Solrivex.Features.Common.Services
{
    public class DataRefresherConfig : IDataRefresherConfig
    {
        /// <summary>
        /// A target may appear more than once with different hints. gameList does: BackToLobby runs
        /// the lobby scroll refresh and Restore runs the arena init, and a lookup by name always
        /// yields the BackToLobby entry because it comes first. The literals "campaign",
        /// "progressive" and "competition" equal RefreshTarget.Campaign, ProgressiveBonus and
        /// Competition, so they match those names.
        /// </summary>
        private readonly List<RefreshTargetConfig> _targetConfigurations = new List<RefreshTargetConfig>
        {
            new RefreshTargetConfig(RefreshTarget.GameList,
                typeof(Login.Initialization.RefreshLobbyScrollOperation),
                RefreshTargetConfig.BackToLobby),
            new RefreshTargetConfig(RefreshTarget.GameList,
                typeof(Login.Initialization.InitLobbyArenaOperation),
                RefreshTargetConfig.Restore),

            new RefreshTargetConfig(RefreshTarget.ClientConfig,
                typeof(Login.Initialization.RefreshClientPropertiesOperation),
                RefreshTargetConfig.AllHintsExceptRelogin),

            new RefreshTargetConfig(RefreshTarget.InApp,
                typeof(Inapps.Services.InitInAppsOperation),
                RefreshTargetConfig.AllHints),

            new RefreshTargetConfig(RefreshTarget.Banners,
                typeof(Banners.Initialization.InitBannersOperation),
                RefreshTargetConfig.AllHints),

            new RefreshTargetConfig(RefreshTarget.Compensations,
                typeof(Compensations.Initialization.InitCompensationsOperation),
                RefreshTargetConfig.AllHints),

            new RefreshTargetConfig(RefreshTarget.PersonalOffers,
                typeof(Login.Initialization.RefreshPersonalOffersOperation),
                RefreshTargetConfig.AllHints),

            new RefreshTargetConfig("campaign",
                typeof(Login.Initialization.InitCampaignOperation),
                RefreshTargetConfig.AllHints),

            new RefreshTargetConfig("progressive",
                typeof(HourlyBonus.Initialization.InitHourlyBonusOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.Ads,
                typeof(VideoAds.Initialization.InitAdsOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.DailyDraw,
                typeof(DailyDraw.Initialization.InitDailyDrawOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig("competition",
            typeof(Competitions.Initialization.InitCompetitionsOperation),
            RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.ShopGift,
                typeof(Shop.Initialziation.InitShopGiftOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.XpBooster,
                typeof(Login.Initialization.UpdateXpBoosterInfoOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.BuzzerBooster,
                typeof(BuzzerBooster.UpdateBuzzerBoosterOperation),
                RefreshTargetConfig.Relogin),

            new RefreshTargetConfig(RefreshTarget.LevelUpChallenge,
                typeof(LevelUpChallenge.Initialization.InitLevelUpChallengeOperation),
                RefreshTargetConfig.Relogin)
        };

        public DataRefresherConfig(FeatureSystem.IFeatureFactory featureFactory)
        {
            // Feature configs come after the fixed entries. A feature that reuses an existing
            // target name is therefore never returned by GetTargetConfig, but it is still returned
            // by GetTargetsByHint.
            _targetConfigurations.AddRange(featureFactory.GetFeatures().Where(feature => feature.RefreshConfig != null).Select(feature => feature.RefreshConfig));

            // Added after all feature configs, so it is the last entry.
            RefreshTargetConfig cfg = new RefreshTargetConfig(RefreshTarget.Indicators,
                typeof(Solrivex.Features.IndicatorsPositions.Initialization.InitIndicatorsPositionsOperation),
                RefreshTargetConfig.AllHints);
            _targetConfigurations.Add(cfg);
        }

        public RefreshTargetConfig GetTargetConfig(string target)
        {
            // Returns null when no entry matches; DataRefresher skips such targets.
            return _targetConfigurations.FirstOrDefault(config => config.Target == target);
        }

        public List<RefreshTargetConfig> GetTargetsByHint(RefreshHint hint)
        {
            // Builds a new list on each call, which is empty when no config lists the hint.
            return _targetConfigurations.Where(config => config.RefreshHints.Contains(hint)).ToList();
        }
    }
}
