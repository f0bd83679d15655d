/*
 * Works like BonusMessageResolver but maps server round numbers to the client's configured rounds,
 * so round changes can target a configured round index instead of the server number. A configured
 * round owns the server numbers listed in its ServerIndexes, and its position in
 * _configuration.Rounds is the index sent in a Specific change. When no configured round owns a
 * number, the server number is used as is. No custom properties component is passed to the base,
 * so no custom fields are added. Both finishing dictionaries are marked with previousServerIndex,
 * and _skipLastRound decides where the bonus ends.
 */
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Resolvers.Round;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = MinigameEngine.Enums;
using IConfiguration = MinigameEngine.Configuration.Elements.IConfiguration;

namespace Solrivex.Features.Bonus.Resolvers
{
    public class NewBonusMessageResolver : BonusMessageResolver
    {
        /// <summary>
        /// Holds the round list used to translate server round numbers into configured indexes.
        /// </summary>
        private IConfiguration _configuration;
        /// <summary>
        /// When true, the finish sends a Specific change to Rounds.Count, one past the last
        /// configured index, instead of choosing between the last round and -1.
        /// </summary>
        private bool _skipLastRound;

        public NewBonusMessageResolver(BonusContext bonusContext, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent, IConfiguration configuration, bool skipLastRound = false) : base(bonusContext, updateBonusFinishPropertiesWithCurrent)
        {
            _skipLastRound = skipLastRound;
            _configuration = configuration;
        }

        /// <summary>
        /// Same as the base StartBonus, except that a fresh bonus also jumps with a Specific change
        /// marked true, and no custom fields are merged.
        /// </summary>
        public override List<BonusMessage> StartBonus(IBonusResponse bonusResponse)
        {
            List<BonusMessage> messages = new List<BonusMessage>();

            IRoundMessageResolver resolver = _resolverFactory.Resolver(bonusResponse.currentRound.roundType);
            var roundStartProperties = new Dictionary<string, object>();
            if(bonusResponse.BonusStarted)
            {
                roundStartProperties = bonusResponse.result != null ? resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result) : resolver.Properties(_bonusContext, bonusResponse.currentRound);
                BaseProperties(roundStartProperties, bonusResponse);
                // The target here is the server round number; unlike in UpdateBonus, it is not
                // translated through ServerIndexes.
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, bonusResponse.currentRound.roundNumber, true) { NextRoundProperties = roundStartProperties });
            }
            else
            {
                ///Aggiungere previous state per il Bonus recovery
                if (bonusResponse.previousRounds != null)
                {
                    foreach (var previousRound in bonusResponse.previousRounds)
                    {
                        // Rounds with no type use the "default" resolver.
                        var previousRoundResolver = previousRound.roundType != null ? _resolverFactory.Resolver(previousRound.roundType) : _resolverFactory.Resolver("default");
                        var roundProperties = previousRoundResolver.Properties(_bonusContext, previousRound);
                        BaseProperties(roundProperties, bonusResponse, true);
                        _bonusContext.AddProperties(previousRound.roundNumber, roundProperties);
                    }
                }
                
                roundStartProperties = resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
                BaseProperties(roundStartProperties, bonusResponse, true);
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, bonusResponse.currentRound.roundNumber, true) { NextRoundProperties = roundStartProperties });
                
                messages.Add(new RoundMessage(Enums.RoundMessageType.START_ROUND, roundStartProperties));
            }

            // Stored under the server round number, the same key UpdateBonus later uses for this
            // round.
            _bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, roundStartProperties);

            return messages;
        }

        /// <summary>
        /// Keeps the base message order, but announces a next round whenever one is present, even
        /// one numbered at or below the current round, and takes the target index from the
        /// configuration.
        /// </summary>
        public override List<BonusMessage> UpdateBonus(IBonusResponse bonusResponse)
        {
            List<BonusMessage> messages = new List<BonusMessage>();
            IRoundMessageResolver resolver = _resolverFactory.Resolver(bonusResponse.currentRound.roundType);

            RoundMessage updateMessage = resolver.Message(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
            var currentProperties = updateMessage.Properties;
            // Common fields are stamped with no custom-field merge, since this class has no custom
            // properties component.
            BaseProperties(currentProperties, bonusResponse);
            _bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, currentProperties);
            messages.Add(updateMessage);

            RoundMessage endRoundMessage = new RoundMessage(Enums.RoundMessageType.END_ROUND, resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result));
            var finishRoundMessageProperties = endRoundMessage.Properties;
            BaseProperties(finishRoundMessageProperties, bonusResponse);
            messages.Add(endRoundMessage);

            if (bonusResponse.nextRound != null)
            {
                IRoundMessageResolver resolverNextRound = _resolverFactory.Resolver(bonusResponse.nextRound.roundType);
                var nextRoundProperties = resolverNextRound.Properties(_bonusContext, bonusResponse.nextRound, bonusResponse.result);
                BaseProperties(nextRoundProperties, bonusResponse);
                _bonusContext.AddProperties(bonusResponse.nextRound.roundNumber, nextRoundProperties);

                // Finds the first configured round whose ServerIndexes holds the next server
                // number. For example, Rounds [A with 1 and 2, B with 3] and next round 3 give a
                // Specific change to index 1, while next round 7 matches nothing and falls back to
                // Next with 7.
                var nextRoundConfiguration = _configuration.Rounds.FirstOrDefault(x => x.ServerIndexes.Contains(bonusResponse.nextRound.roundNumber));
                if (nextRoundConfiguration != null)
                    messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, _configuration.Rounds.IndexOf(nextRoundConfiguration)) { CurrentRoundProperties = currentProperties, NextRoundProperties = nextRoundProperties });
                else
                    messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, bonusResponse.nextRound.roundNumber) { CurrentRoundProperties = currentProperties, NextRoundProperties = nextRoundProperties });
            }

            if(bonusResponse.BonusFinished)
            {
                Dictionary<string, object> finishProperties = resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
                // previousServerIndex holds the server number of the round that ended the bonus in
                // both finish dictionaries. It is added before BaseProperties.
                finishProperties.Add("previousServerIndex", bonusResponse.currentRound.roundNumber);
                BaseProperties(finishProperties, bonusResponse);

                Dictionary<string, object> finishBonusProperties = resolver.Properties(_bonusContext, bonusResponse.result);
                finishBonusProperties.Add("previousServerIndex", bonusResponse.currentRound.roundNumber);
                BaseProperties(finishBonusProperties, bonusResponse);

                if(_updateBonusFinishPropertiesWithCurrent != null)
                {
                    _updateBonusFinishPropertiesWithCurrent(bonusResponse, finishBonusProperties, finishProperties);
                }

                if(!_skipLastRound)
                {
                    // The current round's configured index (from ServerIndexes, else the server
                    // number) is compared with the last index. Example: with 4 rounds, a current
                    // round at index 3 goes to index -1 and any other round steps forward to 3.
                    var currentRoundConfiguration = _configuration.Rounds.FirstOrDefault(x => x.ServerIndexes.Contains(bonusResponse.currentRound.roundNumber));
                    int currentRoundIndex = currentRoundConfiguration != null ? _configuration.Rounds.IndexOf(currentRoundConfiguration) : bonusResponse.currentRound.roundNumber;
                    if (currentRoundIndex != _configuration.Rounds.Count - 1)
                        messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, _configuration.Rounds.Count - 1) { CurrentRoundProperties = finishProperties, NextRoundProperties = finishBonusProperties });
                    else
                        messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, -1) { CurrentRoundProperties = finishProperties, NextRoundProperties = finishBonusProperties });
                }
                else
                {
                    // For example, with 4 configured rounds this targets index 4, past the last
                    // round at 3, whatever the current round is.
                    messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, _configuration.Rounds.Count) { CurrentRoundProperties = finishProperties, NextRoundProperties = finishBonusProperties });
                }
            }

            return messages;
        }
    }
}
