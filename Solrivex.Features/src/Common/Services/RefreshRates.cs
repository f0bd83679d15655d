/*
 * Decides the wait between refreshes of a target for a given hint. Client properties under the
 * refreshRates prefix override the built-in values and are read as whole seconds. A lookup tries
 * keys from the most to the least specific, then the built-in per-hint table, and finally one
 * minute.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Common.Services
{
    public class RefreshRates
    {
        private readonly IClientProperties _clientProperties;

        private const string BASE_KEY = "refreshRates";
        private const string DEFAULT_KEY = BASE_KEY + ".default";
        /// <summary>
        /// Built-in rates keyed first by hint, then by target name.
        /// </summary>
        private readonly Dictionary<RefreshHint, Dictionary<string, TimeSpan>> _defaultRates;
        /// <summary>
        /// Used when no property parses and the built-in table has no entry for the hint and
        /// target.
        /// </summary>
        private readonly TimeSpan DefaultRate = TimeSpan.FromMinutes(1);

        public RefreshRates(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;

            // Relogin lists every target here with a zero rate; a target not listed here, such as
            // indicators, falls through to one minute.
            var reloginRates = new Dictionary<string, TimeSpan>()
            {
                { RefreshTarget.UserInfo, TimeSpan.Zero },
                { RefreshTarget.GameList, TimeSpan.Zero },
                { RefreshTarget.Gifts, TimeSpan.Zero },
                { RefreshTarget.InApp, TimeSpan.Zero },
                { RefreshTarget.Banners, TimeSpan.Zero },
                { RefreshTarget.Compensations, TimeSpan.Zero },
                { RefreshTarget.PersonalOffers, TimeSpan.Zero },
                { RefreshTarget.ClientConfig, TimeSpan.Zero },
                { RefreshTarget.ProgressiveBonus, TimeSpan.Zero },
                { RefreshTarget.Campaign, TimeSpan.Zero },
                { RefreshTarget.Ads, TimeSpan.Zero },
                { RefreshTarget.DailyDraw, TimeSpan.Zero },
                { RefreshTarget.Competition, TimeSpan.Zero },
                { RefreshTarget.ShopGift, TimeSpan.Zero },
                { RefreshTarget.XpBooster, TimeSpan.Zero },
                { RefreshTarget.TurboWin, TimeSpan.Zero },
                { RefreshTarget.BuzzerBooster, TimeSpan.Zero },
                { RefreshTarget.PickACard, TimeSpan.Zero },
                { RefreshTarget.CashInVegasHeadline, TimeSpan.Zero },
                { RefreshTarget.WinterHeadline, TimeSpan.Zero },
                { RefreshTarget.AlbumHeadline, TimeSpan.Zero },
                { RefreshTarget.LevelUpChallenge, TimeSpan.Zero },
                { RefreshTarget.Valdaria, TimeSpan.Zero },
                { RefreshTarget.HotReels, TimeSpan.Zero }
            };
            // Restore gives in-app, banner, compensation, personal offer, client config and
            // progressive 30 seconds, and the other listed targets zero.
            var restoreRates = new Dictionary<string, TimeSpan>()
            {
                { RefreshTarget.UserInfo, TimeSpan.Zero },
                { RefreshTarget.GameList, TimeSpan.Zero },
                { RefreshTarget.Gifts, TimeSpan.Zero },
                { RefreshTarget.InApp, TimeSpan.FromSeconds(30) },
                { RefreshTarget.Banners, TimeSpan.FromSeconds(30) },
                { RefreshTarget.Compensations, TimeSpan.FromSeconds(30) },
                { RefreshTarget.PersonalOffers, TimeSpan.FromSeconds(30) },
                { RefreshTarget.ClientConfig, TimeSpan.FromSeconds(30) },
                { RefreshTarget.ProgressiveBonus, TimeSpan.FromSeconds(30) },
                { RefreshTarget.Competition, TimeSpan.Zero },
                { RefreshTarget.CashInVegasHeadline, TimeSpan.Zero },
                { RefreshTarget.WinterHeadline, TimeSpan.Zero },
                { RefreshTarget.AlbumHeadline, TimeSpan.Zero }
            };
            // BackToLobby shares the same dictionary instance as Restore, not a copy, so a change
            // to one changes both.
            var backToLobbyRates = restoreRates;
            _defaultRates = new Dictionary<RefreshHint, Dictionary<string, TimeSpan>>
            {
                { RefreshHint.Relogin, reloginRates },
                { RefreshHint.Restore, restoreRates },
                { RefreshHint.BackToLobby, backToLobbyRates }
            };
        }

        /// <summary>
        /// Tries, in order: the hint with the target, the hint with the default target, the default
        /// hint with the target, refreshRates.default, and then the built-in table. For example,
        /// with no properties set, Restore and banner give 30 seconds from the table. If only
        /// refreshRates.default is set to 120, the same call gives 120 seconds.
        /// </summary>
        public TimeSpan GetRefreshRate(RefreshHint hint, string target)
        {
            string enumDesc = BuildKey(hint, target);
            if (GetRate(enumDesc, out TimeSpan rate))
            {
                return rate;
            }

            // Hint-wide fallback, using the target name Default.
            if (GetRate(BuildKey(hint, RefreshTarget.Default), out rate))
            {
                return rate;
            }

            // Target-wide fallback, using the Default hint.
            if (GetRate(BuildKey(RefreshHint.Default, target), out rate))
            {
                return rate;
            }

            if (GetRate(DEFAULT_KEY, out rate))
            {
                return rate;
            }

            // Reached only when none of the four property keys exists with an integer value.
            if (_defaultRates.ContainsKey(hint) && _defaultRates[hint].ContainsKey(target))
            {
                return _defaultRates[hint][target];
            }

            return DefaultRate;
        }

        /// <summary>
        /// A key that exists but does not parse as an int counts as missing, so lookup moves on to
        /// the next key. For example, 45 gives 45 seconds, while 1.5 is skipped.
        /// </summary>
        private bool GetRate(string propertyKey, out TimeSpan result)
        {
            if (_clientProperties.KeyExists(propertyKey))
            {
                string rateStr = _clientProperties.Get(propertyKey);
                if (int.TryParse(rateStr, out var rate))
                {
                    result = TimeSpan.FromSeconds(rate);
                    return true;
                }
            }

            result = TimeSpan.Zero;
            return false;
        }

        /// <summary>
        /// Key form is refreshRates, then the hint's GetDescription text, then the target, joined
        /// by dots.
        /// </summary>
        private string BuildKey(RefreshHint hint, string target)
        {
            return BASE_KEY + "." + hint.GetDescription() + "." + target;
        }
    }
}
