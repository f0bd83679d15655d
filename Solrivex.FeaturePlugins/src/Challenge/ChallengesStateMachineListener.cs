/*
 * Connects slot state-machine events to the challenge UI and the challenge manager. On init, it
 * turns the challenge bet indicator on. On accelerate, it tries to show a toast unless the spin is
 * a bonus, respin or ongoing free spin. On an immediate stop, it hides toasts. When the animation,
 * bonus or end-scatter states exit, it asks the manager to process state changes. ViewController
 * is assigned from outside and is used without a null check, so it must be set before the machine
 * enters init, accelerate or immediate stop.
 */
using Solrivex.Features.Challenges.Services;
using Solrivex.FeaturePlugins.Challenge.UI;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.Challenge
{
    public class ChallengesStateMachineListener: StateMachineListener
    {
        /// <summary>
        /// Supplied once through the constructor; it receives every ProcessStateChanges call made
        /// by the exit handlers below.
        /// </summary>
        private readonly IChallengeManager _challengeManager;
        public ChallengesSlotController ViewController { get; set; }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the "finished" test applies only to free
        /// spins. A free-spins response whose FreeSpinsInfo is null still counts, since null
        /// differs from "finished". The response whose event is "finished" does not count, so a
        /// toast may show on it.
        /// </summary>
        public virtual bool IsFreeSpinsOrBonus
        {
            get
            {
                return StateMachine.CurrentResponse.IsBonus || StateMachine.CurrentResponse.IsRespin ||
                        StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished";
            }
        }

        public ChallengesStateMachineListener(ServiceContainer container, IChallengeManager challengeManager) : base(container)
        {
            _challengeManager = challengeManager;
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator(true);
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (!IsFreeSpinsOrBonus)
            {
                // Toasts are skipped during bonus, respin and ongoing free-spin responses;
                // OnImmediatelyStopEntered hides any that are showing.
                ViewController.TryShowToast();
            }
        }

        public override void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.HideToasts();
        }

        protected override void OnAnimationExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // The base handler runs first, so the manager processes changes after the shared
            // listener logic.
            base.OnAnimationExited(currentResponse, previousResponse);

            _challengeManager.ProcessStateChanges();
        }

        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnBonusExited(currentResponse, previousResponse);

            _challengeManager.ProcessStateChanges();
        }

        public override void OnEndScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnEndScatterExited(currentResponse, previousResponse);

            _challengeManager.ProcessStateChanges();
        }
    }
}
