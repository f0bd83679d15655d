/*
 * Drives the respin counter panel for the free-spin group named freeRespin by splicing extra
 * actions into the game state machine's enter actions in the constructor. Each hook reads
 * CurrentResponse, finds the freeRespin group, and then either sends a named event (respin,
 * default or anim) to the panel node's state machine or writes the group's Count into the bitmap
 * text node. On Accelerate the shown count drops by one and the respin-position symbols lose their
 * top-layer component. On Stop the panel animates and shows the full Count when spins were added.
 * Scene nodes are looked up by id on first use and then cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ComponentsIndex = ReelEngine.EntityComponents.ComponentNames;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game156RespinPanelController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Node _root;
        protected readonly ReelsEngine _reelEngine;
        /// <summary>
        /// The default ids are overwritten by the constructor arguments, so these values apply only
        /// through the parameter defaults.
        /// </summary>
        private string _respinNodeName = "respin";
        private string _respinTextName = "respin_text";
        
        /// <summary>
        /// Lookup is deferred until first access. A null result is not cached, so a missing node is
        /// searched for again on every access.
        /// </summary>
        private BitmapTextNode RespinTextNode { get { return _respinTextNode ?? (_respinTextNode = _root.FindById<BitmapTextNode>(_respinTextName)); } }
        private Node RespinNode { get { return _respinNode ?? (_respinNode = _root.FindById(_respinNodeName)); } }

        /// <summary>
        /// The cast to ReelsEngine throws InvalidCastException if the provider's GameEngine is
        /// another engine type.
        /// </summary>
        public Game156RespinPanelController(ServiceContainer container, string respinNodeName = "respin", string respinTextName = "respin_text") : base(container)
        {
            _container = container;
            _respinNodeName = respinNodeName;
            _respinTextName = respinTextName;

            _root = Container.GetService<ISlotGame>().GameNode;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            // The new actions come before the existing Accelerate actions, so the counter is
            // decremented and the top layers removed before the original spin-start work runs. The
            // methods are passed as delegates to LazyAction rather than being called here.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(DecreaseFreeSpins),
                new LazyAction(RemoveTopLayerForSpinningIcons),
                _gameStateMachine.Accelerate.EnterAction
            );
            // UpdateFreeSpins runs before the existing Stop actions.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(UpdateFreeSpins),
                _gameStateMachine.Stop.EnterAction
                );
            // FreeSpinsRecovery is wrapped here and again below, so on recovery the original
            // actions run first, then UpdateFreeSpins, then ShowRespinPanel.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(UpdateFreeSpins)
                );


            _gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                new LazyAction(ShowRespinPanel)
            );
            _gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(
                _gameStateMachine.EndFreeSpinsPopup.EnterAction,
                new LazyAction(HideRespinPanel)
            );
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
                _gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(ShowRespinPanel)
            );
            _gameStateMachine.EndScatter.EnterAction = new SequenceAction(
                _gameStateMachine.EndScatter.EnterAction,
                new LazyAction(ShowRespinPanel)
            );

            // When the game initialises into a freeRespin round, every entity whose LineIndex lies
            // outside 0..3 gets a DrawableIndex component with value 15. For example, index 4 is
            // changed and index 2 is left alone.
            _gameStateMachine.Init.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                    var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                    foreach (var entity in entities)
                    {
                        if (entity.HasComponent<int>(_reelEngine.EntityEngine.GetComponentIndex(ComponentsIndex.LineIndex)))
                        {
                            // Entities without a LineIndex component are skipped by the check
                            // above, so Get is only reached for entities that carry it.
                            if(entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex(ComponentsIndex.LineIndex)) < 0 || entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex(ComponentsIndex.LineIndex)) > 3)
                            {
                                entity.AddComponent(ComponentsIndex.DrawableIndex, 15);
                            }
                        }   
                    }
                }
            };
        }

        /// <summary>
        /// Returns an empty action unless the response has a RespinPositions group with non-null
        /// Positions. The group is chosen now, but the entities are fetched only when the returned
        /// action runs.
        /// </summary>
        protected virtual AbstractAction RemoveTopLayerForSpinningIcons()
        {
            if (CurrentResponse.SpecialSymbolGroups == null || CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "RespinPositions" && g.Positions != null) == false)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            var group = CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "RespinPositions" && g.Positions != null);

            actions.Add(new FuncIntervalAction(() =>
            {
                foreach (var position in group.Positions)
                {
                    // Takes only the first entity stopped at each position and removes its
                    // TopLayerIcon component.
                    var entity = _reelEngine.GetReelStopedEntities(position.Value, true).FirstOrDefault();
                    entity.RemoveComponent(ComponentsIndex.TopLayerIcon);
                }

            },true));

            return new SequenceAction(actions);
        }
        
        /// <summary>
        /// Unlike the other hooks, this matches any group whose name contains freeRespin rather
        /// than an exact name. It sends the respin event and then writes the full Count, so a Count
        /// of 3 shows 3.
        /// </summary>
        protected virtual AbstractAction ShowRespinPanel()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name.Contains("freeRespin"));
            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
                actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Sends the default event to the panel's state machine when the response is free spins and
        /// has an exact freeRespin group. The text node is left as it is.
        /// </summary>
        protected virtual AbstractAction HideRespinPanel()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"))));
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }

        /// <summary>
        /// In both event branches the text becomes Count - 1, shown while the reels spin. For
        /// example, a Count of 5 shows 4 until Stop possibly replaces it.
        /// </summary>
        protected virtual AbstractAction DecreaseFreeSpins()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() =>  RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
                else
                {
                    actions.Add(new FuncIntervalAction(() =>  RespinTextNode.Text = (rsGroup.Count - 1).ToString()));
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }


        /// <summary>
        /// Only an added event, or a groupSwitched into freeRespin, plays the anim event and
        /// restores the full Count. For example, with a Count of 5 after spins were added, the text
        /// goes from 4 back to 5. Other events keep the decremented text.
        /// </summary>
        protected virtual AbstractAction UpdateFreeSpins()
        {
            if (CurrentResponse.IsFreeSpins == false)
            {
                return new EmptyIntervalAction();
            }

            var actions = new List<AbstractAction>();

            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if (CurrentResponse.FreeSpinsInfo.Event == "added" || 
                         (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin"))
                {
                    actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
                    actions.Add(new FuncIntervalAction(() => RespinTextNode.Text = rsGroup.Count.ToString()));
                }
                else
                {
                    actions.Add(new EmptyIntervalAction());
                }
            }
            else
            {
                actions.Add(new EmptyIntervalAction());
            }
            return new SequenceAction(actions);
        }
    }
}
