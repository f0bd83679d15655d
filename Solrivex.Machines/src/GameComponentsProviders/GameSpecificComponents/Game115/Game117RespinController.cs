/*
 * Drives a respin counter and the drawing order of edge reel symbols for a free-spin group named
 * freeRespin. The constructor hooks builder methods into the game state machine's state enter
 * actions. Each builder reads the current response's free spins info (events such as started,
 * added, groupSwitched or finished) and returns an action: SetFreeSpins and ResetRespinMode run on
 * Accelerate, AddRespins on Stop, PrepareReelsInBaseGame on FreeSpins, and SetFreeSpins then
 * PrepareReels on FreeSpinsRecovery. The counter builders send string events to the state machine
 * of the node with id respin and write the group's Count into every respin_text node. The reel
 * builders set the DrawableIndex component on stopped entities in rows -1 and 3 and their inner
 * neighbours.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game117RespinController : ResponseDependentGameComponentProvider
    {
        private readonly ServiceContainer _container;
        /// <summary>
        /// Cast to the concrete ReelsEngine because the reel builders need ReelConfig, EntityEngine
        /// and the stopped-entity lookups; the cast throws if the provider supplies another engine
        /// type.
        /// </summary>
        protected readonly ReelsEngine _reelEngine;
        private IIconEnumerator _iconEnumerator;
        private List<BitmapTextNode> _respinTextNode;
        private Node _respinNode;
        private Node _separators;

        /// <summary>
        /// Game scene root; both lazy node properties search beneath it.
        /// </summary>
        private readonly Node _root;

        /// <summary>
        /// Looked up on first read and cached, but a null result is not cached, so the search
        /// repeats on the next read. All matching nodes are kept so that every copy of the counter
        /// shows the same number.
        /// </summary>
        private List<BitmapTextNode> RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                    _respinTextNode = _root.FindAllById<BitmapTextNode>("respin_text");
                return _respinTextNode;
            }
        }

        private Node RespinNode
        {
            get
            {
                // Resolved lazily, so the node only has to exist by the time an action first
                // touches it, not when the controller is built.
                if (_respinNode == null)
                    _respinNode = _root.FindById("respin");
                return _respinNode;
            }
        }

        public Game117RespinController(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = container.GetService<ISlotGame>().GameNode;
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _reelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;

            // Each wrap puts the new builder in front of the existing enter action, so on
            // Accelerate SetFreeSpins runs first, then ResetRespinMode, then whatever was there
            // before, with an empty action standing in when nothing was set. LazyAction is given
            // the method itself, not its result, so the action is built from the response current
            // at that time.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(ResetRespinMode),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction());

            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(SetFreeSpins),
                _gameStateMachine.Accelerate.EnterAction);

            // On Stop the respin counter is refreshed before the existing stop behaviour.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new LazyAction(AddRespins),
                _gameStateMachine.Stop.EnterAction);
            
            // Edge-row symbols are prepared before the existing free spins entry action runs.
            _gameStateMachine.FreeSpins.EnterAction = new SequenceAction(new LazyAction(PrepareReelsInBaseGame),
                _gameStateMachine.FreeSpins.EnterAction);

            // Recovery runs its existing action first, then restores the counter and the edge-row
            // drawing order for a free-spin session resumed part way through.
            _gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(_gameStateMachine.FreeSpinsRecovery.EnterAction,
                new LazyAction(SetFreeSpins),
                new LazyAction(()=>PrepareReels()));

            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                }
            };

            _gameStateMachine.BeginFreeSpinsPopup.Entered += () =>
            {
                if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
                {
                }
            };

            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
            };
        }

        /// <summary>
        /// Builds deferred DrawableIndex changes only when free spins have just started; otherwise
        /// it returns a single empty action. It walks every reel and rows -1 through LineCount.
        /// </summary>
        private AbstractAction PrepareReelsInBaseGame()
        {
            var actions = new List<AbstractAction>();

            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
            {
                var iconNode = (_container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider)
                    .GetIconNodes("icon_32").FirstOrDefault();

                if (_gameStateMachine.CurrentResponse?.ViewReels != null)
                {
                    for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                    {
                        for (var j = -1; j < _reelEngine.ReelConfig.LineCount + 1; j++)
                        {
                            // Only rows -1 and 3 are touched; every other row produces no action.
                            if (j == -1 || j == 3)
                            {
                                var entityList = _reelEngine.GetReelStopedEntities(i, j);
                                foreach (var entity in entityList)
                                {
                                    if (entity != null)
                                    {
                                        // The for-loop variables are shared by all iterations, so
                                        // copies are taken for the closure. Without them, each
                                        // deferred action would see the values left after the
                                        // loops end.
                                        var curLine = j;
                                        var curReel = i;
                                        actions.Add(new SequenceAction(
                                            new FuncIntervalAction(() =>
                                            {
                                                // Each non-null edge entity gets DrawableIndex 16
                                                // when the action runs, not when it is built.
                                                entity.AddComponent("DrawableIndex", 16);

                                                // From row -1, the first stopped entity in row 0 of
                                                // the same reel is raised to 36 only if its
                                                // DrawableIndex is currently 201. From row 3, the
                                                // row-2 entity is checked against 200 instead.
                                                if (curLine == -1)
                                                {
                                                    var winEntity = _reelEngine.GetStopedEntities(curReel, 0).FirstOrDefault();
                                                    if (winEntity != null &&
                                                        winEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                                        201)
                                                        winEntity.AddComponent("DrawableIndex", 36);
                                                }
                                                if (curLine == 3)
                                                {
                                                    var winEntity = _reelEngine.GetStopedEntities(curReel, 2).FirstOrDefault();
                                                    if (winEntity != null &&
                                                        winEntity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                                        200)
                                                        winEntity.AddComponent("DrawableIndex", 36);
                                                }
                                            }, true))
                                        );
                                    }
                                }
                            }
                        }
                    }
                }
                // Keeps the parallel action non-empty when no edge entity was found.
                actions.Add(new EmptyIntervalAction());

                return new ParallelAction(actions);
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Used on recovery to build deferred DrawableIndex changes for rows -1 and 3, but only
        /// when the current response is a freeRespin free spin with view reels. Otherwise it
        /// returns a parallel action holding just an empty action.
        /// </summary>
        private AbstractAction PrepareReels()
        {
            var actions = new List<AbstractAction>();

            if (_gameStateMachine.CurrentResponse?.ViewReels != null && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
            {
                for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    for (var j = -1; j < _reelEngine.ReelConfig.LineCount + 1; j++)
                    {
                        // Unlike PrepareReelsInBaseGame, this calls GetStopedEntities for every
                        // row and filters to the edge rows afterwards.
                        var entityList = _reelEngine.GetStopedEntities(i, j);
                        foreach (var entity in entityList)
                        {
                            if ((j == -1 || j == 3) && entity != null)
                            {
                                var curLine = j;
                                var curReel = i;
                                actions.Add(new SequenceAction(
                                    new FuncIntervalAction(() =>
                                    {
                                        // The event is read when the action runs. With event
                                        // started, an entity whose DrawableIndex is neither 2 nor
                                        // 200 gets 8. One that is 2 or 200 gets 16, and from row
                                        // -1 the first row-0 entity of that reel also gets 36.
                                        if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "started")
                                        {
                                            if (entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 2 &&
                                                entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")) != 200)
                                            {
                                                entity.AddComponent("DrawableIndex", 8);
                                            }
                                            else
                                            {
                                                if (curLine == -1)
                                                {
                                                    var winEntity = _reelEngine.GetStopedEntities(curReel, 0).FirstOrDefault();
                                                    entity.AddComponent("DrawableIndex", 16);
                                                    winEntity.AddComponent("DrawableIndex", 36);
                                                }

                                                if (curLine == 3)
                                                {
                                                    entity.AddComponent("DrawableIndex", 16);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // For any event other than started, every edge entity
                                            // gets 16.
                                            entity.AddComponent("DrawableIndex", 16);
                                        }
                                    }, true))
                                );
                            }
                        }
                    }
                }
            }

            actions.Add(new EmptyIntervalAction());

            return new ParallelAction(actions);
        }

        /// <summary>
        /// Returns a transition to the default respin state only for a free spin whose event is
        /// finished; all other cases, including missing free spins info, yield an empty action.
        /// Short-circuiting keeps FreeSpinsInfo.Event from being read when IsFreeSpins is false or
        /// the info is null.
        /// </summary>
        protected AbstractAction ResetRespinMode()
        {
            if (!(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo != null) ||
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction();
            }

            return new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true);
        }

        /// <summary>
        /// Any response that is not a running freeRespin session resets the respin node to default.
        /// That covers no free spins, another group name, or the event finished or groupSwitched.
        /// Otherwise, for added or started, it writes the group's Count into the counter texts and
        /// pauses 1000, then ends with an empty action.
        /// </summary>
        protected virtual AbstractAction AddRespins()
        {
            if (!CurrentResponse.IsFreeSpins || (CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin") ||
                (CurrentResponse.FreeSpinsInfo.Event == "groupSwitched" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin") ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new SequenceAction(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
            }

            var actions = new List<AbstractAction>();
            // The count comes from the group named freeRespin in FreeSpinGroups. Without that
            // group, only the closing empty action is returned.
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if ((CurrentResponse.FreeSpinsInfo.Event == "added" ||
                     CurrentResponse.FreeSpinsInfo.Event == "started") &&
                    CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // Only an added event also sends anim to the respin node before the number is
                    // written.
                    if (CurrentResponse.FreeSpinsInfo.Event == "added")
                    {
                        actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim")), true));
                    }

                    actions.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var text in RespinTextNode)
                        {
                            // Example: a group Count of 3 shows "3" on every counter text.
                            text.Text = rsGroup.Count.ToString();
                        }
                    },true));
                    actions.Add(new EmptyIntervalAction(1000));
                }
            }

            actions.Add(new EmptyIntervalAction());

            return new SequenceAction(actions);
        }

        /// <summary>
        /// Outside a freeRespin session, or once it has finished, resets the respin node to
        /// default. For started, added or groupSwitched it shows Count, waits 1000, then shows
        /// Count - 1. Other events show Count - 1 directly.
        /// </summary>
        protected virtual AbstractAction SetFreeSpins()
        {
            if (!CurrentResponse.IsFreeSpins ||
                (CurrentResponse.FreeSpinsInfo.Event == "finished" && CurrentResponse.FreeSpinsInfo.Name == "freeRespin") ||
                CurrentResponse.FreeSpinsInfo.Name != "freeRespin")
            {
                return new SequenceAction(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("default")), true));
            }

            var actions = new List<AbstractAction>();
            var rsGroup = CurrentResponse.FreeSpinsInfo.FreeSpinGroups.FirstOrDefault(x => x.Name == "freeRespin");

            if (rsGroup != null)
            {
                if ((CurrentResponse.FreeSpinsInfo.Event == "added" ||
                    CurrentResponse.FreeSpinsInfo.Event == "started" ||
                    CurrentResponse.FreeSpinsInfo.Event == "groupSwitched") &&
                    CurrentResponse.FreeSpinsInfo.Event != "finished")
                {
                    // started and groupSwitched put the node into the respin state first, while
                    // added leaves its state as is.
                    if (CurrentResponse.FreeSpinsInfo.Event == "started" || CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        actions.Add(new FuncIntervalAction(() => RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin")), true));
                    }

                    actions.Add(new FuncIntervalAction(() => 
                    {
                        foreach (var text in RespinTextNode)
                        {

                            text.Text = rsGroup.Count.ToString();
                        }
                    }, true));
                    actions.Add(new EmptyIntervalAction(1000));
                    // Example: Count 3 shows "3", then "2" after the pause.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var text in RespinTextNode)
                        {
                            text.Text = (rsGroup.Count - 1).ToString();
                        }
                    }, true));
                }
                else
                {
                    if (!(CurrentResponse.FreeSpinsInfo.Event == "finished"))
                    {
                        // This event is sent at once while the action list is built, not when the
                        // returned sequence runs.
                        RespinNode.StateMachine.SendEvent(new ParamEvent<string>("respin"));

                        actions.Add(new FuncIntervalAction(() => 
                        {
                            foreach (var text in RespinTextNode)
                            {
                                text.Text = (rsGroup.Count - 1).ToString();
                            }
                        }, true));
                    }
                    else
                    {
                        actions.Add(new EmptyIntervalAction());
                    }
                }
            }
            else
            {
                // Without a freeRespin group, the sequence holds only an empty action.
                actions.Add(new EmptyIntervalAction());
            }

            return new SequenceAction(actions);
        }
    }
}
