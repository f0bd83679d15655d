/*
 * Adds reel-stop reactions for one scene on top of the base stop behaviour. Each time a reel
 * entity changes direction on a visible line, it reads that cell's symbol from the current
 * response. A scatter (id 13 or 14) covered by a sticky-wild transform plays a minimize animation,
 * is swapped for a random low symbol, and starts the sticky-wild transform. Symbol 15 at an
 * activator position starts a delayed fly-and-transform sequence. Every started ActionActivator
 * stays in _activators until its action is done. The Stopping and ImmediatelyStop enter actions
 * are extended with a check on that list being empty. IsWinPossible consults the same slot API
 * data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;

using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using Pulse.Entities;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game192SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        /// <summary>
        /// Transform activators currently running. Each one is removed by its own Done handler, and
        /// the stop states test for this list being empty.
        /// </summary>
        private readonly List<ActionActivator> _activators;
        private readonly IGame192SlotApiProvider _slotApi;
        private readonly Node _gameNode;
        private readonly Game192TransformComponent _tranformComponent;
        private readonly IFlyActionHelper _flyActionHelper;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;

        private const int ActivatorSymbolId = 15;

        public Game192SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null)
            : base(container, skipPositions)
        {
            _activators = new List<ActionActivator>();
            _slotApi = container.GetService<IGame192SlotApiProvider>();
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _tranformComponent = container.GetService<Game192TransformComponent>();
            _flyActionHelper = container.GetService<IFlyActionHelper>();

            // The 'as' cast leaves this null when the registered icon resource provider does not
            // implement the multi-scene interface. It is passed to ReplaceEntityId when a scatter
            // is swapped.
            _iconResourceProvider = container.GetService<reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider>() as
                reelengine.pcl.src.DefaultGame.GameComponentsProviders.IMultiSceneIconResourceProvider;

            // Activator sounds always come from the regular-spins sound model, even during free
            // spins.
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // Flights follow a curve whose middle point sits halfway across horizontally at the
            // end's height. For start (0,0) and end (100,50) the middle point is (50,50), giving
            // an arc that levels off at the target.
            _flyActionHelper.InterpolationFunction = (start, end, value) =>
                Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, end.Y), end, value);
        }

        /// <summary>
        /// True when any activator info names this position as its activator. The same test gates
        /// both IsWinPossible and the activator branch below.
        /// </summary>
        private bool IsActivatorWin(int position)
        {
            return _slotApi.GetTransformActivatorInfo().Any(info => info.ActivatorPosition == position);
        }

        private bool IsActivatorSymbol(int symbolId)
        {
            return symbolId == ActivatorSymbolId;
        }

        protected override void CreateSubscriptions()
        {

            // Wraps the existing enter action so it runs first, followed by a condition on
            // _activators being empty. ImmediatelyStop is wrapped the same way.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                _gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => _activators.Count == 0));

            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
                _gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => _activators.Count == 0));

            // The index is resolved once, before subscribing, for HasComponent. The name string is
            // kept separately because RemoveComponent and AddComponent take the name.
            var previousDrawIndexComponentName = "PreviousDrawableIndex";
            var previousDrawIndex = _reelsEngine.EntityEngine.GetComponentIndex(previousDrawIndexComponentName);

            // The base subscriptions are registered after the stop-state wrapping and before this
            // direction handler.
            base.CreateSubscriptions();
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
                {
                    // Entities on buffer lines outside 0..LineCount-1 are ignored, because
                    // ViewReels only covers visible lines.
                    if (line >= 0 && line < _reelsEngine.ReelConfig.LineCount)
                    {
                        var position = _reelsEngine.GetPosition(reel, line);
                        // The symbol comes from the server response, not from the entity, so the
                        // handler reacts to the final stop result.
                        var symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];

                        //scatter under sticky
                        if (IsScatterSymbol(symbolId) && IsScatterUnderSticky(position))
                        {
                            // Finds the stopped entity already showing the response symbol. If
                            // none is found, the whole handler returns, so the activator branch
                            // below is skipped for this cell as well.
                            var entity = _reelsEngine.GetReelStopedEntities(reel, line).
                                FirstOrDefault(reelStoppedEntity => reelStoppedEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == symbolId);

                            if (entity == null)
                                return;

                            bool has2State = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById("minimize2") != null;
                            // The first scatter-under-sticky seen on a reel plays "minimize" and
                            // records the reel. A later one on a recorded reel plays "minimize2"
                            // when the icon has that state. For example, reel 2 hit twice gives
                            // "minimize" and then "minimize2". In every other case the reel is
                            // recorded and "minimize" is used.
                            string state = "minimize";
                            if(_reelsWithStb.Count != 0) {
                                if(_reelsWithStb.Contains(reel) && has2State) 
                                    state = "minimize2";
                                else
                                    _reelsWithStb.Add(reel);                              
                            }
                            else
                                _reelsWithStb.Add(reel);
                            _reelsEngine.StartAnimation(entity, state);
                            // Declared as null first so the lambda can refer to itself and
                            // unsubscribe after firing once.
                            Action doneAction = null;
                            doneAction = () =>
                            {
                                entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state).EnterAction.Done -= doneAction;

                                // Once the minimize state finishes, the icon becomes a random low
                                // symbol. PreviousDrawableIndex is removed before being re-added
                                // so that it ends up holding newId. The animation is then stopped
                                // and the counter raised at subscription is released.
                                var newId = _slotApi.GetRandomLow();

                                Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity, newId);
                                if (entity.HasComponent<int>(previousDrawIndex))
                                {
                                    entity.RemoveComponent(previousDrawIndexComponentName);
                                }
                                entity.AddComponent(previousDrawIndexComponentName, newId);

                                _reelsEngine.StopAnimation(entity, state);
                                --AnimationCounter;
                            };
                            entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                                .FindStateById(state).EnterAction.Done += doneAction;
                            // Paired with the decrement in doneAction, this keeps AnimationCounter
                            // nonzero while the minimize animation runs.
                            ++AnimationCounter;


                            var transformActivator = new ActionActivator(_gameNode.Game);
                            // Takes the first sticky-wild info whose positions include this cell,
                            // the same kind of match IsScatterUnderSticky tested. First throws if
                            // no info contains the position.
                            var transInfo = _slotApi.GetTransformStickyWildInfo().First(transformInfo => transformInfo.Positions.Contains(position));
                            transformActivator.Action = _tranformComponent.SingleTransformStickyWildAction(transInfo);

                            Action actionDoneAction = null;
                            actionDoneAction = () =>
                                {
                                    _activators.Remove(transformActivator);
                                    transformActivator.Action.Done -= actionDoneAction;
                                };
                            transformActivator.Action.Done += actionDoneAction;

                            transformActivator.Start();
                            _activators.Add(transformActivator);
                        }

                        // This is independent of the scatter branch, because activator id 15 is
                        // never a scatter id.
                        if (IsActivatorSymbol(symbolId) && IsActivatorWin(position))
                        {
                            var transformActivator = new ActionActivator(_gameNode.Game);

                            // One activator position may feed several transform infos, and each
                            // info may list several target positions.
                            var transformInfos = _slotApi.GetTransformActivatorInfo().Where(info => info.ActivatorPosition == position).ToList();

                            // Deferred so the fly actions and transform are built only when the
                            // sequence reaches this step, after the anticipation delay. Each
                            // CollectFromIconToIcon result pairs a flight (Item1) with a follow-up
                            // action (Item2).
                            var transformLazy = new LazyAction(() =>
                            {
                                var flyActions = transformInfos.
                                    SelectMany(info => info.
                                        Positions.Select(targetPosition => _flyActionHelper.
                                        CollectFromIconToIcon(info.ActivatorPosition, targetPosition, 0, false))).
                                        ToList();

                                var flyActionsAfterFlyActions = flyActions.Select(flyAfterFlyActions => flyAfterFlyActions.Item2).ToList();
                                var flyActionsList = flyActions.Select(flyAfterFlyActions => flyAfterFlyActions.Item1).ToList();


                                var transformAction = _tranformComponent.TransformActivatorAction(transformInfos);
                                var activateSoundInstance = _reelsSoundModel.GetSoundInstance("activate");
                                // Order: all flights run in parallel, then the activate sound is
                                // restarted. The transform then runs alongside the follow-ups,
                                // which begin 700 ms later, and the sound is stopped at the end.
                                return new SequenceAction(
                                    flyActionsList.ToParallel(),
                                    new StopSoundAction(activateSoundInstance),
                                    new PlaySoundAction(activateSoundInstance),
                                    new ParallelAction(
                                        transformAction,
                                        new SequenceAction(
                                            new EmptyIntervalAction(700),
                                            flyActionsAfterFlyActions.ToParallel())),
                                    new StopSoundAction(activateSoundInstance));
                            });

                            //activator animation
                            var soundInstance = _reelsSoundModel.GetSoundInstance("activator_fly");
                            // Waits half of the icon's anticipation animation before the fly sound
                            // and the deferred sequence. For an anticipation of 1200 ms, the wait
                            // is 600 ms.
                            transformActivator.Action =
                                new SequenceAction(
                                    new EmptyIntervalAction((int)(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(symbolId, "anticipation") * 0.5)),
                                    new StopSoundAction(soundInstance), 
                                    new PlaySoundAction(soundInstance),
                                    transformLazy, 
                                    new StopSoundAction(soundInstance));

                            Action actionDoneAction = null;
                            actionDoneAction = () =>
                            {
                                _activators.Remove(transformActivator);
                                transformActivator.Action.Done -= actionDoneAction;
                            };
                            transformActivator.Action.Done += actionDoneAction;

                            transformActivator.Start();
                            _activators.Add(transformActivator);
                        }
                    }
                };
        }

        /// <summary>
        /// Ids 13 and 14 are treated as scatters, matching the prize ids in the draw-order
        /// calculator.
        /// </summary>
        private bool IsScatterSymbol(int id)
        {
            return id == 13 || id == 14;
        }

        /// <summary>
        /// Every reel can hold a scatter.
        /// </summary>
        private bool IsScatterReel(int reel)
        {
            return true;
        }


        /// <summary>
        /// A scatter can still count only if every reel to its left shows at least one scatter in
        /// the response. On reel 2 this needs scatters on reels 0 and 1, and on reel 0 the loop is
        /// empty, so the result is true.
        /// </summary>
        private bool IsScatterWin(int symbolId, int reel, int line)
        {
            if (!IsScatterReel(reel) || !IsScatterSymbol(symbolId))
                return false;

            var result = true;
            for (int i = 0; i < reel; i++)
            {
                result &= _gameStateMachine.CurrentResponse.ViewReels[i].Any(IsScatterSymbol);
            }
            return result;
        }

        private bool IsScatterUnderSticky(int position)
        {
            return _slotApi.GetTransformStickyWildInfo().Any(info => info.Positions.Contains(position));
        }

        /// <summary>
        /// Priority order: activators win only at an activator position. Scatters under a sticky
        /// wild never win, because they are transformed instead. Other scatters need an unbroken
        /// run of scatter reels from the left. Every other symbol defers to the base rule.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel, int line)
        {
            var position = _reelsEngine.GetPosition(reel, line);
            if (IsActivatorSymbol(symbolId))
                return IsActivatorWin(position);

            if (IsScatterSymbol(symbolId))
            {
                if (IsScatterUnderSticky(position))
                    return false;

                return IsScatterWin(symbolId,reel,line);
            }

            return base.IsWinPossible(symbolId, reel, line);
        }
    }
}
