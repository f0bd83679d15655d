/*
 * Receives callbacks from a GameStateMachine that is typed on spin responses, and exposes that
 * machine. Most callbacks mark a state's entry or exit, and each is given the current and previous
 * spin responses. They cover idle, regular and auto spins, stopping, acceleration, immediate stop,
 * bonus, scatter and free-spin states, together with their popups and recovery paths.
 */
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common {
    public interface IStateMachineListener {
        /// <summary>
        /// The machine is typed on ISpinResponse, which matches the response pair every handler
        /// takes.
        /// </summary>
        GameStateMachine<ISpinResponse> StateMachine { get; }

        /// <summary>
        /// The handlers are not declared in lifecycle order, so do not infer the call sequence from
        /// this listing.
        /// </summary>
        void OnRegularSpinsExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnAutoSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        /// <summary>
        /// Free-spin popups come in begin, end and re-buy forms, and each has both an entered and
        /// an exited callback.
        /// </summary>
        void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnEndFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnReBuyFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnReBuyFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnInitExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnInitEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBonusExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        /// <summary>
        /// OnFreeSpinEntering is a separate callback from OnFreeSpinEntered below, and implementers
        /// must provide both.
        /// </summary>
        void OnFreeSpinEntering(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnIdleExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnStopExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnStoppingEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnAccelerateEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnImmediatelyStopEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBonusRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnEndBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBonusEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnFreeSpinRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnRegularSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnEndOfFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnFreeSpinEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBeginFreeSpinsEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnBeginFreeSpinsPopupExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnIdleEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnScatterEntered(ISpinResponse currentResponse, ISpinResponse previousResponse);
        void OnScatterExited(ISpinResponse currentResponse, ISpinResponse previousResponse);
    }
}
