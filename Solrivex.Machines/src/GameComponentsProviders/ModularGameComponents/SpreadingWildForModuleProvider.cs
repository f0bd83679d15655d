/*
 * Adds a flying feature animation around icon substitution in a multi-module slot machine. Before
 * a substituted symbol group is applied, a feature scene is loaded and placed at the group's icon
 * on the main reels, and the feature sound plays. The node then waits for its start animation and
 * moves toward the matching icon in the first affected module. After substitution, the node waits
 * for the end animation's duration and is then removed. The node for each symbol group is held in
 * a dictionary from the before action until the after action, so the two overrides must run in
 * that order for each group.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ModularGameComponents
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class SpreadingWildForModuleProvider : SubstituteModuleIconProvider
    {
        /// <summary>
        /// Live feature nodes keyed by symbol group; an entry exists only between
        /// BuildBeforeSubstituteAction and the matching BuildAfterSubstituteAction.
        /// </summary>
        private readonly Dictionary<SpecialSymbolGroup, Node> _flyingFeatureNodes = new Dictionary<SpecialSymbolGroup, Node>();
        private readonly ReelsEngine _reelsEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly ScaleDependencyProvider _scaleDependencyProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly Node _root;
        private readonly string _featureSceneName;
        private readonly string _fsFeatureSceneName;
        private readonly string _soundName;
        private readonly string _featureStartAnimName;
        private readonly string _featureFlyAnimName;
        private readonly string _featureEndAnimName;


        /// <summary>
        /// Big wild for module provider class.
        /// This class handle all magic with substituting icons on machine + case when there is several modules in machine
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="substituteSymbols">The substitute symbols list.</param>
        /// <param name="affectedModuleIds">The affected game ids list.</param>
        /// <param name="featureSceneName">The feature scene prefab name.</param>
        /// <param name="fsFeatureSceneName">The free spin feature scene prefab name.</param>
        /// <param name="soundName">The feature sound.</param>
        /// <param name="featureStartAnimName">The feature starting animation name.</param>
        /// <param name="featureFlyAnimName">The feature flying animation name.</param>
        /// <param name="featureEndAnimName">The feature finishing animation name.</param>
        /// <param name="contentManagerProvider">The content manager provider.</param>
        /// <param name="allowPartialSubstitution">The "is possible to use not only full, but also partical substitution" flag.</param>
        /// <param name="marker">The marker name for searching nodes that respond for substitution.</param>
        /// <param name="substituteStateName">The name of the animation for substitute icon.</param>
        /// <param name="searchIconRule">Provider to find needed icon and its state.</param>
        /// <param name="takeFirstSubstituteIconIfNull">Use first symbol on the list for all if there is no specified symbol.</param>
        public SpreadingWildForModuleProvider(ServiceContainer container, List<SubstituteIconItem> substituteSymbols, List<string> affectedModuleIds,
            string featureSceneName, string fsFeatureSceneName, string soundName, string featureStartAnimName = "anim_0", string featureFlyAnimName = "anim_1",
            string featureEndAnimName = "anim_2", ISlotContentManagerProvider contentManagerProvider = null,
            bool allowPartialSubstitution = false, string marker = "substituteIconGroup", string substituteStateName = "anim",
            System.Func<SubstituteIconItem, int?, int, bool> searchIconRule = null, bool takeFirstSubstituteIconIfNull = true)
            : base(container, substituteSymbols, affectedModuleIds, allowPartialSubstitution, marker, substituteStateName, searchIconRule, takeFirstSubstituteIconIfNull)
        {
            // A direct cast, so construction throws if the engine is not a ReelsEngine.
            _reelsEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            // An explicitly passed content manager provider takes precedence over the container's.
            _slotContentManagerProvider = contentManagerProvider ?? container.GetService<ISlotContentManagerProvider>();
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _scaleDependencyProvider = container.GetService<ScaleDependencyProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = container.GetService<ISlotGame>().GameNode;
            _featureSceneName = featureSceneName;
            _fsFeatureSceneName = fsFeatureSceneName;
            _soundName = soundName;
            _featureStartAnimName = featureStartAnimName;
            _featureFlyAnimName = featureFlyAnimName;
            _featureEndAnimName = featureEndAnimName;
        }

        protected override AbstractAction BuildBeforeSubstituteAction(SpecialSymbolGroup symbol)
        {
            // Dictionary.Add throws on a duplicate key, so a group must pass through the after
            // action, which removes it, before it can be used again here.
            _flyingFeatureNodes.Add(symbol, BuildFeatureScene());

            // LazyAction delays creating the interpolation until the sequence reaches it, so start
            // and destination positions are read after the setup step has run. The flight lasts as
            // long as the fly state's enter action.
            var moveAction = new LazyAction(() =>
                new InterpolateIntervalAction<Vector2D>().WithParameters(
                    ((AbstractIntervalAction) _flyingFeatureNodes[symbol].StateMachine.FindStateById(_featureFlyAnimName).EnterAction).Duration,
                    GetStartMovingScenePosition(symbol), GetDestinationMovingScenePosition(symbol),
                    Vector2D.LinearInterpolation,
                    d => _flyingFeatureNodes[symbol].TransformModel.Position = d));
            // The group's first position, or 0 when it is null, selects the reel whose first
            // stopped entity plays the substitute animation.
            var target = _reelsEngine.GetStopedEntities(symbol.Positions.FirstOrDefault() ?? 0).FirstOrDefault();
            var sound = _reelsSoundModel.GetSoundInstance(_soundName);

            // The setup, sound restart and a wait for the start animation's duration run in
            // parallel; the move begins only after all three finish.
            return new SequenceAction(new ParallelAction(
                new FuncIntervalAction(() =>
                    {
                        _flyingFeatureNodes[symbol].Visible = true;
                        _flyingFeatureNodes[symbol].TransformModel.Position = GetStartMovingScenePosition(symbol);
                        _root.AddChild(_flyingFeatureNodes[symbol]);
                        _flyingFeatureNodes[symbol].StateMachine.SendEvent(new ParamEvent<string>(_featureStartAnimName));
                        _reelsEngine.IconAnimationHelper.StartAnimOnEntity(target, _substituteStateName, false);
                    }),
                new SequenceAction(new StopSoundAction(sound), new PlaySoundAction(sound)),
                new EmptyIntervalAction(
                    ((AbstractIntervalAction) _flyingFeatureNodes[symbol].StateMachine
                        .FindStateById(_featureStartAnimName).EnterAction).Duration)), moveAction);
        }

        /// <summary>
        /// Returns an empty action for groups with no stored node, so it is harmless if the before
        /// action never ran for that group.
        /// </summary>
        protected override AbstractAction BuildAfterSubstituteAction(SpecialSymbolGroup symbol)
        {
            // Waits the end state's duration, then detaches the node from its parent and removes
            // the entry from the dictionary.
            return _flyingFeatureNodes.ContainsKey(symbol) ? new SequenceAction(
                new EmptyIntervalAction(
                    ((AbstractIntervalAction) _flyingFeatureNodes[symbol].StateMachine
                        .FindStateById(_featureEndAnimName).EnterAction).Duration),
                new FuncIntervalAction(() =>
                {
                    _flyingFeatureNodes[symbol].Parent.RemoveChild(_flyingFeatureNodes[symbol],
                        ComponentRemoveMode.Remove);
                    _flyingFeatureNodes.Remove(symbol);
                })) : new EmptyIntervalAction();
        }

        /// <summary>
        /// Converts the icon position on the first affected module's reels into the same space as
        /// the start position, using that module's resources and scale.
        /// </summary>
        private Vector2D GetDestinationMovingScenePosition(SpecialSymbolGroup symbol)
        {
            var affectedModule = _modularSlotGame.Modules.FirstOrDefault(m =>
                m.ModuleParams.GameId == symbol.AffectedModules.FirstOrDefault());
            var reelEngine = (ReelsEngine) affectedModule.GetComponent<ISlotGameEngineProvider>()
                .GameEngine;
            var resProvider = affectedModule.GetComponent<IGameResourcesProvider>();
            var gameScaleDependent = affectedModule.GetComponent<ScaleDependencyProvider>();


            // As in the start position, the group's first position, or 0, is used as the reel id.
            var reelId = symbol.Positions.FirstOrDefault() ?? 0;
            var position = reelEngine.EntityEngine.GetComponentIndex("Position");
            var target = reelEngine.GetStopedEntities(reelId).FirstOrDefault();
            var origin = target.Get<Vector2D>(position);

            // The main holder's transform is marked dirty before the module holder's world
            // position is read.
            _gameResourceProvider.AnimIconsHolder.TransformModel.Dirty |=
                TransformModel.DirtyFlags.Transform;
            var animHelperPos = resProvider.AnimIconsHolder.TransformModel.WorldPosition;
            // Without a scale provider the factor is (1, 1).
            var factor = gameScaleDependent != null
                ? gameScaleDependent.CurrentMachineScale
                : new Vector2D(1);

            // Assuming component-wise multiplication: origin (100, 50), factor (1, 1), slot scale
            // (2, 2) and holder at (300, 200) give (500, 300).
            return origin * factor * resProvider.SlotNode.TransformModel.Scale + animHelperPos;
        }

        /// <summary>
        /// Same formula as the destination, but using the main game's engine, resources and scale
        /// provider.
        /// </summary>
        private Vector2D GetStartMovingScenePosition(SpecialSymbolGroup symbol)
        {
            var reelId = symbol.Positions.FirstOrDefault() ?? 0;
            var position = _reelsEngine.EntityEngine.GetComponentIndex("Position");
            var target = _reelsEngine.GetStopedEntities(reelId).FirstOrDefault();
            var origin = target.Get<Vector2D>(position);
            
            _gameResourceProvider.AnimIconsHolder.TransformModel.Dirty |=
                TransformModel.DirtyFlags.Transform;
            var animHelperPos = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            
            var factor = _scaleDependencyProvider != null
                ? _scaleDependencyProvider.CurrentMachineScale
                : new Vector2D(1);

            return origin * factor * _gameResourceProvider.SlotNode.TransformModel.Scale + animHelperPos;
        }

        /// <summary>
        /// Builds animation scene by feature scene name
        /// </summary>
        /// <returns>Animationscene of the feature</returns>
        private Node BuildFeatureScene()
        {
            // During free spins the free-spin scene is used, except on the response whose
            // FreeSpinsInfo.Event is "started", which still uses the regular scene.
            var sceneName = _gameStateMachine.CurrentResponse.IsFreeSpins &&
                            _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"
                ? _fsFeatureSceneName
                : _featureSceneName;

            var featureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(sceneName);
            if (featureScene != null)
            {
                // The maximum draw order keeps the feature drawn above other nodes under the root.
                featureScene.DrawOrder = int.MaxValue;
                featureScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                // Kept hidden and in its "default" state until the before action shows it,
                // positions it and sends the start event.
                featureScene.Visible = false;
                featureScene.Active = true;
            }

            // Returns null when the content manager does not load the scene; the callers above use
            // the node without checking for null.
            return featureScene;
        }
    }
}
