/*
 * Keeps the bottom spin bar in step with the "Cycle"/"Bottom" CollectCount, using states
 * "spin_{n}" or "spin_{n}_static" on spinProgress and "default_spin" for a reset. Its handlers are
 * added to the game state machine. Init and the end of free spins restore the bar,
 * WaitAccelerationComplete animates it, Stop sets it statically, and Accelerate restores it when a
 * "WildReel" group exists. Free spins switch it to a free-spins look. During free spins the bar
 * changes only on the response whose event is "started".
 */
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System.Linq;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188
{
    internal class Game188BottomProgressController
    {
        private readonly Node _progressPanel;
        private readonly Node _spinProgress;
        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game188BottomProgressController(ServiceContainer serviceContainer)
        {
            var rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _progressPanel = rootNode.FindById("progress_panel_bottom");
            _spinProgress = rootNode.FindById("spinProgress");
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;

            CreateSubscriptions();
        }

        /// <summary>
        /// A missing step counts as 0.
        /// </summary>
        public bool HasProgress => (CurrentStep ?? 0) > 0;

        private int? CurrentStep => _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "Cycle" && group.SubType == "Bottom")?.CollectCount;

        /// <summary>
        /// "== true" turns a null group list into false.
        /// </summary>
        private bool HasWildReel => _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Any(group => group.Type == "WildReel") == true;

        private AbstractAction OnStop() {

            // Inside free spins the bar is updated only on the spin reported as "started", as in
            // OnWaitAccelerationComplete.
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                return new EmptyIntervalAction(0);
            }
            return UpdateProgress(false);
        }

        /// <summary>
        /// animate chooses the plain state name; otherwise the "_static" variant is used.
        /// </summary>
        private AbstractAction SetProgress(int value, bool animate = false) {
            return animate ? new ChangeStateAction(_spinProgress, string.Format("spin_{0}", value)) : new ChangeStateAction(_spinProgress, string.Format("spin_{0}_static", value));
        }

        public AbstractAction ResetProgress()
        {
            return new ChangeStateAction(_spinProgress, "default_spin");
        }

        /// <summary>
        /// Switches the panel, not the bar; hooked to FreeSpinsRecovery.
        /// </summary>
        public void ToFreeSpinsState()
        {
            _progressPanel.StateMachine.SwitchToState("show_fs");
        }

        /// <summary>
        /// Wraps with modulo 10. For example, step 12 shows "spin_2", and step 10 shows "spin_0",
        /// not "default_spin". A missing step produces a zero-length action.
        /// </summary>
        private AbstractAction UpdateProgress(bool animate = false, int offset = 0) {
            if(CurrentStep != null) {
                int? progress = (CurrentStep + offset) % 10;
                return SetProgress(progress.Value, animate);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Unlike UpdateProgress, this uses no modulo and is always static. Step 0 maps to
        /// "default_spin".
        /// </summary>
        private AbstractAction RecoverProgress()
        {
            if(CurrentStep != null) {
                if(CurrentStep == 0) {
                    return ResetProgress();
                }
                return SetProgress(CurrentStep.Value);

            }
            return new EmptyIntervalAction(0);
        }

        private AbstractAction OnWaitAccelerationComplete() {
            if(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started") {
                return new EmptyIntervalAction(0);
            }
            return UpdateProgress(true);
        }

        private AbstractAction OnRecovery()
        {
            return RecoverProgress();
        }

        private void OnFreeSpins()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                ToFsState();
            }
        }

        /// <summary>
        /// A free-spins name containing "map" selects "show_fs_map"; any other name selects
        /// "show_fs".
        /// </summary>
        public void ToFsState()
        {
            var fsName = _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name;
            var stateName = fsName.Contains("map") ? "show_fs_map" : "show_fs";
            _spinProgress.StateMachine.SwitchToState(stateName);
        }

        /// <summary>
        /// Restores the bar only when a "WildReel" group is present.
        /// </summary>
        private AbstractAction OnAccelerate()
        {
            if (HasWildReel)
            {
                return RecoverProgress();
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Shows the panel first, then restores the bar from the current step.
        /// </summary>
        private AbstractAction ToBaseGame()
        {
            return new SequenceAction(
                new ChangeStateAction(_progressPanel, "show"),
                OnRecovery());
        }

        private void CreateSubscriptions()
        {
            _gameStateMachine.FreeSpinsRecovery.Entered += ToFreeSpinsState;

            // OnRecovery runs before the original Init action.
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(OnRecovery),
                _gameStateMachine.Init.EnterAction);

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                _gameStateMachine.Stop.EnterAction,
                new LazyAction(OnStop));

            // Runs in parallel with the original action, so the bar animates during that wait.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new ParallelAction(
                _gameStateMachine.WaitAccelerationComplete.EnterAction,
                new LazyAction(OnWaitAccelerationComplete));

            // Starts after a 1000 delay, alongside the popup's own action.
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new ParallelAction(
                new SequenceAction(new EmptyIntervalAction(1000), new LazyAction(ToBaseGame)),
                _gameStateMachine.EndFreeSpinsPopup.EnterAction);

            _gameStateMachine.Accelerate.EnterAction = new ParallelAction(
                _gameStateMachine.Accelerate.EnterAction,
                new LazyAction(OnAccelerate));

            _gameStateMachine.FreeSpins.Entered += OnFreeSpins;
        }
    }
}
