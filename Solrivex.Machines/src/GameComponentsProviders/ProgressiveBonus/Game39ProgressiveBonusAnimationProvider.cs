/*
 * Ties the progressive bonus feature to the free-spin states for this game. The feature is turned
 * on when the free-spins recovery or begin popup state exits, and turned off when the end popup
 * state is entered.
 */
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    public class Game39ProgressiveBonusAnimationProvider : ProgressiveBonusAnimationProvider
    {
        public Game39ProgressiveBonusAnimationProvider(
            ServiceContainer container,
            string marker,
            int maxCollectCount,
            bool resetWhenCollectingComplete,
            int minimalDuration = 0) : base(container, marker, maxCollectCount, resetWhenCollectingComplete, minimalDuration)
        {
            // These handlers are added alongside those of the base class, so the base behaviour is
            // kept as well.
            _gameStateMachine.FreeSpinsRecovery.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
            _gameStateMachine.BeginFreeSpinsPopup.Exited += () => _progressiveBonusActionsProvider.EnableFeature(true);
            _gameStateMachine.EndFreeSpinsPopup.Entered += () => _progressiveBonusActionsProvider.EnableFeature(false);
        }
    }
}
