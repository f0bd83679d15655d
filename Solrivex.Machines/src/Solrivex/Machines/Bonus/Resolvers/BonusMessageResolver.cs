/*
 * Turns bonus server responses into minigame messages. StartBonus either opens a fresh bonus or,
 * on recovery, rebuilds the earlier rounds and jumps straight to the current one. UpdateBonus
 * emits the current round's message, plus round changes for a following round and for the end of
 * the bonus. A RoundResolverFactory picks a resolver for each round type, and BaseProperties adds
 * the common flags and extra properties to every property set. Each resulting set is stored in the
 * shared BonusContext by round number.
 */
using System.Collections.Generic;
using Solrivex.Machines.Bonus.Interface;
using Solrivex.Machines.Bonus.Resolvers.Round;
using MinigameEngine.Enums;
using MinigameEngine.Messaging;
using MinigameEngine.Utils;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Bonus.Resolvers
{
    public class BonusMessageResolver : IBonusMessageResolver
    {
        private readonly BonusContext _bonusContext; 
        private readonly RoundResolverFactory _resolverFactory = new RoundResolverFactory();
        /// <summary>
        /// Extra properties merged into every property set by BaseProperties, until
        /// ClearAdditionalProperties empties them.
        /// </summary>
        private readonly Dictionary<string, object> _additionalProps = new Dictionary<string, object>();

        public BonusMessageResolver(BonusContext bonusContext)
        {
            _bonusContext = bonusContext;
        }

        /// <summary>
        /// When BonusStarted is false, the response is treated as a resumed bonus. Previous rounds
        /// are rebuilt with the default resolver and flagged as recovery. One message then jumps to
        /// the current round and another shows it.
        /// </summary>
        public List<BonusMessage> StartBonus(IBonusResponse bonusResponse)
        {
            var messages = new List<BonusMessage>();
            var resolver = this._resolverFactory.Resolver(bonusResponse.currentRound.roundType);
            Dictionary<string, object> properties;
            if (bonusResponse.BonusStarted)
            {
                // The overload without a result is used when the response carries no result yet.
                properties = bonusResponse.result != null ? 
                    resolver.Properties(this._bonusContext, bonusResponse.currentRound, bonusResponse.result) : 
                    resolver.Properties(this._bonusContext, bonusResponse.currentRound);

                this.BaseProperties(properties, bonusResponse);
              
                // Uses round number -1 with ChangeRoundType.Next, the same pairing UpdateBonus
                // uses for its end-of-bonus message.
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, -1, false)
                {
                    NextRoundProperties = properties
                });
            }
            else
            {
                if (bonusResponse.previousRounds != null)
                {
                    foreach (var round in bonusResponse.previousRounds)
                    {
                        // Earlier rounds always use the default resolver, whatever their own round
                        // type.
                        var previousRoundsProps = _resolverFactory.Resolver("default").Properties(this._bonusContext, round);
                        BaseProperties(previousRoundsProps, bonusResponse, true);
                        this._bonusContext.AddProperties(round.roundNumber, previousRoundsProps);
                    }
                }

                properties = resolver.Properties(this._bonusContext, bonusResponse.currentRound, bonusResponse.result);
                BaseProperties(properties, bonusResponse, true);

                messages.Add(new ChangeRoundMessage(ChangeRoundType.Specific, bonusResponse.currentRound.roundNumber, true)
                {
                    NextRoundProperties = properties
                });

                messages.Add(new RoundMessage(RoundMessageType.Show, properties));
            }
            
            // Both paths store the current round's properties under its round number.
            this._bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, properties);
            
            return messages;
        }

        /// <summary>
        /// Can return up to three messages, in this order: the current round's message, a change to
        /// the next round, and a final change when the bonus is finished.
        /// </summary>
        public List<BonusMessage> UpdateBonus(IBonusResponse bonusResponse)
        {
            var messages = new List<BonusMessage>();
            
            var resolver = this._resolverFactory.Resolver(bonusResponse.currentRound.roundType);
            
            var currentRoundMessage = resolver.Message(_bonusContext, bonusResponse.currentRound, bonusResponse.result);
            var properties = currentRoundMessage.Properties;
            BaseProperties(properties, bonusResponse);
            this._bonusContext.AddProperties(bonusResponse.currentRound.roundNumber, properties);
            messages.Add(currentRoundMessage);
            
            // A next round counts only if its number is higher than the current one. For example,
            // current 2 and next 3 add the change message, while next 2 adds nothing.
            if (bonusResponse.nextRound != null && bonusResponse.nextRound.roundNumber > bonusResponse.currentRound.roundNumber)
            {
                var nextRoundResolver = this._resolverFactory.Resolver(bonusResponse.nextRound.roundType);
                var nextRoundProps = nextRoundResolver.Properties(this._bonusContext, bonusResponse.nextRound, bonusResponse.result);
                BaseProperties(nextRoundProps, bonusResponse);
                this._bonusContext.AddProperties(bonusResponse.nextRound.roundNumber, nextRoundProps);

                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, bonusResponse.nextRound.roundNumber, false)
                {
                    CurrentRoundProperties = properties,
                    NextRoundProperties = nextRoundProps
                });
            }

            if (bonusResponse.BonusFinished)
            {
                // The finished path builds fresh property sets for the current round and for the
                // overall result instead of reusing the sets built above.
                var currentRoundProps = resolver.Properties(this._bonusContext, bonusResponse.currentRound, bonusResponse.result);
                BaseProperties(currentRoundProps, bonusResponse);
                
                var finalResultProps = resolver.Properties(this._bonusContext, bonusResponse.result);
                BaseProperties(finalResultProps, bonusResponse);
                messages.Add(new ChangeRoundMessage(ChangeRoundType.Next, -1, false)
                {
                    CurrentRoundProperties = currentRoundProps,
                    NextRoundProperties = finalResultProps
                });
            }

            return messages;
        }

        /// <summary>
        /// set default properties to all types of round update message
        /// </summary>
        public void BaseProperties(Dictionary<string, object> props, IBonusResponse bonusResponse, bool bonusRecovery = false)
        {
            // Dictionary.Add throws if the set already holds bonusRecovery or bonusFinished, so
            // each set must pass through here only once. The flags are stored as the strings True
            // and False.
            props.Add("bonusRecovery", bonusRecovery ? "True" : "False");
            props.Add("bonusFinished", bonusResponse.BonusFinished ? "True" : "False");
            props.AddRange(this._additionalProps);
        }

        public void AddProperties(Dictionary<string, object> props)
        {
            this._additionalProps.AddRange(props);
        }

        public void ClearAdditionalProperties()
        {
            _additionalProps.Clear();
        }
    }
}
