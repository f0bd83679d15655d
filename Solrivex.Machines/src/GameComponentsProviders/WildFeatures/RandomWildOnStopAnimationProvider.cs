/*
 * When a spin response contains special symbol groups whose type matches the configured marker,
 * this provider places wild icons at those positions and plays a "show" animation on each. It can
 * also send per-reel effect-scene state events and play a sound alongside. The constructor wraps
 * the state machine's Stop enter action so that the wild action is built lazily from the response
 * current at Stop entry. When an effect scene is requested and loads, the constructor attaches it
 * to the game node and collects one state-machine node per reel. It also wraps ImmediatelyStop so
 * that the scene is hidden and the stop event is sent. BuildRandomWildAction then combines the
 * effect branch and the wild-creation branch into one action tree for each spin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.States;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    public class RandomWildOnStopAnimationProvider : GameComponentProvider
    {
        /// <summary>
        /// Passed to CreateEntity together with the configured marker for every wild entity this
        /// provider creates.
        /// </summary>
        private const string RandomWildMarker = "FeatureRandomWild";
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        private readonly global::ReelEngine.GameStateMachine.GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly string _marker;
        private readonly int _wildIconId;
        private readonly bool _useEffectScene;      
        /// <summary>
        /// When true, each wild waits for the show animation's duration and then stops that
        /// animation. When false, the animation is started and not stopped here.
        /// </summary>
        private readonly bool _useIconAnimDuration;

        #region Reel effect scene related fields

        private readonly string _effectStateName;
        private readonly string _stopEffectStateName;
        private readonly string _soundName;
        /// <summary>
        /// Wait between sending the effect event and sending the stop-effect event on the reel
        /// nodes, in the units EmptyIntervalAction uses.
        /// </summary>
        private readonly int _showIconsDelay;
        /// <summary>
        /// Wait before the first wild is created, counted from the start of the Stop entry action
        /// built for this spin.
        /// </summary>
        private readonly int _iconAnimationDelay;

        #endregion

        private readonly bool _animateAllReels;
        private readonly Node _reelEffectScene;
        /// <summary>
        /// Keyed by reel index. Holds only reels whose node, or named child node, has a state
        /// machine, so lookups by these keys can use StateMachine directly.
        /// </summary>
        private readonly Dictionary<int, Node> _reelEffectNodes = new Dictionary<int, Node>();
        private readonly ISoundInstance _reelEffectSound;
        private readonly ISoundInstance _wildIconSound;

        public RandomWildOnStopAnimationProvider(
            ServiceContainer container,
            string marker,
            int wildIconId,
            bool useEffectScene = false,
            bool runParallel = true,
            bool useIconAnimDuration = true,
            string reelEffectSceneName = null,
            string reelEffectNameFormat = null,
            string stateMachineNodeName = null,
            string effectStateName = null,
            string stopEffectStateName = null,
            string soundName = null,
            int showIconsDelay = 0,
            int iconAnimationDelay = 0,
            bool animateAllReels = false) : base(container)
        {
            this._marker = marker;
            this._wildIconId = wildIconId;
            this._useEffectScene = useEffectScene;
            this._useIconAnimDuration = useIconAnimDuration;
            this._effectStateName = effectStateName;
            this._stopEffectStateName = stopEffectStateName;
            this._soundName = soundName;
            this._showIconsDelay = showIconsDelay;
            this._iconAnimationDelay = iconAnimationDelay;
            this._animateAllReels = animateAllReels;
            // The cast fails with an exception if the game engine is not this ReelsEngine type.
            _reelsEngine = (global::ReelEngine.GameComponents.ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelEffectSound = _reelsSoundModel.GetSoundInstance(_soundName);
            _wildIconSound = _iconSoundModel.GetIconSound(wildIconId);

            // A null existing Stop action is replaced by a zero-length action. LazyAction defers
            // BuildRandomWildAction so it reads the response of the spin being stopped, not state
            // from construction time. runParallel decides whether the wild action overlaps the
            // original Stop action or runs before it.
            _gameStateMachine.Stop.EnterAction = runParallel ?
                new ParallelAction(new AbstractAction[] {
                        new LazyAction(BuildRandomWildAction),
                        _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                    }) : new SequenceAction(new AbstractAction[] {
                        new LazyAction(BuildRandomWildAction),
                        _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                    });

            // This wraps the result of the previous assignment, so stopping the wild icon sound
            // runs first, ahead of both the wild action and the original Stop action.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(new AbstractAction[] {
                    new FuncIntervalAction(() => _wildIconSound.Stop(), true),
                    _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                });

            if (useEffectScene)
            {
                var contentManager = container.GetService<ISlotContentManagerProvider>().GetSlotContentManager();
                // If the load returns null, no scene is attached and no reel nodes are registered.
                // The effect branch in BuildRandomWildAction then has no reel events but still
                // restarts the sound.
                var reelEffectScene = contentManager.Load<Node>(reelEffectSceneName); 

                if (reelEffectScene != null)
                {
                    _reelEffectScene = reelEffectScene;

                    var slotGameNode = container.GetService<ISlotGame>().GameNode;

                    slotGameNode.FindById("contestMovingNode").AddChild(_reelEffectScene);
                    _reelEffectScene.DrawOrder = 849;

                    var config = container.GetService<IReelsConfigProvider>().ReelsConfig;
                    for (var i = 0; i < config.ReelCount; i++)
                    {
                        // The format receives the reel index. For example, a format of "reel_{0}"
                        // looks up "reel_2" for reel 2. Reels whose node is not found are skipped.
                        var reelEffectNode = reelEffectScene.FindById(string.Format(reelEffectNameFormat, i));
                        if (reelEffectNode != null)
                        {
                            // Set state machine node
                            if (string.IsNullOrEmpty(stateMachineNodeName) && reelEffectNode.StateMachine != null)
                            {
                                // Without a child name, the reel node itself is used, but only if
                                // it already has a state machine.
                                _reelEffectNodes.Add(i, reelEffectNode);
                            }
                            else
                            {
                                // This branch is also reached when no name is given but the reel
                                // node has no state machine. Only a found child that has a state
                                // machine is registered.
                                var tempNode = reelEffectNode.FindById(stateMachineNodeName);
                                if (tempNode != null && tempNode.StateMachine != null)
                                {
                                    _reelEffectNodes.Add(i, tempNode);
                                }
                            }
                        }
                    }

                    // The prefix silences the effect sound, hides the scene and sends the
                    // stop-effect state to every registered reel before the previous
                    // ImmediatelyStop action runs.
                    _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(new AbstractAction[]
                    {
                        new FuncIntervalAction(() =>
                        {
                            _reelEffectSound.Stop();
                            _reelEffectScene.Visible = false;
                            _reelEffectNodes.ForEach(node => node.Value.StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)));
                        }, true),
                        _gameStateMachine.ImmediatelyStop.EnterAction ?? new EmptyIntervalAction(0)
                    });
                }
            }
        }

        private AbstractAction BuildRandomWildAction()
        {
            var spinViewController = Container.GetService<SpinViewController>();
            // This runs on every Stop entry, before the checks below, so it happens even when no
            // wilds are shown.
            spinViewController.DisableSpinButton(false);
            // When the response has no special symbol groups, the null-conditional yields null,
            // which is handled by the check below.
            var specSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == _marker);

            if (specSymbolGroups == null || !specSymbolGroups.Any())
            {
                return new EmptyIntervalAction(0);
            }

            // Positions are flattened across all matching groups. A null position becomes 0, and
            // duplicates are kept, so a repeated position gets two wild entities.
            var positions = specSymbolGroups.SelectMany(s => s.Positions.Select(p => p.GetValueOrDefault())).ToList();

            if (!positions.Any())
            {
                return new EmptyIntervalAction(0);
            }
                
            // Each list is seeded with one empty action so the ParallelAction calls below always
            // get a non-empty list when the effect scene is off.
            var showSymbolsActions = new List<AbstractAction> { new EmptyIntervalAction(0) };
            var reelSymbolsStopActions = new List<AbstractAction> { new EmptyIntervalAction(0) };

            if (_useEffectScene)
            {
                //Get unique reel only where node defined;
                List<int> reelsWithNode = positions.Select(p => _reelsEngine.GetReelByPosition(p))
                    .Distinct().Where(reel => _reelEffectNodes.ContainsKey(reel)).ToList();

                // Example: with wilds on reels 1 and 3 and nodes for reels 0–4, the else branch
                // sends events to reels 1 and 3 only, while animateAllReels sends them to reels
                // 0–4.
                if (_animateAllReels)
                {
                    // With animateAllReels every reel with a node plays the effect.
                    var allReels = System.Linq.Enumerable.Range(0, (int)_reelsEngine.ReelConfig.ReelCount).Where(reel => _reelEffectNodes.ContainsKey(reel));

                    showSymbolsActions = allReels.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName)), true)).ToList<AbstractAction>();

                    reelSymbolsStopActions = allReels.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)), true)).ToList<AbstractAction>();
                }
                else
                {
                    showSymbolsActions = reelsWithNode.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_effectStateName)), true)).ToList<AbstractAction>();

                    reelSymbolsStopActions = reelsWithNode.Select(reel => new FuncIntervalAction(() =>
                        _reelEffectNodes[reel].StateMachine.SendEvent(new ParamEvent<string>(_stopEffectStateName)), true)).ToList<AbstractAction>();
                }

                // The sound is appended to the show list so it starts together with the effect
                // events. It is stopped first so that an instance still playing restarts from the
                // beginning.
                showSymbolsActions.Add(new FuncIntervalAction(() =>
                {
                    _reelEffectSound.Stop();
                    _reelEffectSound.Play();
                }, true));
            }

            var createWildActions = new List<AbstractAction>();

            foreach (var position in positions)
            {
                var reel = _reelsEngine.GetReelByPosition(position);
                var line = _reelsEngine.GetLineByPosition(position);

                var entity = _reelsEngine.CreateEntity(
                    reel,
                    line,
                    _wildIconId,
                    _marker,
                    RandomWildMarker);

                var reelOffset = _reelsEngine.InternalConfig.ReelsOffset[reel];
                entity.AddComponent("Position", new Vector2D(_reelsEngine.ReelConfig.SymbolSize.X * reel + reelOffset.X,
                    _reelsEngine.ReelConfig.SymbolSize.Y * line + reelOffset.Y));

                var entityCache = _reelsEngine.EntityCacheHolder;
                // The existing animation entities at the same cell are fetched now, at build time,
                // and are retargeted later inside the action.
                var animationEntityList = entityCache.GetAnimationEntities(reel, line, true);

                // The entity starts hidden and is made visible only after its show animation has
                // been started.
                entity.AddComponent("Visible", false);

                // One branch waits 500 and then switches the cell's existing animation entities to
                // the wild icon. The other registers the new entity, starts "show", makes it
                // visible, and optionally waits for the animation's duration, which is read at
                // build time, before stopping it.
                var createWildAction = new ParallelAction(new AbstractAction[]
                {
                    new SequenceAction( new AbstractAction[]
                    {
                        new EmptyIntervalAction(500),
                        new FuncIntervalAction(() =>
                        {
                            foreach (var animEntity in animationEntityList)
                            {
                                animEntity.AddComponent("DrawableIndex", _wildIconId);
                            }
                        }, true)
                    }),

                    new SequenceAction(new AbstractAction[]
                    {
                        new FuncIntervalAction(() =>
                        {
                            entity.Register();
                        }, true),

                        new SequenceAction(new AbstractAction[]
                        {
                            new FuncIntervalAction(() =>
                            {
                                _reelsEngine.IconAnimationHelper.StartAnimOnEntity(entity, "show", false);

                            }, true),
                            new FuncIntervalAction(() =>
                                entity.AddComponent("Visible", true), true),

                            _useIconAnimDuration ?
                                new SequenceAction(new AbstractAction[]
                                {
                                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(_wildIconId, "show")),
                                    new FuncIntervalAction(() =>
                                        _reelsEngine.IconAnimationHelper.StopAnimOnEntity(entity, "show", false), true)
                                }) : new EmptyIntervalAction(0)
                        })
                    })
                });

                // These actions later run in a SequenceAction, so each wild's whole parallel
                // action finishes before the next wild begins. The wilds therefore appear one at a
                // time.
                createWildActions.Add(createWildAction);
            }

            // The effect branch and the wild branch run side by side. The whole result then
            // overlaps with, or comes before, the original Stop action, depending on runParallel.
            return new ParallelAction(new AbstractAction[]
            {
                new SequenceAction(new AbstractAction[] {
                    new FuncIntervalAction(() =>
                    {
                        // The scene field is only set when an effect scene loaded.
                        if (_reelEffectScene != null)
                        {
                            // The scene is made visible again on every spin that shows wilds. The
                            // ImmediatelyStop prefix installed in the constructor hides it.
                            _reelEffectScene.Visible = true;
                        }
                    }, true),

                    new ParallelAction(showSymbolsActions),
                    new EmptyIntervalAction(_showIconsDelay),
                    new ParallelAction(reelSymbolsStopActions)
                }),
                    
                new SequenceAction(new AbstractAction[] {
                    new EmptyIntervalAction(_iconAnimationDelay),
                    new SequenceAction(createWildActions)
                })
            });
        }
    }
}
