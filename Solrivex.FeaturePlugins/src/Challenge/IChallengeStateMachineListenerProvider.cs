/*
 * Internal contract that hands out one ChallengesStateMachineListener through a read-only
 * property.
 */
namespace Solrivex.FeaturePlugins.Challenge {
    internal interface IChallengeStateMachineListenerProvider {
        ChallengesStateMachineListener ChallengesStateMachineListener { get; }
    }
}
