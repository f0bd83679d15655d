/*
 * Binds Game141's slot animations to the game state machine and varies the win line presentation
 * by whether the current response has a QuickHit special group with positions. Each state's enter
 * action is a LazyAction, so its builder runs when the state is entered and reads the response
 * current at that time. Short and full win line actions both come from the base
 * PrimarySlotActionsProvider; these builders only decide which of them to play and in what order.
 */
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Util;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders.SlotAnimation;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141SlotPrimaryAnimationProvider : SlotPrimaryAnimationProvider
    {
        private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private Pulse.ServiceContainer _container;

        private ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved from the container on first access and cached after that.
        /// </summary>
        private ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }
                return _totalWinController;
            }
        }

        public Game141SlotPrimaryAnimationProvider(Pulse.ServiceContainer c) : base(c)
        {
            _container = c;
            _gameStateMachine = c.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
        }

        public override void AttachPrimaryAnimationsToStateMachine()
        {
            // Each LazyAction defers its builder until the state is entered; free spins, bonus and
            // scatter starts all share the special win line builder.
            GameStateMachine.Accelerate.EnterAction = new LazyAction(BuildStartSlotAction);
            GameStateMachine.Stopping.EnterAction = new LazyAction(BuildStopSlotAction);
            GameStateMachine.ImmediatelyStop.EnterAction = new LazyAction(BuildImmediatelyStopSlotAction);
            GameStateMachine.RegularSpins.EnterAction = new LazyAction(BuildWinLinesAction);
            GameStateMachine.ShortWinLines.EnterAction = new LazyAction(BuildShortWinLinesAction);
            GameStateMachine.Respin.EnterAction = new LazyAction(BuildRespinWinLinesAction);
            GameStateMachine.BeginFreeSpins.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginBonus.EnterAction = new LazyAction(BuildSpecialWinLinesAction);
            GameStateMachine.BeginScatter.EnterAction = new LazyAction(BuildSpecialWinLinesAction);

        }

        protected override AbstractAction BuildShortWinLinesAction()
        {
            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            // The null-conditional call makes a missing group list behave like a missing QuickHit
            // group.
            var quickHitSpecialGroup = specialGroups?.FirstOrDefault(p => p.Type == "QuickHit");
            // Auto spins and free spins always get the short win lines; otherwise they play only
            // when a QuickHit group has at least one position, and a zero-length
            // EmptyIntervalAction is returned in their place.
            if (_gameStateMachine.IsAutoSpins || _gameStateMachine.CurrentResponse.IsFreeSpins)
                return base.PrimarySlotActionsProvider.GetShortWinLinesAction();
            else if (quickHitSpecialGroup == null || quickHitSpecialGroup.Positions == null || quickHitSpecialGroup.Positions.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            else
                return base.PrimarySlotActionsProvider.GetShortWinLinesAction();
        }

        protected override AbstractAction BuildWinLinesAction()
        {
            var specialGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups;
            var quickHitSpecialGroup = specialGroups?.FirstOrDefault(p => p.Type == "QuickHit");

            // Without QuickHit positions the short win lines play first and the full ones follow
            // in sequence; with them, only the full win lines are returned here.
            if (quickHitSpecialGroup == null || quickHitSpecialGroup.Positions == null || quickHitSpecialGroup.Positions.Count == 0)
            {
                return new SequenceAction(new[]{
                    base.PrimarySlotActionsProvider.GetShortWinLinesAction(),
                    base.PrimarySlotActionsProvider.GetWinLinesAction()
                });
            }
            else
                return base.PrimarySlotActionsProvider.GetWinLinesAction();
        }

    }
}
