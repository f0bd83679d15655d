/*
 * Decides whether the challenge listener treats the current spin response as free spins or bonus,
 * and delays the free-spins case until the free-spins flow has actually been entered.
 * FreeSpinsIsEntered is set to true when the begin-free-spins state or its popup is entered, and
 * set back to false when the end state or end popup is entered. Each override calls the base
 * handler first, then updates the flag.
 */
using Solrivex.Features.Challenges.Services;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.Challenge
{
    // Disables showing challenges popup during free spins if free spins not started yet
    internal class Game161ChallengesStateMachineListener : ChallengesStateMachineListener
    {
        public bool FreeSpinsIsEntered { get; private set; }

        public Game161ChallengesStateMachineListener(ServiceContainer container, IChallengeManager challengeManager) : base(container, challengeManager) { }

        public override bool IsFreeSpinsOrBonus
        {
            get
            {
                // && binds tighter than ||, so this is true for any bonus response, or for a
                // non-bonus free-spins response whose event is neither "finished" nor "started" or
                // whose flag is already set. For example, a free-spins response with Event
                // "started" yields false until a begin state has run. A null FreeSpinsInfo makes
                // both comparisons true, so that response counts as mid-free-spins.
                return !StateMachine.CurrentResponse.IsBonus && StateMachine.CurrentResponse.IsFreeSpins
                    && (StateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished"
                        && StateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started"
                        || FreeSpinsIsEntered)
                    || StateMachine.CurrentResponse.IsBonus;
            }
        }

        public override void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndOfFreeSpinsEntered(currentResponse, previousResponse);
            FreeSpinsIsEntered = false;
        }

        public override void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsEntered(currentResponse, previousResponse);
            FreeSpinsIsEntered = true;
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBeginFreeSpinsPopupEntered(currentResponse, previousResponse);
            FreeSpinsIsEntered = true;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndFreeSpinsPopupEntered(currentResponse, previousResponse);
            FreeSpinsIsEntered = false;
        }
    }
}
