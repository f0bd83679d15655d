/*
 * Drives the spin and stop buttons from state-machine callbacks. On accelerate it updates the
 * balance and plays the piggy animation. It switches the stop and spin buttons through the
 * stopping, collapse, immediate-stop, stop and bonus states, and starts a queued spin on return to
 * regular spins. Most handlers read StateMachine.CurrentResponse rather than the response
 * parameter. Game-specific subclasses override OnStoppingEntered to make enabling the stop button
 * conditional.
 */
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Footer.Listeners
{
    internal class SpinViewMachineListener : StateMachineListener
    {
        protected SlotAnalytics _slotAnalytics;
        protected ISpinParams _spinParams; // auto spin params
        /// <summary>
        /// Must be set before the first callback, since every handler uses it without a null check.
        /// </summary>
        public SpinViewController ViewController { get; set; }

        public SpinViewMachineListener(ServiceContainer container) 
            : base(container)
        {
            _slotAnalytics = container.GetService<SlotAnalytics>();
            _spinParams = container.GetService<ISpinParams>();
        }

        public override void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            base.OnAccelerateEntered(currentResponse, previousResponse);
            // Update balance with flying monies (real instance, coz we are working with response  data)
            if (!StateMachine.CurrentResponse.IsRespin)
            {
                // During accelerate, the stop button is enabled only for auto-spins outside free
                // spins or on a free-spins response marked "finished".
                if (StateMachine.IsAutoSpins && 
                (!StateMachine.CurrentResponse.IsFreeSpins || StateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished"))
                {
                    ViewController.EnableStopButtonOnAccelerate();
                }
                // Balance is not updated on respins.
                ViewController.UpdateBalance();
            }
           
            // If respin was, do not perform start free spin animation
            if (!StateMachine.CurrentResponse.IsRespin &&
                (!currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup?.Count == 0))
                ViewController.PiggyAnimation();
            
            // Runs on every accelerate, respin or not.
            ViewController.RemoveSpinRequest();
        }

        protected override void OnVerifyBalanceEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.VerifyBalance(currentResponse);
        }

        public override void OnStoppingEntered(ISpinResponse current, ISpinResponse previous)
        {
            ViewController.EnableStopButton();
        }

        protected override void OnCollapseStateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.DisableSpinButton();
        }

        public override void OnImmediatelyStopEntered(ISpinResponse current, ISpinResponse previous)
        {
            if (_spinParams.AutoSpin)
            {
                // The stop is tracked in analytics only when auto-spin is on.
                _slotAnalytics.Track("StopAutoSpins");
            }

            ViewController.DisableSpinButton();
        }

        public override void OnStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // If we are in free spins, allow next game
            if (StateMachine.CurrentResponse.IsFreeSpins)
            {
                // Free-spins cases: "finished" and not a respin disables the spin button with
                // true; "started" on a respin enables the stop button; anything else disables the
                // stop button.
                if (StateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" && !StateMachine.CurrentResponse.IsRespin)
                {
                    ViewController.DisableSpinButton(true);
                }
                else if (StateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" && StateMachine.CurrentResponse.IsRespin)
                {
                    ViewController.EnableStopButtonOnAccelerate();
                }
                else
                {
                    ViewController.DisableStopButton();
                }
            }
            // Runs after the free-spins block and can override its choice. Example: RespinCounter
            // 1 with 3 groups gives 1 < 2, so respin rounds remain; at counter 2 this block is
            // skipped.
            if (StateMachine.CurrentResponse.AdditionalData is InternalRespinSpecGroup respin && respin.RespinCounter < respin.Groups.Count - 1) 
            {
                if(StateMachine.IsAutoSpins)
                    ViewController.EnableStopButtonOnAccelerate();
                else
                    ViewController.DisableStopButton();
            }

            // Called on every stop, after the button state above is settled.
            ViewController.CheckAutoSpinCondition();
        }

        public override void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            ViewController.DisableSpinButton();
        }

        public override void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Leaving a bonus turns spins back on.
            ViewController.EnableSpins();
        }

        public override void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // Starts a spin only if one was requested earlier.
            ViewController.DoSpinIfRequested();
        }
    }
}
