/*
 * Builds the bet list and the extreme-bet data that slot response providers pass on, from the bet
 * values in a server response. CreateBets reads the extra-bet switches from IClientProperties
 * through the shared Container and drops the extra bets when the feature is off for this game. It
 * then merges three sources, with values truncated toward zero. CreateXtremeBetInfo turns an
 * ExtremeBetInfoDTO into an XtremeBetInfo whose bets are all flagged as extreme.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines
{
    public abstract class BaseSlotResponseProvider : ReelEngine.DefaultGame.GameComponentsProviders.AbstractResponseProvider
    {
        protected BaseSlotResponseProvider(ServiceContainer c) : base(c)
        {
        }

        /// <summary>
        /// Merges response bets, then extra bets, then saved bets. Nulls become zero and fractions
        /// are truncated, so 2.7 becomes 2. Extra and saved bets are added only when the list does
        /// not already Contain an equal InternalBet, as judged by InternalBet's equality. Response
        /// bets are added without that check.
        /// </summary>
        protected List<InternalBet> CreateBets(string gameId, List<double?> responseBets, List<ExtraBetDTO> extraBets, List<double?> savedBets)
        {
            // The switch counts as on only when the key exists and its value is true. A missing
            // key turns extra bets off.
            var isExtraBetSupportingEnabled =
                Container.GetService<IClientProperties>().KeyExists("features.extraBet.enabled") &&
                Container.GetService<IClientProperties>().Get<bool>("features.extraBet.enabled");

            // When this key exists, it holds game ids separated by semicolons, for example "a;b".
            // When it is absent, the variable stays null and no per-game filter applies.
            var excludedGameIds = Container.GetService<IClientProperties>().KeyExists("features.extraBet.enabledPerSlot")
                ? Container.GetService<IClientProperties>().Get<string>("features.extraBet.enabledPerSlot").Split(new []{';'})
                : null;

            // Extra bets survive only if the feature is on and, when a per-slot list exists, this
            // gameId is in it. "c" is dropped with the list "a;b".
            if (!isExtraBetSupportingEnabled || (excludedGameIds != null && !excludedGameIds.Contains(gameId)))
            {
                extraBets = null;
            }

            var bets = new List<InternalBet>();
            // Replacing null with an empty list keeps the foreach and the LastOrDefault call
            // further down from running on null.
            if (responseBets == null)
            {
                responseBets = new List<double?>();
            }
            if (extraBets == null)
            {
                extraBets = new List<ExtraBetDTO>();
            }
            foreach (var bet in responseBets)
            {
                // Plain response bets get EffectiveBet -1. Extra bets carry the effective value
                // from their DTO.
                var responseBet =
                    new InternalBet
                        {
                            Bet = Math.Truncate(bet ?? 0),
                            EffectiveBet = -1
                        };
                bets.Add(responseBet);
            }
            foreach (var bet in extraBets)
            {
                var extraBet =
                    new InternalBet
                        {
                            Bet = Math.Truncate(bet.Bet ?? 0),
                            EffectiveBet = Math.Truncate(bet.EffectiveBet ?? 0)
                        };
                if (!bets.Contains(extraBet))
                {
                    bets.Add(extraBet);
                }
            }

            if (savedBets != null)
            {
                foreach (var savedBet in savedBets)
                {
                    // A saved bet is flagged extreme when it is above the last response bet. With
                    // response bets [1, 5, 10], a saved 20 is flagged and a saved 5 is not. If
                    // either value is null, the lifted comparison gives false.
                    var savedInternalBet = new InternalBet
                                               {
                                                   Bet = Math.Truncate(savedBet ?? 0),
                                                   EffectiveBet = -1,
                                                   IsXtremeBet = savedBet > responseBets.LastOrDefault()
                                               };
                    if (!bets.Contains(savedInternalBet))
                    {
                        bets.Add(savedInternalBet);
                    }   
                }
            }

            return bets;
        }
        
        /// <summary>
        /// Returns null for a null DTO. Otherwise it copies the distinct truncated bets, flagged
        /// IsXtremeBet with EffectiveBet -1, and uses 0 when MinBalanceRequired is null.
        /// </summary>
        protected XtremeBetInfo CreateXtremeBetInfo(ExtremeBetInfoDTO extremeBetInfo)
        {
            if (extremeBetInfo == null)
            {
                return null;
            }
            var xtremeBetInfo = new XtremeBetInfo();
            var internalBets = new List<InternalBet>();
            foreach (var bet in extremeBetInfo.Bets)
            {
                var internalBet = new InternalBet
                {
                    Bet = Math.Truncate(bet ?? 0),
                    EffectiveBet = -1,
                    IsXtremeBet = true
                };
                if (!internalBets.Contains(internalBet))
                {
                    internalBets.Add(internalBet);
                }
            }
            xtremeBetInfo.Bets = internalBets;
            xtremeBetInfo.MinBalanceRequired = extremeBetInfo.MinBalanceRequired ?? 0;
            return xtremeBetInfo;
        }
    }
}
