/*
 * Holds the available bets, the configured bet tables, Xtreme bet info and an optional default
 * bet. It refreshes them asynchronously, with or without level-up handling, and raises
 * BetsUpdated.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public interface IBetUpdaterProvider
    {
        List<InternalBet> Bets { get; }
        /// <summary>
        /// Nested by two string keys, then by a double key that maps to a list of doubles.
        /// </summary>
        Dictionary<string, Dictionary<string, Dictionary<double, List<double>>>> ConfiguredBets { get; }
        XtremeBetInfo XtremeBetInfo { get; }
        double? DefaultBet { get; }
        Task UpdateBets();
        Task UpdateBetsWithoutLevelUp();
        Task UpdateConfiguredBets();
        event Action BetsUpdated;
        
    }
}
