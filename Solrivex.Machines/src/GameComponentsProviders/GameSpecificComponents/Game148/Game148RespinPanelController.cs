using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
 using reelengine.pcl;
 using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
 using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Drives the respin counter panel by wrapping state machine enter actions, so the counter
    /// follows the current spin response across start, add, recovery and end.
    /// </summary>
    public class Game148RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        protected readonly IReelSoundModel _reelsSoundModel;

        private BitmapTextNode RespinTextNode
        {
            get
            {
                // The node is looked up once on first use and cached, so the scene must already
                // hold "respin_counter_txt" when this is first read.
                if (_respinTextNode is null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>("respin_counter_txt");
                }

                return _respinTextNode;
            }
        }
        
        private Node RespinNode
        {
            get
            {
                if (_respinNode is null)
                {
                    _respinNode = _root.FindById("respin_counter");
                }

                return _respinNode;
            }
        }
        
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        /// <summary>
        /// Each wrap keeps the state's existing enter action and adds this controller's step before
        /// or after it, so the order of these assignments matters.
        /// </summary>
        public Game148RespinPanelController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = _container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // FreeSpinsRecovery's action may be null here; wrapping it first means the later wrap
            // never sees a null.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction());
            
            // The counter is updated before the Stop state's own action runs.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(SetFreeSpins),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction());

            // Accelerate's existing action is passed without a null fallback, unlike Stop.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(SetFreeSpinsOnStartFs),
                _gameStateMachine.Accelerate.EnterAction);
            
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new LazyAction(SetFreeSpinsOnRecovery),
                _gameStateMachine.Init.EnterAction);
            // On recovery the counter is set after the state's own action, while on Init it is set
            // before.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(SetFreeSpinsOnRecovery));
      
            // After the end-of-free-spins popup closes, the counter is hidden on any group switch
            // or while the respin group is current.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("hide_counter"));
            };
        }
        
        /// <summary>
        /// Restores the counter after a reload. It shows the remaining respins, so a group Count of
        /// 5 shows "4", and a null Count shows "-1".
        /// </summary>
        protected virtual AbstractAction SetFreeSpinsOnRecovery()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction();
            }

            // The leading empty action keeps the sequence non-empty when no respin group is
            // present.
            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("show_counter")), true));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = ((rsGroup.Count ?? 0) - 1).ToString(), true));
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Runs on Accelerate. On a respin start it first shows the full count, then after 1000 ms
        /// shows one less, matching the spin now under way. For example, Count 3 shows "3", then
        /// "2".
        /// </summary>
        protected virtual AbstractAction SetFreeSpinsOnStartFs()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction();
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                // A group switch only shows the counter when the switch is into "freeRespin".
                if (CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("show_counter")), true));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                    actions.Add(new EmptyIntervalAction(1000));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = ((rsGroup.Count ?? 0) - 1).ToString(), true));
                }
                
                // When respins are added, only the text changes; the panel is assumed to be
                // showing already.
                if (CurrentResponse.FreeSpinsInfo.Event == "added")
                {
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = ((rsGroup.Count ?? 0) - 1).ToString(), true));
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs on entering Stop. For "added" it plays the update animation with the new full
        /// Count. For "finished" or a switch back to "free" it leaves the text as is. Otherwise it
        /// shows Count minus one.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new EmptyIntervalAction();
            }

            List<AbstractAction> actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction());
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added")
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("show_counter_update")), true));
                    // rsGroup.Count is nullable, so a null Count shows empty text here, unlike the
                    // "-1" shown in the other branches.
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString(), true));
                }
                else if (CurrentResponse.FreeSpinsInfo.Event == "finished" ||
                         (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "free"))
                {
                }
                else
                {
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = ((rsGroup.Count ?? 0) - 1).ToString(), true));
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }
        
        private void HideRespinCounter()
        {
            if (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("hide_counter"));
        }
    }
}
