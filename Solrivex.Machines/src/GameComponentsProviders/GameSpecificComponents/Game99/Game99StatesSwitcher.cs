/*
 * Drives the state machines of four scene nodes (map, bar, reel background and free-spins logo) by
 * sending them string events as the game state machine moves through free-spin and bonus states.
 * Nodes are found by id on first use and cached. Every handler reads FreeSpinsInfo from the
 * current response and returns early when it is null. The handlers pick events from its Name and
 * Event values. Accelerate entry is extended so a visible map is hidden before the state's own
 * enter action runs.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    public class Game99StatesSwitcher : GameComponentProvider
    {
        private readonly ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        private Node _mapNode;
        private Node _barNode;
        private Node _reelBgNode;
        private Node _logoFsNode;

        /// <summary>
        /// Each node property looks up its node by id under the slot game's GameNode on first read
        /// and caches it. A null result is not cached, so the lookup is repeated on the next read.
        /// </summary>
        public Node BarNode
        {
            get
            {
                if (_barNode == null)
                {
                    var slotGame = Container.GetService<reelengine.pcl.ISlotGame>();
                    _barNode = slotGame.GameNode.FindById<Node>("bar");
                }
                return _barNode;
            }
        }

        public Node MapNode
        {
            get
            {
                if (_mapNode == null)
                {
                    var slotGame = Container.GetService<reelengine.pcl.ISlotGame>();
                    _mapNode = slotGame.GameNode.FindById<Node>("map");
                }
                return _mapNode;
            }
        }

        public Node ReelBgNode
        {
            get
            {
                if (_reelBgNode == null)
                {
                    var slotGame = Container.GetService<reelengine.pcl.ISlotGame>();
                    _reelBgNode = slotGame.GameNode.FindById<Node>("reel_bg");
                }
                return _reelBgNode;
            }
        }

        public Node LogoFsNode
        {
            get
            {
                if (_logoFsNode == null)
                {
                    var slotGame = Container.GetService<reelengine.pcl.ISlotGame>();
                    _logoFsNode = slotGame.GameNode.FindById<Node>("logo_fs");
                }
                return _logoFsNode;
            }
        }

        public Game99StatesSwitcher(ServiceContainer container) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // Wraps the existing Accelerate enter action in a sequence with the map-hiding step
            // placed first, and keeps the original action after it.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(OnAccelerateEntered), _gameStateMachine.Accelerate.EnterAction);
            _gameStateMachine.BeginFreeSpinsPopup.Exited += OnBeginFreeSpinsPopupExited;
            _gameStateMachine.FreeSpinsRecovery.Entered += OnFreeSpinRecoveryEntered;
            _gameStateMachine.EndFreeSpinsPopup.Exited += OnEndFreeSpinsPopupExited;
            _gameStateMachine.Bonus.Exited += OnBonusExited;
        }

        private AbstractAction OnAccelerateEntered()
        {
            // Hides the map only when the first of its active states has id "show". With no active
            // state, or any other id, nothing is sent.
            return new FuncIntervalAction(() =>
            {
                var states = MapNode.StateMachine.GetActiveStates();
                var topActiveState = states.FirstOrDefault();
                if (topActiveState != null && topActiveState.Id == "show")
                {
                    MapNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            }, true);
        }

        private void OnBeginFreeSpinsPopupExited()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return;

            // A "freeRespin" group switch moves from the free-spins logo to the respin bar: the
            // logo gets "end_fs" and the bar gets "show_respin". Every other case falls to the
            // switch by name, and names other than the three listed send nothing.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("end_fs"));
                BarNode.StateMachine.SendEvent(new ParamEvent<string>("show_respin"));
            }
            else
            {
                switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                {
                    case "free":
                    case "freeSpinsMermaidMap":
                        ReelBgNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                        BarNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                        LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                        break;
                    case "freeRespin":
                        BarNode.StateMachine.SendEvent(new ParamEvent<string>("start_respin"));
                        break;
                }
            }
        }

        private void OnBonusExited()
        {
            // Unless free spins have finished, leaving a bonus puts the reel background, bar and
            // logo into "fs", whatever the free-spins name is.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null || 
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
                return;
            
            ReelBgNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
            BarNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
            LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }

        private void OnFreeSpinRecoveryEntered()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return;

            // Bar "hide" and reel background "fs" are sent for every name. For "freeRespin" the
            // bar then gets "start_respin" and then "respin", in that order.
            BarNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            ReelBgNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));

            switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
            {
                case "free":
                case "freeSpinsMermaidMap":
                    LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
                    break;
                case "freeRespin":
                    BarNode.StateMachine.SendEvent(new ParamEvent<string>("start_respin"));
                    BarNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
                    break;
            }
        }

        private void OnEndFreeSpinsPopupExited()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo == null)
                return;

            // A "free" group switch sends "long_hide" to the bar and "fs" to the logo and leaves
            // the reel background as it is. Every other ending sends "end_fs" to the background
            // first, then the name-specific events.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free" &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
            {
                BarNode.StateMachine.SendEvent(new ParamEvent<string>("long_hide"));
                LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("fs"));
            }
            else
            {
                ReelBgNode.StateMachine.SendEvent(new ParamEvent<string>("end_fs"));

                switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
                {
                    case "free":
                    case "freeSpinsMermaidMap":
                        LogoFsNode.StateMachine.SendEvent(new ParamEvent<string>("end_fs"));
                        BarNode.StateMachine.SendEvent(new ParamEvent<string>("end_fs"));
                        break;
                    case "freeRespin":
                        BarNode.StateMachine.SendEvent(new ParamEvent<string>("end_respin"));
                        break;
                }
            }
        }
    }
}
