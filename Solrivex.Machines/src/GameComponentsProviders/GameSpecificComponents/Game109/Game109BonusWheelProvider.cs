/*
 * Splices bonus-wheel and symbol-transformation steps into the enter actions of the game state
 * machine's states. The constructor resolves the wheel nodes, the state machine and the reel
 * engine from the service container, and Initialize wraps the state actions. At run time, each
 * added step reads the state machine's CurrentResponse: "BonusWheel" groups drive the wheel
 * counter, a "BonusWheelResult" group picks the wheel animation played while acceleration
 * completes, and "ExtraSymbols" groups are transformed on Stop, reel by reel, using temporary
 * overlay entities that are removed after each reel. Because the wheel and Stop steps are built
 * lazily, they use the response that is current when their state is entered.
 */
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Dev;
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
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game109
{
    public class Game109BonusWheelProvider : GameComponentProvider
    {
        /// <summary>
        /// Every enter action wrapped below belongs to this state machine, and its CurrentResponse
        /// supplies every special symbol group this provider reads.
        /// </summary>
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private Node _wheel;
        private Node _wheelCount;
        private ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private Node _root;
        private ServiceContainer _container;

        public Game109BonusWheelProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _wheel = container.GetService<ISlotGame>().GameNode.FindById<Node>("wheel");
            _wheelCount = container.GetService<ISlotGame>().GameNode.FindById<Node>("wheel_counts");
            _root = container.GetService<ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The cast needs the engine provider to supply the concrete ReelsEngine, because its
            // entity engine, reel config and icon animation helper are used directly; any other
            // engine type makes the cast throw InvalidCastException.
            _reelEngine = ((ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine);
        }

        public override void Initialize()
        {
            base.Initialize();
            // Wrapping must happen after base.Initialize, so each existing enter action is
            // captured and run inside the new sequence instead of being replaced.
            AttachActionsToGameStateMachine();

            // The system is built on the reel engine's entity engine with the "RemovableIcon" key
            // and two component names, then registered with update order 101.
            var system2 = new RemoveComponentsSystem(_reelEngine.EntityEngine, "RemovableIcon", new[] { "AccelerationInterpolate", "BrakingCalculationInfo" }) { UpdateOrder = 101 };
            system2.Register();
        }

        /// <summary>
        /// Shows the collect count of the first "BonusWheel" group on the counter node, or switches
        /// the counter off when there is no response, no such group, or a count of zero.
        /// </summary>
        private void UpdateWheelCounter()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            var list = spinResponse?.SpecialSymbolGroups?.Where(x => x.Type == "BonusWheel").ToList();
            // Both the empty-list and zero-count cases fall through to "off". For example, a first
            // group with CollectCount 3 sets the text to "3" and sends "on".
            if (list != null && list.Count != 0 && list.FirstOrDefault().CollectCount != 0)
            {
                var wheelCounts = list.FirstOrDefault().CollectCount;
                _wheelCount.FindById<BitmapTextNode>("wheel_counts_txt").Text = wheelCounts.ToString();
                _wheelCount.StateMachine.SendEvent(new ParamEvent<string>("on"));
            }
            else
            {
                _wheelCount.StateMachine.SendEvent(new ParamEvent<string>("off"));
            }
        }

        /// <summary>
        /// Each assignment builds a sequence around the state's previous enter action, so the added
        /// step runs before it (or after it, for BeginFreeSpinsPopup). A null previous action is
        /// replaced by an empty interval action, except in Accelerate and BeginFreeSpinsPopup.
        /// </summary>
        protected virtual void AttachActionsToGameStateMachine()
        {
            // On free-spins recovery the counter is refreshed first, so it matches the recovered
            // response before the recovery action runs.
            _gameStateMachine.FreeSpinsRecovery.EnterAction =
                new SequenceAction(
                    new AbstractAction[]
                    {
                        new FuncIntervalAction(delegate { UpdateWheelCounter(); }),
                        _gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction()
                    });
            // The wheel is hidden as soon as a spin starts accelerating.
            _gameStateMachine.Accelerate.EnterAction =
                new SequenceAction(
                    new AbstractAction[]
                    {
                        new FuncIntervalAction(delegate { _wheel.StateMachine.SendEvent(new ParamEvent<string>("hide")); }),
                        _gameStateMachine.Accelerate.EnterAction
                    });
            // LazyAction delays calling WheelAction until this state is entered, so the wheel
            // result comes from the spin response available then, not from the one at setup time.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(
                    new AbstractAction[]
                    {
                        new LazyAction(() =>
                        {
                            return new SequenceAction(new AbstractAction[] { WheelAction(_wheel) });
                        }),
                        _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction()
                    });

            // ChangeIconsAction is also built lazily, so the extra-symbol positions come from the
            // response of the spin being stopped; the transformation finishes before the original
            // Stop action starts.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    new AbstractAction[]
                    {
                        new LazyAction(() =>
                        {
                            return new SequenceAction(new AbstractAction[] { ChangeIconsAction() });
                        }),
                        _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction()
                    });

            // Here the counter update comes after the popup action, so the new count appears once
            // the popup sequence has finished.
            _gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new SequenceAction(
                    new AbstractAction[]
                    {
                        _gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                        new FuncIntervalAction(delegate { UpdateWheelCounter(); }),
                    });
        }

        /// <summary>
        /// Builds the wheel animation for the first "BonusWheelResult" group, or an empty action
        /// when the response has none.
        /// </summary>
        private AbstractAction WheelAction(Node wheel)
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            var wheelResponse = spinResponse?.SpecialSymbolGroups?.Where(x => x.Type == "BonusWheelResult").ToList();
            if (wheelResponse != null && wheelResponse.Any())
            {
                string state = wheelResponse.FirstOrDefault().SubType;
                System.Random rnd = new System.Random();
                // A "freeSpins" result picks one of two variants at random, giving "freeSpins_0"
                // or "freeSpins_1"; any other subtype is used unchanged as the state id.
                if (state == "freeSpins")
                    state += "_" + rnd.Next(2);

                // The wait length is read from the enter action of the wheel state with the same
                // id, so that state must exist and have an interval enter action. Otherwise
                // FindStateById or the "as" cast gives null, and reading Duration throws while
                // this action is being built.
                return new SequenceAction(new AbstractAction[]{
                    new FuncIntervalAction(delegate
                    {
                        wheel.StateMachine.SendEvent(new ParamEvent<string>(state));
                    }),
                    new EmptyIntervalAction(
                        (wheel.StateMachine.FindStateById(state).EnterAction as AbstractIntervalAction).Duration),
                    new FuncIntervalAction(delegate {UpdateWheelCounter();}),
                });
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Turns every "ExtraSymbols" position into that group's SymbolId. Reels are processed one
        /// after another inside a single timed sequence, and default animations are reset at the
        /// end.
        /// </summary>
        private AbstractAction ChangeIconsAction()
        {
            var spinResponse = _gameStateMachine.CurrentResponse;
            var groups = spinResponse?.SpecialSymbolGroups?.Where(x => x.Type == "ExtraSymbols").ToList();
            if (groups != null && groups.Any())
            {
                var loop = new List<AbstractAction>();
                // Within one reel index i, the positions of every group landing on that reel run
                // in parallel. The next reel starts only after this reel's parallel block and its
                // overlay cleanup have finished.
                for (var i = 0; i < _reelEngine.ReelConfig.ReelCount; i++)
                {
                    var parallel = new List<AbstractAction>();
                    foreach (SpecialSymbolGroup group in groups)
                    {
                        foreach (int? position in @group.Positions)
                        {
                            // Positions are indexed row by row, so position % ReelCount gives the
                            // reel. A null position gives a null remainder, which never equals i,
                            // so it is skipped.
                            if ((position % _reelEngine.ReelConfig.ReelCount) == i)
                            {
                                var icons = new List<AbstractAction>();
                                int reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
                                // For example, with ReelCount 5, position 12 maps to reel 2 and
                                // row index 2.
                                int index = (int)(position / _reelEngine.ReelConfig.ReelCount);

                                var container = _container.GetService<IGameResourcesProvider>();
                                // The first stopped entity at this cell is the one whose drawable
                                // is swapped; its current DrawableIndex becomes the overlay's
                                // kind.
                                var entity = _reelEngine.GetStopedEntities(reel, index).FirstOrDefault();
                                var kind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                                Node fsSound = container.FindSound("transform");
                                // Cells whose DrawableIndex is 15 get no transition and only
                                // receive the trailing empty action.
                                if (kind != 15)
                                {
                                    // The overlay entity copies the old symbol and is tagged
                                    // "RandomIcon", so the per-reel cleanup can remove it by
                                    // filter.
                                    var newEntity = _reelEngine.CreateEntity(reel, index, kind, "RandomIcon");
                                    // The overlay is placed at the cell's pixel position, which is
                                    // the symbol size times the reel or row index plus the reel's
                                    // offset. It starts invisible and is made visible only once
                                    // its transition animation starts.
                                    var off = _reelEngine.InternalConfig.ReelsOffset[reel];
                                    newEntity.AddComponent("Position",
                                        new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel + off.X,
                                            _reelEngine.ReelConfig.SymbolSize.Y * index + off.Y));
                                    newEntity.AddComponent("Visible", false);

                                    // Two branches run together. The first hides the stopped
                                    // entity, swaps in the new SymbolId after 260 time units, and
                                    // hides the overlay later. The second registers the overlay,
                                    // plays its transition animation and the "transform" sound,
                                    // and then stops both.
                                    icons.Add(
                                        new ParallelAction(
                                            new AbstractAction[]
                                            {
                                                new SequenceAction(
                                                new AbstractAction[]
                                                {
                                                    new EmptyIntervalAction(10),
                                                    new FuncIntervalAction(delegate { entity.AddComponent("Visible", false); }),
                                                    new EmptyIntervalAction(250),
                                                    new FuncIntervalAction(delegate
                                                    {
                                                        // DrawableIndex is removed before it is re-added, so
                                                        // the entity ends up with the group's SymbolId, or 0
                                                        // when that id is null.
                                                        entity.RemoveComponent("DrawableIndex");
                                                        entity.AddComponent("DrawableIndex", group.SymbolId.GetValueOrDefault());
                                                        entity.AddComponent("Visible", true);
                                                    }),
                                                    new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "transition") - 249),
                                                    new FuncIntervalAction(delegate{newEntity.AddComponent("Visible", false);}),
                                                }),
                                                new TimedIntervalAction(
                                                    new SequenceAction(new AbstractAction[]{
                                                        new FuncIntervalAction(delegate { newEntity.Register(); }),
                                                        new SequenceAction(new AbstractAction[]{
                                                            new FuncIntervalAction(delegate
                                                            {
                                                                // The sound is stopped before it plays, so a
                                                                // transform already playing from another cell
                                                                // restarts instead of overlapping.
                                                                _reelEngine.IconAnimationHelper.StartAnimOnEntity(newEntity, "transition", true);
                                                                fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                                                fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                                                            }),
                                                            new FuncIntervalAction(delegate { newEntity.AddComponent("Visible", true); }),
                                                            new SequenceAction(new AbstractAction[]{
                                                                new EmptyIntervalAction(
                                                                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(newEntity, "transition")),
                                                                new FuncIntervalAction(delegate
                                                                {
                                                                    fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                                                                    _reelEngine.IconAnimationHelper.StopAnimOnEntity(newEntity, "transition", true);
                                                                })
                                                            })
                                                        })
                                                    }), 1042, 1)
                                            }));
                                }

                                // The trailing empty action keeps the sequence non-empty, even for
                                // skipped cells.
                                icons.Add(new EmptyIntervalAction());
                                parallel.Add(new SequenceAction(icons));
                            }
                        }
                    }
                    // This keeps the parallel block non-empty on reels that have no extra-symbol
                    // positions.
                    parallel.Add(new EmptyIntervalAction());
                    // Overlays are removed once each reel's transitions end, before the next reel
                    // starts.
                    loop.Add(new SequenceAction(new AbstractAction[]{
                        new ParallelAction(parallel),
                        new FuncIntervalAction(delegate{_reelEngine.RemoveEntitiesByFilter("RandomIcon");Log.WriteLine("Removed entities");}),
                    }));
                }

                loop.Add(new EmptyIntervalAction());
                // When the whole timed sequence has finished, each stopped entity on every reel
                // and line briefly starts and stops its "default" animation.
                return new SequenceAction(new AbstractAction[]
                {
                    new TimedIntervalAction(new SequenceAction(loop), 7000, 1),
                    new FuncIntervalAction(delegate
                    {
                        for (int reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
                        {
                            for (int line = 0; line < _reelEngine.ReelConfig.LineCount; line++)
                            {
                                var stopEntities = _reelEngine.GetStopedEntities(reel, line);
                                foreach (var entity in stopEntities)
                                {
                                    _reelEngine.IconAnimationHelper.StartAnimOnEntity(entity, "default", false);
                                    _reelEngine.IconAnimationHelper.StopAnimOnEntity(entity, "default", false);
                                }
                            }
                        }
                    })
                });
            }

            // A response with no "ExtraSymbols" groups adds nothing to the Stop state.
            return new EmptyIntervalAction();
        }
    }
}
