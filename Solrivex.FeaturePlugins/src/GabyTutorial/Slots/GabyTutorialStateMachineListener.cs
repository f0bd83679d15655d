/*
 * Game component that resumes a paused tutorial when the slot's state machine leaves certain
 * states: init (after a GameTimer wait), animation, the free-spins rebuy popup and the end of a
 * bonus. Resumption is skipped during free spins, bonuses or auto spins, so the tutorial continues
 * only in plain manual play. Handlers are attached in the constructor and detached in
 * Deinitialize, which must run so the state machine does not keep calling into this object.
 */
using Solrivex.Common.Util;
using Solrivex.Machines;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.FeaturePlugins.GabyTutorial.Slots
{
    public class GabyTutorialStateMachineListener : GameComponentProvider
    {
        private readonly GameOperation _gameOperation;
        private readonly IGabyTutorialManager _gabyTutorialManager;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        public GabyTutorialStateMachineListener(ServiceContainer container) : base (container)
        {
            _gameOperation         = Container.GetService<GameOperation>();
            // The manager is resolved through the lobby facade rather than the game's own
            // container.
            _gabyTutorialManager   = Container.GetService<LobbyFacade>().Resolve<IGabyTutorialManager>();
            _gameStateMachine      = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            _gameStateMachine.Init.Exited += ResumeTutorialWithDelayIfPossible;
            _gameStateMachine.Animation.Exited += ResumeTutorialIfPossible;
            _gameStateMachine.ReBuyFreeSpinsPopup.Exited += ResumeTutorialIfPossible;
            _gameStateMachine.EndBonus.Exited += ResumeTutorialIfPossible;
        }

        private void ResumeTutorialIfPossible()
        {
            if (!IsFreeSpinOrBonus() && !IsAutoSpin())
            {
                // Only has an effect if the manager is currently holding a pending pause.
                _gabyTutorialManager.ResumeTutorial(true);
            }
        }

        private void ResumeTutorialWithDelayIfPossible()
        {
            // On leaving init, the check is deferred until the timer finishes instead of running
            // immediately.
            GameTimer.Wait(50).ContinueWith(_ => ResumeTutorialIfPossible());
        }

        private bool IsFreeSpinOrBonus()
        {
            // Counts as free spins or bonus when the game operation reports either, or when the
            // response is free spins with event "finished" while none of the listed idle, spin or
            // request states is active.
            return _gameOperation.IsFreeSpinsOrBonus() || _gameOperation.IsFreeSpinsOrBonusPopup() ||
                   (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished" &&
                    !_gameStateMachine.RootState.AnyActiveState("idle")                   &&
                    !_gameStateMachine.RootState.AnyActiveState("regularSpin")            &&
                    !_gameStateMachine.RootState.AnyActiveState("AutoSpin")               &&
                    !_gameStateMachine.RootState.AnyActiveState("accelerate")             &&
                    !_gameStateMachine.RootState.AnyActiveState("makeRequest")            &&
                    !_gameStateMachine.RootState.AnyActiveState("waitAccelerationcomplete")&&
                    !_gameStateMachine.RootState.AnyActiveState("waitRequest"));
        }

        protected override void Deinitialize()
        {
            base.Deinitialize();
            // Must remove the same handlers added in the constructor, including the delayed one
            // for init.
            _gameStateMachine.Init.Exited -= ResumeTutorialWithDelayIfPossible;
            _gameStateMachine.Animation.Exited -= ResumeTutorialIfPossible;
            _gameStateMachine.ReBuyFreeSpinsPopup.Exited -= ResumeTutorialIfPossible;
            _gameStateMachine.EndBonus.Exited -= ResumeTutorialIfPossible;
        }

        private bool IsAutoSpin()
        {
            return _gameStateMachine.IsAutoSpins;
        }
    }
}
