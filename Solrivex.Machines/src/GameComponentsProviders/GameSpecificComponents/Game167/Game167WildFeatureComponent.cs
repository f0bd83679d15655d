/*
 * Plays a wild transformation as a single action built ahead of time. The constructor loads
 * "scene.scene" from the feature content manager, attaches it to the game node, and looks up the
 * "carpet_durations" node that supplies per-reel delays. TransformIcons first plays an activation
 * animation on every trigger icon in parallel, then switches the feature scene to "active". Next,
 * for each target position, it overlays a hidden entity with the new symbol, and after that reel's
 * delay it crossfades hide and show. It then sets the underlying entity to the new symbol, removes
 * the overlay, waits 600 and returns the scene to "default".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.EntitySystems;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
    public class Game167WildFeatureComponent
    {
        #region Fields

        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IFeatureWinHolder _featureWinHolder;
        private readonly Random _random = new Random();
        private ServiceContainer _container;

        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly IHierarchicContentManager _featureContentManager;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private Node _featureScene;
        private Node _carpet_durations;

        #endregion

        #region ctor

        public Game167WildFeatureComponent(ServiceContainer container,
            IHierarchicContentManager featureContentManager)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _featureWinHolder = container.GetService<IFeatureWinHolder>();


            _featureContentManager = featureContentManager;
            var parentNode = container.GetService<ISlotGame>().GameNode;
            _featureScene = _slotContentManagerProvider
                .LoadNodeFromContentManagerByAspect(_featureContentManager, "scene.scene");
            _featureScene.Initialize();
            parentNode.AddChild(_featureScene);

            // Looked up only after the feature scene is attached; the durations of its "reel_N"
            // states later delay each reel's transform.
            _carpet_durations = parentNode.FindById("carpet_durations");

            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // Lazy defers resolving the controller until Value is first read.
            _fastSpinsController = new Lazy<FastSpinsController>(container.GetService<FastSpinsController>);

            // A direct cast, so construction throws InvalidCastException if the engine is not a
            // MultiSceneReelsEngineV2.
            _reelEngine = (MultiSceneReelsEngineV2) container.GetService<ISlotGameEngineProvider>().GameEngine;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Returns a zero-length action when transformInfo is null. Overlay entities are created
        /// and registered while the action is built, not when it plays.
        /// </summary>
        public AbstractAction TransformIcons(Game167TransformInfo transformInfo)
        {
            if (transformInfo == null)
                return new EmptyIntervalAction(0);

            var sequenceActions = new List<AbstractAction>();

            var listAnimIcons = new List<AbstractAction>();

            // Item1 is the cell position and Item2 picks the animation, e.g. Item2 = 3 plays
            // "activ_3".
            foreach (var pos in transformInfo.AnimationPositions)
            {
                var list = new List<AbstractAction>();
                var wildEntity = _reelEngine
                    .GetReelStopedEntities(pos.Item1, true)
                    .FirstOrDefault();

                list.Add(new FuncIntervalAction(() =>
                {
                    // Stop before Play restarts the shared "icons_active" sound when it is still
                    // playing.
                    _reelsSoundModel.GetSoundInstance("icons_active").Stop();
                    _reelsSoundModel.GetSoundInstance("icons_active").Play();
                    _reelEngine.StartAnimation(wildEntity, $"activ_{pos.Item2}");
                }, true));

                // The wait matches the animation's length, read now while the action is built, so
                // the stop step follows the animation's end.
                list.Add(new EmptyIntervalAction(
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(wildEntity, $"activ_{pos.Item2}")));

                list.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance("icons_active").Stop();
                    _reelEngine.StopAnimation(wildEntity, $"activ_{pos.Item2}");
                }, true));

                listAnimIcons.Add(new SequenceAction(list));
            }

            var listAnimTransformWild = new List<AbstractAction>();

            foreach (var pos in transformInfo.Positions)
            {
                var list = new List<AbstractAction>();
                var wildEntity = _reelEngine
                    .GetReelStopedEntities(pos, true)
                    .FirstOrDefault();
                var reel = _reelEngine.GetReelByPosition(pos);
                var line = _reelEngine.GetLineByPosition(pos);

                var wildTransformEntity =
                    _reelEngine.CreateEntity(reel, 0, transformInfo.SymbolId,
                        _iconResourceProvider, "TransformedIcon");

                Vector2D reelOffset = _reelEngine.InternalConfig.ReelsOffset[reel];
                wildTransformEntity.AddComponent(ComponentNames.Position,
                    new Vector2D(
                        _reelEngine.ReelConfig.SymbolSizeByReel[reel].X * reel + reelOffset.X,
                        _reelEngine.ReelConfig.SymbolSizeByReel[reel].Y * line + reelOffset.Y));
                // Hidden until its reel's delay has passed, so the new symbol does not show early.
                wildTransformEntity.AddComponent(ComponentNames.Visible, false);

                wildTransformEntity.Register();

                // These sequences run in parallel, so each delay counts from the start of the
                // transform block, not from the previous reel.
                var transformActionDelay = _carpet_durations.StateMachine.GetStateDuration($"reel_{reel}");
                list.Add(new EmptyIntervalAction(transformActionDelay));

                // Hides the old wild and shows the overlay together, with a reel-specific sound.
                list.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance($"wild_transform_{reel}").Stop();
                    _reelsSoundModel.GetSoundInstance($"wild_transform_{reel}").Play();
                    _reelEngine.StartAnimation(wildEntity, "hide");
                    _reelEngine.StartAnimation(wildTransformEntity, "show");
                    wildTransformEntity.AddComponent(ComponentNames.Visible, true);
                }, true));

                list.Add(new EmptyIntervalAction(
                    _reelEngine.IconAnimationHelper.GetEntityAnimDuration(wildTransformEntity, "show")));

                // After "show" ends, the underlying entity takes the new symbol's drawable, so the
                // cell keeps that symbol after the overlay is unregistered.
                list.Add(new FuncIntervalAction(() =>
                {
                    _reelsSoundModel.GetSoundInstance($"wild_transform_{reel}").Stop();
                    wildEntity.AddComponent(ComponentNames.DrawableIndex, transformInfo.SymbolId);
                    _reelEngine.StopAnimation(wildEntity, "hide");
                    _reelEngine.StopAnimation(wildTransformEntity, "show");
                    wildTransformEntity.Unregister();
                }, true));

                listAnimTransformWild.Add(new SequenceAction(list));
            }

            // All activation animations must finish before the scene switches to "active"; all
            // reel transforms then finish, plus 600, before it switches back to "default".
            sequenceActions.Add(new SequenceAction(
                new ParallelAction(listAnimIcons),
                new FuncIntervalAction(() => { _featureScene.StateMachine.SwitchToState("active"); }, true),
                new ParallelAction(listAnimTransformWild),
                new EmptyIntervalAction(600),
                new FuncIntervalAction(() => { _featureScene.StateMachine.SwitchToState("default"); }, true)
            ));


            return new SequenceAction(sequenceActions);
        }

        #endregion
    }
}
