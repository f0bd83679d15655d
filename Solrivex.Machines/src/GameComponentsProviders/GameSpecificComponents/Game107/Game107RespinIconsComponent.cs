/*
 * Hooks into the game state machine to replace flagged reel cells with new symbol entities of
 * drawable id 14 and to update a respin counter on screen. The constructor puts a transform step
 * ahead of the Stop and Accelerate enter actions. When the current response has just started free
 * spins, the step runs on Accelerate; otherwise it runs on Stop. The constructor also clears
 * LinkGroup entities when the end-of-free-spins popup opens. When the popup closes after a respin
 * round, it shifts stopped drawable indexes between 21 and 49 down by 20. Scene nodes for the
 * counter are found lazily under the game node.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using reelengine.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Entities;
using Pulse.Fsm;
using ReelEngine.EntityComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.Actions;

using Solrivex.Machines.Slots.ReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107
{
	using Index = Pulse.Entities.Index;
	public class Game107RespinIconsComponent
	{
		private Pulse.ServiceContainer _container;
		private ReelEngine.GameStateMachine.GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		protected ReelEngine.GameComponents.ReelsEngine _reelEngine;

		protected readonly ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;

		/// <summary>
		/// Resolved from the entity engine at construction and used to copy data from the entities
		/// already in a cell onto its new entity.
		/// </summary>
		protected Index _iconValueDescriptionIndex;
		protected Index _singleSpinningIndex;

        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        private readonly Pulse.Scene.Node _root;

        /// <summary>
        /// Both node properties search the game node on first access and cache the result; a null
        /// result is searched again on the next access.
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

        public Game107RespinIconsComponent(ServiceContainer container)
		{
			_container = container;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Each hook wraps the state's existing enter action in a SequenceAction behind the new
            // transform step, so the original action stays in the chain.
            _gameStateMachine.Stop.EnterAction = new SequenceAction( new LazyAction(TransformOnStop), _gameStateMachine.Stop.EnterAction);
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction( new LazyAction(TransformOnBeginFs), _gameStateMachine.Accelerate.EnterAction);
			_reelEngine = (ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _iconValueDescriptionIndex = _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription");
			_singleSpinningIndex = _reelEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex");

            // Opening the end-of-free-spins popup removes every entity matched by the LinkGroup
            // filter.
            _gameStateMachine.EndFreeSpinsPopup.Entered +=
                () => _reelEngine.RemoveEntitiesByFilter("LinkGroup");
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
            {
                // Stopped entities are rewritten only after a round whose free-spins name contains
                // respin or Respin, and only when the response has special symbol groups.
                if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("respin") ||
                     _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name.Contains("Respin")) &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null)
                {
                    {
                        for (int reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                        {
                            for (int line = 0; line < _reelEngine.InternalConfig.LineCount; line++)
                            {
                                var pos = (int)(line - _reelEngine.InternalConfig.AdditionalUpLines);
                                var stakedEntities = _reelEngine.GetReelStopedEntities(reel, pos);
                                foreach (var staked in stakedEntities)
                                {
                                    var drawableIndex =  staked.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                    // Drawable indexes from 21 to 49 drop by 20, so 34 becomes 14;
                                    // 20, 50 and everything outside that range stay unchanged.
                                    if (drawableIndex > 20 && drawableIndex < 50)
                                    {
                                        staked.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), drawableIndex - 20);
                                    }
                                    
                                }
                            }
                        }
                    }
                }

            };
		}


        /// <summary>
        /// The transform is skipped here when free spins have just started, because
        /// TransformOnBeginFs returns it for exactly that case.
        /// </summary>
        AbstractAction TransformOnStop()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return new EmptyIntervalAction(0);
            }
           
            return TransformAction();
        }
        
        /// <summary>
        /// TransformOnStop tests the same condition with the opposite choice, so for a given
        /// response only one of the two hooks returns the transform.
        /// </summary>
        AbstractAction TransformOnBeginFs()
        {
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                return TransformAction();
            }
            
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// For each position in the LinkPosUpdate group, builds the replacement of that cell by a
        /// new entity with drawable id 14. All replacements run in parallel, framed by two counter
        /// updates. With no such group, it returns an empty action.
        /// </summary>
        AbstractAction TransformAction()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;

            var finalActions = new List<AbstractAction>();
            // The zero-length action keeps the parallel step non-empty even when the group lists
            // no positions.
            finalActions.Add(new EmptyIntervalAction(0));
            if (currentResponse.SpecialSymbolGroups != null &&
                currentResponse.SpecialSymbolGroups.Any(g => g.Type == "LinkPosUpdate"))
            {
                // Supplies the count for both counter updates at the end and is read from the same
                // response as the positions.
                var rsGroup = currentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");
                
                var group = currentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "LinkPosUpdate");
                foreach (var pos in group.Positions)
                {
                    var reel = (int) (pos % _reelEngine.ReelConfig.ReelCount);
                    var line = (int) (pos / _reelEngine.ReelConfig.ReelCount);

                    var respin = _reelEngine.CreateEntity(reel, line, 14);
                    var reelsOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
                    
                    // The position is the cell's offset from the reel origin: symbol size times
                    // the reel or line index, plus that reel's configured offset.
                    respin.AddComponent("Position",
                        new Vector2D(
                                _reelEngine.ReelConfig.SymbolSize.X * reel + reelsOffset.X,
                                _reelEngine.ReelConfig.SymbolSize.Y*line + reelsOffset.Y
                            ));

                    // The entities already in the cell are captured now; the closures below copy
                    // data from them and later unregister them.
                    var customEntities = _reelEngine.EntityCacheHolder.GetAnimationEntities(reel, line);
                    // The new entity stays hidden until its show animation has started in the
                    // second parallel branch.
                    respin.AddComponent("Visible", false);
                    var actions = new List<AbstractAction>();
                    actions.Add(
                            new ParallelAction(                                
                                new SequenceAction(                                    
                                    new FuncIntervalAction(() =>
                                    {
                                        // Only the first description found is copied, because of
                                        // the check on respin; SingleSpinningIndex is copied from
                                        // each old entity that has it.
                                        foreach (var custonEntity in customEntities)
                                        {
                                            if (custonEntity.HasComponent<IconValueDescription>(_iconValueDescriptionIndex) &&
                                                !respin.HasComponent<IconValueDescription>(_iconValueDescriptionIndex))
                                            {
                                                respin.AddComponent("IconValueDescription",
                                                    custonEntity.Get<IconValueDescription>(_iconValueDescriptionIndex));
                                                respin.AddComponent("DirtyIconValue", true);
                                            }

                                            if (custonEntity.HasComponent<bool>(_singleSpinningIndex))
                                            {
                                                respin.AddComponent("SingleSpinningIndex", custonEntity.Get<bool>(_singleSpinningIndex));
                                            }
                                        }
                                    }, true),

                                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetAnimDurationByIconId(14, "show") - 10),
                                    new FuncIntervalAction(() =>
                                    {
                                        // The old entities are unregistered 10 units before the
                                        // full show duration that the second branch waits, so they
                                        // go while the new icon is still animating. The cache
                                        // update then adds the new entity for the cell.
                                        foreach (var custonEntity in customEntities)
                                        {
                                            custonEntity.Unregister();
                                        }

                                    }, true),
                                    
                                    new UpdateEntityCacheAction(_container, respin,
                                        reelengine.pcl.EntitySystems.UpdateEntityCacheMode.AddAsEquitable,
                                        reelengine.pcl.EntitySystems.UpdateEntityCacheMode.AddAsEquitable)
                                ),
                                new SequenceAction(
                                    new FuncIntervalAction(() => respin.Register(), true),
                                    new SequenceAction(
                                        
                                        new FuncIntervalAction(() =>
                                        {
                                            // The show animation starts before the entity is made
                                            // visible, and it is stopped only after its full
                                            // duration has passed.
                                            _reelEngine.IconAnimationHelper.StartAnimOnEntity(
                                                respin, "show", false);
                                        }, true),
                                        new StopSoundAction(_reelsSoundModel.GetSoundInstance("transform")),
                                        new PlaySoundAction(_reelsSoundModel.GetSoundInstance("transform")),
                                        new FuncIntervalAction(() => respin.AddComponent("Visible", true), true), 
                                        new SequenceAction(
                                            new EmptyIntervalAction(
                                                _reelEngine.IconAnimationHelper.GetAnimDurationByIconId(14, "show")),
                                            new FuncIntervalAction(() =>
                                            {
                                                _reelEngine.IconAnimationHelper.StopAnimOnEntity(
                                                    respin, "show", false);
                                            }, true)
                                        ))
                                )
                            ));
                    finalActions.Add(new SequenceAction(actions));
                }

                // The counter shows the group's Count first and Count - 1 after all transforms
                // finish, so 3 then 2. The node gets show on the round's started event and anim on
                // later events, and neither update happens once the round has finished.
                return new SequenceAction(new FuncIntervalAction(() =>
                {
                    if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "finished")
                    {
                        var eventName = currentResponse.FreeSpinsInfo.Event == "started" ? "show" : "anim";
                        RespinTextNode.Text = rsGroup.Count.ToString();
                        RespinNode.StateMachine.SendEvent(new ParamEvent<string>(eventName));
                    }

                }, true), new ParallelAction(finalActions),
                    new FuncIntervalAction(() =>
                    {
                        if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Event != "finished")
                        {
                            RespinTextNode.Text = (rsGroup.Count - 1).ToString();
                        }
                    }, true));
            }
            return new EmptyIntervalAction(0);
        }
    }
}
