/*
 * Turns bonus server responses into ordered lists of BonusMessage objects for the minigame engine,
 * and records each round's property dictionary in the shared BonusContext under that round's
 * number. StartBonus runs when a bonus opens, whether fresh or resumed, and UpdateBonus runs for
 * each later response. Both pick an IRoundMessageResolver by round type, build properties with it,
 * then stamp the common bonus fields through BaseProperties. Fields set with AddProperties stay in
 * _additionalProps and are merged into every dictionary BaseProperties stamps until
 * ClearAdditionalProperties is called. An optional component can add game-specific fields, and an
 * optional callback can adjust the final properties when the bonus ends.
 */
using Solrivex.Features.Bonus.Interface;
using Solrivex.Features.Bonus.Resolvers.Round;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = MinigameEngine.Enums;

namespace Solrivex.Features.Bonus.Resolvers
{
    public class BonusMessageResolver : IBonusMessageResolver
    {
        /// <summary>
        /// Passed to every resolver call, and given each round's finished dictionary under that
        /// round's number.
        /// </summary>
        protected readonly BonusContext _bonusContext;
        /// <summary>
        /// Optional; when null, neither StartBonus nor UpdateBonus adds custom fields.
        /// </summary>
        private IBonusCustomPropertiesComponent _bonusCustomPropertiesComponent;
        /// <summary>
        /// Optional callback, invoked only when the bonus finishes. It receives the response, then
        /// the bonus-level properties, then the last round's properties.
        /// </summary>
        protected readonly Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> _updateBonusFinishPropertiesWithCurrent;

        /// <summary>
        /// Maps a round type string to the resolver that builds that round's properties and
        /// messages.
        /// </summary>
        protected RoundResolverFactory _resolverFactory = new RoundResolverFactory();
        /// <summary>
        /// Extra fields that BaseProperties merges into every dictionary it stamps; they persist
        /// across calls until ClearAdditionalProperties.
        /// </summary>
        protected readonly Dictionary<string, object> _additionalProps = new Dictionary<string, object>();

        public BonusMessageResolver(BonusContext bonusContext, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent, IBonusCustomPropertiesComponent bonusCustomPropertiesComponent = null)
        {
            _bonusContext = bonusContext;
            _updateBonusFinishPropertiesWithCurrent = updateBonusFinishPropertiesWithCurrent;
            _bonusCustomPropertiesComponent = bonusCustomPropertiesComponent;
        }

        /// <summary>
        /// Builds the opening messages: a single ChangeRoundMessage of type Next with -1 for a
        /// fresh bonus, or a recovery sequence for a resumed one.
        /// </summary>
        public virtual List<BonusMessage> StartBonus(IBonusResponse bonusResponse)
        {
            List<BonusMessage> messages = new List<BonusMessage>();

            IRoundMessageResolver resolver = _resolverFactory.Resolver(bonusResponse.currentRound.roundType);
            var roundStartProperties = new Dictionary<string, object>();
            // BonusStarted true is a fresh start; false is handled as resuming an open bonus, and
            // every dictionary built there gets bonusRecovery "True".
            if (bonusResponse.BonusStarted)
            {
                // The result may be null on a fresh start, so the overload without a result is
                // used in that case.
                roundStartProperties = bonusResponse.result != null ? resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result) : resolver.Properties(_bonusContext, bonusResponse.currentRound);
                BaseProperties(roundStartProperties, bonusResponse);
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, -1) { NextRoundProperties = roundStartProperties });
            }
            else
            {
                ///Aggiungere previous state per il Bonus recovery
                if (bonusResponse.previousRounds != null)
                {
                    foreach (var previousRound in bonusResponse.previousRounds)
                    {
                        // Previous rounds with no type fall back to the "default" resolver; the
                        // current round's resolver has no such fallback.
                        var previousRoundResolver = previousRound.roundType != null ? _resolverFactory.Resolver(previousRound.roundType) : _resolverFactory.Resolver("default");
                        var roundProperties = previousRoundResolver.Properties(_bonusContext, previousRound);
                        // Each replayed round is stored under its own number before the current
                        // round is built.
                        BaseProperties(roundProperties, bonusResponse, true);
                        _bonusContext.AddProperties(previousRound.roundNumber, roundProperties);
                    }
                }

                roundStartProperties = resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
                BaseProperties(roundStartProperties, bonusResponse, true);
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, bonusResponse.currentRound.roundNumber, true) { NextRoundProperties = roundStartProperties });

                messages.Add(new RoundMessage(Enums.RoundMessageType.START_ROUND, roundStartProperties));
            }

            // Custom fields are merged after the messages are built but before the dictionary is
            // stored in the context.
            if (_bonusCustomPropertiesComponent != null)
            {
                Dictionary<string, object> customProperties = _bonusCustomPropertiesComponent.GetCustomPropertiesOnStart(bonusResponse);
                if (customProperties != null && customProperties.Any())
                {
                    roundStartProperties.AddRange(customProperties);
                }
            }

            // Runs on both branches, so the current round's dictionary is stored whether the bonus
            // is fresh or resumed.
            _bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, roundStartProperties);

            return messages;
        }

        /// <summary>
        /// Builds the messages for one server step in a fixed order: the resolver's update message,
        /// an END_ROUND message, a round change when a higher-numbered next round exists, and a
        /// closing change to -1 when the bonus has finished.
        /// </summary>
        public virtual List<BonusMessage> UpdateBonus(IBonusResponse bonusResponse)
        {
            List<BonusMessage> messages = new List<BonusMessage>();
            IRoundMessageResolver resolver = _resolverFactory.Resolver(bonusResponse.currentRound.roundType);

            RoundMessage updateMessage = resolver.Message(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
            var currentProperties = updateMessage.Properties;

            // Custom fields are merged before BaseProperties here, so custom keys must not match
            // the keys BaseProperties adds, because Dictionary.Add throws on an existing key.
            if (_bonusCustomPropertiesComponent != null)
            {
                Dictionary<string, object> customProperties = _bonusCustomPropertiesComponent.GetCustomPropertiesOnUpdate(bonusResponse);
                if (customProperties != null && customProperties.Any())
                {
                    currentProperties.AddRange(customProperties);
                }
            }
            BaseProperties(currentProperties, bonusResponse);

            _bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, currentProperties);
            messages.Add(updateMessage);

            // END_ROUND takes its properties from a separate Properties call, not from the update
            // message's dictionary.
            RoundMessage endRoundMessage = new RoundMessage(Enums.RoundMessageType.END_ROUND, resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result));
            var finishRoundMessageProperties = endRoundMessage.Properties;
            BaseProperties(finishRoundMessageProperties, bonusResponse);
            messages.Add(endRoundMessage);

            // A change is sent only for a higher round number. For example, current 2 and next 3
            // send Next to round 3, while a next round of 2, or no next round, sends nothing.
            if (bonusResponse.nextRound != null && bonusResponse.nextRound.roundNumber > bonusResponse.currentRound.roundNumber)
            {
                IRoundMessageResolver resolverNextRound = _resolverFactory.Resolver(bonusResponse.nextRound.roundType);
                var nextRoundProperties = resolverNextRound.Properties(_bonusContext, bonusResponse.nextRound, bonusResponse.result);
                BaseProperties(nextRoundProperties, bonusResponse);
                _bonusContext.AddProperties(bonusResponse.nextRound.roundNumber, nextRoundProperties);

                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, bonusResponse.nextRound.roundNumber) { CurrentRoundProperties = currentProperties, NextRoundProperties = nextRoundProperties });
            }

            if (bonusResponse.BonusFinished)
            {
                // The round-level set comes from the overload with the round, and the bonus-level
                // set from the overload with only the result. They become the current and next
                // properties of the closing change to -1.
                Dictionary<string, object> finishProperties = resolver.Properties(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
                BaseProperties(finishProperties, bonusResponse);

                Dictionary<string, object> finishBonusProperties = resolver.Properties(_bonusContext, bonusResponse.result);
                BaseProperties(finishBonusProperties, bonusResponse);

                if (_updateBonusFinishPropertiesWithCurrent != null)
                {
                    _updateBonusFinishPropertiesWithCurrent(bonusResponse, finishBonusProperties, finishProperties);
                }

                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, -1) { CurrentRoundProperties = finishProperties, NextRoundProperties = finishBonusProperties });
            }

            return messages;
        }

        /// <summary>
        /// Flags are stored as the strings "True" and "False", winName is empty when there is no
        /// result, and type is empty when null. Because it uses Dictionary.Add, calling it twice on
        /// one dictionary, or on one that already holds these keys, throws.
        /// </summary>
        public void BaseProperties(Dictionary<string, object> props, IBonusResponse bonusResponse, bool bonusRecovery = false)
        {
            props.Add("bonusRecovery", bonusRecovery ? "True" : "False");
            props.Add("bonusFinished", bonusResponse.BonusFinished ? "True" : "False");
            props.Add("bonusStarted", bonusResponse.BonusStarted ? "True" : "False");
            props.Add("bonusType", bonusResponse.BonusType);
            string winName = bonusResponse.result != null ? bonusResponse.result.WinName : string.Empty;
            props.Add("winName", winName);
            props.Add("type", bonusResponse.type ?? string.Empty);

            props.AddRange(_additionalProps);
        }

        /// <summary>
        /// Fields added here accumulate across calls and are copied by BaseProperties into every
        /// later dictionary.
        /// </summary>
        public void AddProperties(Dictionary<string, object> props)
        {
            _additionalProps.AddRange(props);
        }

        /// <summary>
        /// Drops every field added through AddProperties, so later dictionaries no longer receive
        /// them.
        /// </summary>
        public void ClearAdditionalProperties()
        {
            _additionalProps.Clear();
        }
    }
}
