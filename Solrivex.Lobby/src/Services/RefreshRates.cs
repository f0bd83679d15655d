/*
 * Chooses how long data for a refresh target stays fresh under a given refresh hint.
 * GetRefreshRate tries client property keys from most to least specific and reads each as whole
 * seconds. It then falls back to a built-in table for each hint and finally to one minute. Keys
 * are built from the hint and target descriptions under the refreshRates prefix.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Services
{
    public class RefreshRates
    {
        private readonly IClientProperties _clientProperties;
        private const string BASE_KEY = "refreshRates";
        private const string DEFAULT_KEY = "refreshRates.default";
        /// <summary>
        /// Built-in intervals for each hint; a zero interval has already passed by the time it is
        /// checked. A target absent from a hint's table, such as Campaign under Restore, gets
        /// DefaultRate.
        /// </summary>
        private readonly Dictionary<RefreshHint, Dictionary<RefreshTarget, TimeSpan>> _defaultRates;
        /// <summary>
        /// One-minute fallback for when neither the properties nor the built-in table give a value.
        /// </summary>
        private readonly TimeSpan DefaultRate = TimeSpan.FromMinutes(1);

        public RefreshRates(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
            _defaultRates = new Dictionary<RefreshHint, Dictionary<RefreshTarget, TimeSpan>>()
            {
                {
                    RefreshHint.Relogin, 
                    new Dictionary<RefreshTarget, TimeSpan>
                    {
                        { RefreshTarget.UserInfo, TimeSpan.Zero },
                        { RefreshTarget.GameList, TimeSpan.Zero },
                        { RefreshTarget.Gifts, TimeSpan.Zero },
                        { RefreshTarget.InApp, TimeSpan.Zero },
                        { RefreshTarget.Compensations, TimeSpan.Zero },
                        { RefreshTarget.PersonalOffers, TimeSpan.Zero },
                        { RefreshTarget.ClientConfig, TimeSpan.Zero },
                        { RefreshTarget.ProgressiveBonus, TimeSpan.Zero },
                        { RefreshTarget.Campaign, TimeSpan.Zero },
                        { RefreshTarget.VideoAdds, TimeSpan.Zero },
                        { RefreshTarget.DailyDraw, TimeSpan.Zero },
                        { RefreshTarget.Competition, TimeSpan.Zero },
                        { RefreshTarget.ShopGift, TimeSpan.Zero }
                    }
                },
                {
                    RefreshHint.Restore,
                    new Dictionary<RefreshTarget, TimeSpan>
                    {
                        { RefreshTarget.UserInfo, TimeSpan.Zero },
                        { RefreshTarget.GameList, TimeSpan.Zero },
                        { RefreshTarget.Gifts, TimeSpan.Zero },
                        { RefreshTarget.InApp, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.Compensations, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.PersonalOffers, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.ClientConfig, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.ProgressiveBonus, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.Competition, TimeSpan.Zero }
                    }
                },
                { 
                    RefreshHint.BackToLobby,
                    new Dictionary<RefreshTarget, TimeSpan>
                    {
                        { RefreshTarget.UserInfo, TimeSpan.Zero },
                        { RefreshTarget.GameList, TimeSpan.Zero },
                        { RefreshTarget.Gifts, TimeSpan.Zero },
                        { RefreshTarget.InApp, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.Compensations, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.PersonalOffers, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.ClientConfig, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.ProgressiveBonus, TimeSpan.FromSeconds(30) },
                        { RefreshTarget.Competition, TimeSpan.Zero }
                    }
                }
            };
        }

        public TimeSpan GetRefreshRate(RefreshHint hint, RefreshTarget target)
        {
            TimeSpan result;
            // Lookup order is the exact hint and target, then the hint with the Default target,
            // then the Default hint with the target, then the global default key.
            if(GetRate(BuildKey(hint, target), out result))
            {
                return result;
            }

            if (GetRate(BuildKey(hint, RefreshTarget.Default), out result))
            {
                return result;
            }

            if (GetRate(BuildKey(RefreshHint.Default, target), out result))
            {
                return result;
            }

            // When no more specific key is found, a value under the global default key wins over
            // the built-in table, including its zero intervals for Relogin.
            if (GetRate(DEFAULT_KEY, out result))
            {
                return result;
            }

            // Example: with no properties set, Restore with InApp yields 30 seconds, Relogin with
            // UserInfo yields zero, and Restore with Campaign falls through to one minute.
            if (_defaultRates.ContainsKey(hint) && _defaultRates[hint].ContainsKey(target))
            {
                return _defaultRates[hint][target];
            }

            return DefaultRate;
        }

        private bool GetRate(string propertyKey, out TimeSpan result)
        {
            int seconds;
            // The property must exist and parse as an integer count of seconds. A non-numeric
            // value counts as absent, so the lookup moves on to the next key. A negative number
            // parses and yields a negative interval.
            if (_clientProperties.KeyExists(propertyKey) && int.TryParse(_clientProperties.Get(propertyKey), out seconds))
            {
                result = TimeSpan.FromSeconds(seconds);
                return true;
            }

            // GetRefreshRate ignores this out value because it uses result only when true is
            // returned.
            result = DefaultRate;
            return false;
        }

        private string BuildKey(RefreshHint hint, RefreshTarget target)
        {
            // Keys depend on the GetDescription output of both enums, so changing a description
            // changes which property is read.
            return $"{BASE_KEY}.{hint.GetDescription()}.{target.GetDescription()}";
        }
    }
}
