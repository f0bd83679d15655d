/*
 * Bridges slot state machine transitions to ChallengesSlotController. Entering init, bonus, bonus
 * exit, free spins, free-spin recovery and respin each re-evaluate the challenge bet indicator,
 * with init and recovery forcing the disable path. Accelerate entry tries a toast only during
 * ordinary play, and an immediate stop hides any toast. ViewController must be assigned before the
 * state machine raises events.
 */
using ReelEngine.NetAPI;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    public class ToastChallengesListener : StateMachineListener
    {
        public ChallengesSlotController ViewController { get; set; }

        /// <summary>
        /// True for bonus or respin responses, and for free spins until their info reports the
        /// "finished" event. A missing FreeSpinsInfo compares as not finished, so that case also
        /// counts as free spins.
        /// </summary>
        public bool IsFreeSpinsOrBonus
        {
            get
            {
                return StateMachine.CurrentResponse.IsBonus || StateMachine.CurrentResponse.IsRespin 
                    || (StateMachine.CurrentResponse.IsFreeSpins 
                    && StateMachine.CurrentResponse.FreeSpinsInfo?.Event != "finished");
            }
        }

        public ToastChallengesListener(ServiceContainer container) : base(container)
        {
        }

        public override void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator(true);
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator();
        }

        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator();
        }
        
        public override void OnFreeSpinEntering(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator();
        }

        public override void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.SwitchChallengeBetIndicator(true);
        }

        protected override void OnRespinEntered(ISpinResponse stateMachineCurrentResponse, ISpinResponse stateMachinePreviousResponse)
        {
            ViewController.SwitchChallengeBetIndicator();
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Toasts count only base-game spins, so the controller's spin counter does not advance
            // during bonus or free spins.
            if (!IsFreeSpinsOrBonus)
            {
                ViewController.TryShowToast();
            }
        }

        public override void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.HideToasts();
        }
    }
}
