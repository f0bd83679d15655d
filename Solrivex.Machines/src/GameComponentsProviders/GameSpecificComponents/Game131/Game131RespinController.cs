/*
 * Drives the respin counter display and symbol layering for the "freeRespin" free-spin group by
 * hooking into the game state machine. The constructor wraps the Accelerate and FreeSpinsRecovery
 * enter actions with SetFreeSpins, and subscribes handlers to state events and to the reel
 * engine's direction-change event, so all work is driven by state transitions and the current spin
 * response. SetFreeSpins turns the response's free-spins event into a "respin" node state and a
 * timed sequence that updates every "respin_text" node. Hold positions are marked TopLayerIcon
 * while a respin round runs, and the marks are cleared when the end-of-free-spins popup exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    public class Game131RespinController : ResponseDependentGameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;

        private List<BitmapTextNode> _respinTextNode;

        /// <summary>
        /// Found on first access and then cached; the lookup reads _root, which the constructor
        /// sets.
        /// </summary>
        private List<BitmapTextNode> RespinTextNode
        {
            get { return _respinTextNode ?? (_respinTextNode = _root.FindAllById<BitmapTextNode>("respin_text")); }
        }
        
        private Node _respinNode;
        private Node RespinNode{
	        get { return _respinNode ?? (_respinNode = _root.FindById("respin")); }
        }

        private readonly Node _root;
        private bool _isFirstSpinAfterScatter = false;

        protected readonly MultiSceneReelsEngineV2 _reelEngine;

		public Game131RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            // The cast throws if the provider's engine is not a MultiSceneReelsEngineV2, so this
            // controller only works with that engine type.
            _reelEngine = (MultiSceneReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // SetFreeSpins is passed as a delegate rather than called here, and it is placed
            // before the existing Accelerate enter action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction
                (
                    new LazyAction(SetFreeSpins),
                    _gameStateMachine.Accelerate.EnterAction
                );

            // For recovery the order is reversed: the original recovery action runs first, then
            // SetFreeSpins.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction
                (
                    _gameStateMachine.FreeSpinsRecovery.EnterAction,
                    new LazyAction(SetFreeSpins)
                );

            // Returns the respin node to its "default" state; a second Exited handler below also
            // runs on this event.
            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
                {
                    RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                };

            _gameStateMachine.Accelerate.Entered += () =>
                {
                    // Only for a respin round whose response is not the finishing one.
                    if(_gameStateMachine.CurrentResponse.IsFreeSpins &&  _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name=="freeRespin"
                        && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event!="finished")
                    {
	                    // Each HoldPositions entry's Value is a reel position, and the first
	                    // stopped entity there is raised to the top layer.
	                    var fsg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
	                    foreach (var p in fsg.Positions)
	                    {
		                    var e =_reelEngine.GetReelStopedEntities(p.Value,true).FirstOrDefault();
		                    e.AddComponent("TopLayerIcon", true);
	                    }
                    }
                };

            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                        && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        for (var reel = 0; reel < _reelEngine.InternalConfig.ReelCount; reel++)
                        {
                            // The line runs from -AdditionalUpLines up to LineCount -
                            // AdditionalUpLines - 1, and the check below skips 0..LineCount-1, so
                            // only negative lines remain. For example, with AdditionalUpLines 1
                            // and LineCount 3 the line takes the values -1, 0 and 1, and only -1
                            // gets DrawableIndex 11.
                            for (var line = -(int) (_reelEngine.InternalConfig.AdditionalUpLines);
                                line <
                                (_reelEngine.InternalConfig.LineCount - (int) _reelEngine.InternalConfig.AdditionalUpLines);
                                line++)
                            {
                                if (line < _reelEngine.InternalConfig.LineCount && line >= 0)
                                    continue;

                                var r = reel;
                                var l = line;
                                var entities = _reelEngine.GetReelStopedEntities(r,l,true).FirstOrDefault();
                                entities.AddComponent("DrawableIndex", 11);
                            }
                        }
                    }
                };

            _gameStateMachine.EndFreeSpinsPopup.Exited += () =>
                {
                    // Clears the respin layering either when the respin round finishes or when a
                    // "free" group switch happens.
                    if ((_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished") || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name=="free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event =="groupSwitched"))
                    {
	                    var entities = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
                        foreach (var entity in entities) 
                        {
							entity.RemoveComponent("TopLayerIcon");
							entity.AddComponent("SingleSpinningIndex", false);
						}
                    }
                };


            // Runs per reel direction change and re-marks only the hold positions on that reel.
            // Spins with the "started" event are excluded.
            _reelEngine.EntityDirectionChanged += (reel, line) =>
                {
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
                        && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                    {
						var fsg = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "HoldPositions");
						foreach (var p in fsg.Positions)
						{
							var rr = _reelEngine.GetReelByPosition(p.Value);
							if (rr == reel)
							{
								var e =_reelEngine.GetReelStopedEntities(p.Value,true).FirstOrDefault();
								e.AddComponent("TopLayerIcon", true);
							}
						}
                    }
                };
        }

	    protected virtual AbstractAction SetFreeSpins()
	    {
			// With the name "freeRespin" this reduces to the following: work goes on only when
			// free spins are active and the event is not "finished". Every other response just
			// resets the respin node to "default".
			if (!(CurrentResponse.IsFreeSpins && (CurrentResponse.FreeSpinsInfo.Event != "finished" || CurrentResponse.FreeSpinsInfo.Name != "freeRespin")) || CurrentResponse.FreeSpinsInfo.Name != "freeRespin" )
			{
				return new SequenceAction
					(
						new FuncIntervalAction(()=>RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")))
					);
			}

			var actions = new List<AbstractAction>();

			// If the response has no "freeRespin" group, a zero-length action is returned.
			var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

			if (rsGroup != null)
			{
				// For "added", "started" and "groupSwitched", the counter first shows the full
				// Count and then, after the 1000 interval, Count - 1. For example, with Count 3
				// the text reads "3" and then "2".
				if ((CurrentResponse.FreeSpinsInfo.Event == "added" || CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") && CurrentResponse.FreeSpinsInfo.Event != "finished")
				{
					// A round that is starting or switching group puts the node in "respin", while
					// "added" plays "anim" instead.
					if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
					{
						actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"))));
					}

					if (CurrentResponse.FreeSpinsInfo.Event == "added")
					{
						actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")) ));
					}

					actions.Add(new FuncIntervalAction(() =>
						{
							foreach (var rt in RespinTextNode)
							{
								rt.Text = rsGroup.Count.ToString();
							}
						}
						));

					actions.Add(new EmptyIntervalAction(1000));

					actions.Add(new FuncIntervalAction(() =>
						{
							foreach (var rt in RespinTextNode)
							{
								rt.Text = (rsGroup.Count - 1).ToString();
							}
						}
						));
				}
				else if (CurrentResponse.FreeSpinsInfo.Event != "finished")
				{
					// This event is sent while the sequence is being built, not when it runs. Only
					// the Count - 1 text update is deferred.
					RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));
					actions.Add(new FuncIntervalAction(() =>
						{
							foreach (var rt in RespinTextNode)
							{
								rt.Text = (rsGroup.Count - 1).ToString();
							}
						}
						));
				}
				else
				{
					actions.Add(new EmptyIntervalAction(0));
				}

			}
			else
			{
				// Keeps the sequence non-empty when no "freeRespin" group is present.
				actions.Add(new EmptyIntervalAction(0));
			}
			return new SequenceAction(actions);
		}
    }
}
