/*
 * Provides a challenge state-machine listener, created lazily and cached per provider instance.
 * The first provider builds the standard ChallengesStateMachineListener. The Game161 provider
 * builds a Game161ChallengesStateMachineListener, a subtype, since it is stored in a field of the
 * base type. Each provider resolves IChallengeManager once, when it is constructed, and passes it
 * with the container to the listener.
 */
using Solrivex.Features.Challenges.Services;
using Pulse;

namespace Solrivex.FeaturePlugins.Challenge
{
    internal class ChallengeStateMachineListenerProvider : IChallengeStateMachineListenerProvider
    {
        private readonly ServiceContainer _container;
        private readonly IChallengeManager _challengeManager;
        /// <summary>
        /// Null until the property is first read; it then holds the only listener this provider
        /// returns.
        /// </summary>
        private ChallengesStateMachineListener _challengesStateMachineListener;

        public ChallengesStateMachineListener ChallengesStateMachineListener
        {
            get
            {
                // Every read after the first returns the same instance, so a ViewController
                // assigned to it stays in place.
                if (_challengesStateMachineListener == null)
                {
                    _challengesStateMachineListener = new ChallengesStateMachineListener(_container, _challengeManager);
                }
                return _challengesStateMachineListener;
            }
        }

        public ChallengeStateMachineListenerProvider(ServiceContainer container)
        {
            _container = container;
            // Resolved eagerly, so IChallengeManager must be registered before this provider is
            // built.
            _challengeManager = container.GetService<IChallengeManager>();
        }
    }

    internal class Game161ChallengesStateMachineListenerProvider : IChallengeStateMachineListenerProvider
    {
        private readonly ServiceContainer _container;
        private readonly IChallengeManager _challengeManager;
        private ChallengesStateMachineListener _challengesStateMachineListener;

        public ChallengesStateMachineListener ChallengesStateMachineListener
        {
            get
            {
                if (_challengesStateMachineListener == null)
                {
                    // This is the only difference from ChallengeStateMachineListenerProvider: the
                    // concrete listener type it creates.
                    _challengesStateMachineListener = new Game161ChallengesStateMachineListener(_container, _challengeManager);
                }
                return _challengesStateMachineListener;
            }
        }

        public Game161ChallengesStateMachineListenerProvider(ServiceContainer container)
        {
            _container = container;
            _challengeManager = container.GetService<IChallengeManager>();
        }
    }
}
