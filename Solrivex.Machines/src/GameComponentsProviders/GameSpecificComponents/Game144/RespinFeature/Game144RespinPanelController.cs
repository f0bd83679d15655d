/*
 * Drives the "respin" panel node and its "respin_text" counter from the current spin response by
 * hooking actions into the enter actions of several game state machine states at construction.
 * Init, Stop and Accelerate get their panel step before their existing enter action, and
 * FreeSpinsRecovery gets it after. Each step is a LazyAction over one of three builder methods. A
 * builder returns an empty action unless the response is in free spins and has a free-spin group
 * named "respins"; when both hold, it sends an event to the panel and shows a number derived from
 * that group's Count. Leaving the end-of-free-spins popup resets the panel to "default".
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144.RespinFeature
{
    public class Game144RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private BitmapTextNode _respinTextNode;

        /// <summary>
        /// Cached lookup from the game root; the search runs again on each access while the result
        /// is still null.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _root.FindById<BitmapTextNode>("respin_text");
                }

                return _respinTextNode;
            }
        }

        private Node _respinNode;

        /// <summary>
        /// Cached the same way as RespinTextNode.
        /// </summary>
        private Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _root.FindById("respin");
                }

                return _respinNode;
            }
        }

        protected readonly ServiceContainer _container;
        protected readonly IReelSoundModel _reelsSoundModel;

        private readonly Pulse.Scene.Node _root;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        public Game144RespinPanelController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _iconResourceProvider = _container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            
            // Wraps the existing FreeSpinsRecovery enter action, or an empty one, so it is not
            // null when the recovery step is appended after it below.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0));
            
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(SetFreeSpins) ,
                _gameStateMachine.Stop.EnterAction ?? new Pulse.Actions.Interval.EmptyIntervalAction(0)
            );
            
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(SetFreeSpinsOnStartFs) ,
                _gameStateMachine.Accelerate.EnterAction);
            
            _gameStateMachine.Init.EnterAction = new SequenceAction(
                new ReelEngine.Actions.Infra.LazyAction(SetFreeSpinsOnRecovery),
                _gameStateMachine.Init.EnterAction);
            
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new ReelEngine.Actions.Infra.LazyAction(SetFreeSpinsOnRecovery));

            // "respin_end" is sent when the response's free-spin event is "groupSwitched" or its
            // free-spin name is "respins", and "default" follows in every case.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                if(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "respins")
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin_end"));
                RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            };
        }

        /// <summary>
        /// Runs on entering Init and after the FreeSpinsRecovery enter action, putting the panel
        /// into "respin" with no animation.
        /// </summary>
        protected virtual AbstractAction SetFreeSpinsOnRecovery()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
    
            // Only the first group named "respins" is read, and any later group with that name is
            // ignored.
            FreeSpinsGroup rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "respins");
            
            if (rsGroup != null)
            {
                actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
                // Shows one less than the group Count; for example, Count 3 displays "2".
                actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
            }
            else
            {
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Runs on entering Accelerate, before its own enter action.
        /// </summary>
        protected virtual AbstractAction SetFreeSpinsOnStartFs()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }
            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
    
            FreeSpinsGroup rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "respins");
            
            if (rsGroup != null)
            {
                // On a start, or on a switch into the "respins" group, the panel plays "anim" and
                // shows the full count, then shows one less after a pause of 1000. For example,
                // Count 3 displays "3" and then "2".
                if(CurrentResponse.FreeSpinsInfo.Event == "started" || (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "respins"))
                {
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = rsGroup.Count.ToString()));
                    actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(1000));
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }

                // An "added" event only refreshes the number, without the animation.
                if (CurrentResponse.FreeSpinsInfo.Event == "added")
                {
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
            }
            else
            {
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Runs on entering Stop, before its own enter action.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins)
            {
                return new Pulse.Actions.Interval.EmptyIntervalAction(0);
            }

            List<AbstractAction> actions = new List<AbstractAction>();

            actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            
            FreeSpinsGroup rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "respins");

            if (rsGroup != null)
            {
                // On "added", the panel plays "anim" and shows the full Count. For example, Count
                // 4 displays "4", and a later Accelerate with "added" lowers it to "3".
                if(CurrentResponse.FreeSpinsInfo.Event == "added")
                {
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = rsGroup.Count.ToString()));
                }
                else if(CurrentResponse.FreeSpinsInfo.Event != "finished" && !(CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name =="free"))
                {
                    actions.Add(new Pulse.Actions.Interval.FuncIntervalAction(()=> RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
            }
            else
            {
                actions.Add(new Pulse.Actions.Interval.EmptyIntervalAction(0));
            }

            return new SequenceAction(actions);
        }
    }
}
