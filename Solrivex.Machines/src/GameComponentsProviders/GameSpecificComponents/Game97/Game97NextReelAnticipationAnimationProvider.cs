/*
 * Limits reel anticipation to base-game spins and to the spin that starts free spins; during
 * ongoing free spins no anticipation is played.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Content;

    internal class Game97NextReelAnticipationAnimationProvider : NextReelAnticipationAnimationProvider
    {
        public Game97NextReelAnticipationAnimationProvider(ServiceContainer container,
            IHierarchicContentManager anticipationContentManager,
            bool stopPreviousAnticipationSound,
            bool stopSpinSound = true)
            : base(container, anticipationContentManager, stopPreviousAnticipationSound, stopSpinSound)
        { }

        public override AbstractAction AnticipationAction(int reel)
        {
            // && binds tighter than ||, so this reads as (free-spins event is "started") or (not a
            // free spin).
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
                || !_gameStateMachine.CurrentResponse.IsFreeSpins)
            {
                return base.AnticipationAction(reel);
            }

            // A zero-length action, so the reel sequence continues without delay.
            return new EmptyIntervalAction(0);
        }
    }
}
