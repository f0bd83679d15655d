/*
 * Builds timed reel actions that change the icon id on given reel positions and then animate those
 * symbols or set their state, for activator transforms, sticky wilds and scatter reveals. Each
 * public method takes a list of Game192TransformInfo and turns every position into a sequence from
 * SingleTransformAction or StopAnimationAction. It joins those sequences into parallel actions,
 * and some methods add a sound restart or a fade step around them. GetEntity finds entities by
 * final reel position and tells sticky from regular symbols by a bool component whose index is
 * resolved once in the constructor. SingleTransformAction looks entities up while it builds its
 * actions, while StopAnimationAction looks them up only when its action runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192
{
    internal class Game192TransformComponent : ExtendedSlotGameComponentProvider
    {
        private readonly ServiceContainer _serviceContainer;
        private readonly string _skipMarker;
        /// <summary>
        /// Index of the bool component named by the skip marker; GetEntity treats an entity as
        /// sticky only when it has this component and it is set to true.
        /// </summary>
        private readonly Index _skipComponentIndex;
        private readonly FlyActionHelper _flyActionHelper;
        private readonly IReelSoundModel _reelsSoundModel;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly IFadeReelsProvider _fadeReelsProvider;

        /// <summary>
        /// These double as sound keys: DetransformActivatorAction fetches its sound by
        /// DeactivateAnim, and both names are the animations started or stopped on the symbols.
        /// </summary>
        protected const string ActivateAnim = "activate";
        protected const string DeactivateAnim = "deactivate";

        public Game192TransformComponent(ServiceContainer serviceContainer, string skipMarker) : base(serviceContainer)
        {
            _serviceContainer = serviceContainer;
            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _reelsSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _iconResourceProvider =
                serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            // The explicit cast means the game engine must be a MultiSceneReelsEngineV2, otherwise
            // construction throws InvalidCastException.
            _reelsEngine =
                (MultiSceneReelsEngineV2) serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _skipMarker = skipMarker;
            // Resolved once here so every GetEntity call reuses the index instead of looking the
            // marker up by name.
            _skipComponentIndex = _reelsEngine.EntityEngine.GetComponentIndex(skipMarker);
            _fadeReelsProvider = serviceContainer.GetService<IFadeReelsProvider>();
        }

        /// <summary>
        /// Switches every position of every info to its To icon at once and plays the activate
        /// animation on the regular (non-sticky) entity, stopping it after its duration; an empty
        /// list gives a zero-length action.
        /// </summary>
        public AbstractAction TransformActivatorAction(List<Game192TransformInfo> transformInfos)
        {
            if (transformInfos.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var transform =
                transformInfos
                    .Select(transformInfo =>
                        SingleTransformAction(transformInfo, ActivateAnim, null, true, false))
                    .ToList()
                    .ToParallel();

            return new ParallelAction(transform);
        }

        public AbstractAction DetransformActivatorAction(List<Game192TransformInfo> transformInfos)
        {
            if (transformInfos.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // The same sound instance is stopped before it is played, so playback from an earlier
            // call is cut off and the sound starts again with the transform.
            var anim = _reelsSoundModel.GetSoundInstance(DeactivateAnim);

            var transform =
                transformInfos
                    .Select(transformInfo =>
                        SingleTransformAction(transformInfo, DeactivateAnim, null, true, false))
                    .ToList()
                    .ToParallel();

            return new SequenceAction(
                new StopSoundAction(anim),
                new PlaySoundAction(anim),
                transform);
        }

        /// <summary>
        /// Passed as the afterTransform callback in RevealScatter, so it runs right after the id
        /// change: it finds the SymbolPrice group whose first position equals this position and
        /// writes its TotalJackPotWin into the icon_txt text of the entity's IconNode component;
        /// positions without such a group are left unchanged.
        /// </summary>
        private void RevealScatterValue(Entity entity, int position)
        {
            var priceGroup = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")
                .FirstOrDefault(group => group.FirstPosition == position);
            if (priceGroup == null)
                return;
            Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                entity,
                priceGroup.TotalJackPotWin.ToString(), null, "icon_txt");
        }


        /// <summary>
        /// Prefers the sticky entity and falls back to the regular one, and plays an animation
        /// named after the source icon, e.g. From = 7 gives "from_7", stopped after its duration.
        /// </summary>
        public AbstractAction SingleTransformStickyWildAction(Game192TransformInfo transformInfo)
        {
            var action =
                SingleTransformAction(transformInfo,
                    $"from_{transformInfo.From}", afterTransform: null, stopAfterAnim: true, sticky: true);
            return action;
        }

        /// <summary>
        /// Same lookup and animation name as the sticky wild transform, but underFade switches the
        /// entity to the "from_..." state instead of animating it, so nothing is stopped
        /// afterwards; the sequence still waits the animation's duration.
        /// </summary>
        private AbstractAction SingleDetransformStickyWildAction(Game192TransformInfo transformInfo)
        {
            var action =
                SingleTransformAction(transformInfo,
                    $"from_{transformInfo.From}", afterTransform: null, stopAfterAnim: true, sticky: true,
                    nonsticky: true, underFade: true);
            return action;
        }

        /// <summary>
        /// Restarts the activate_sw sound and transforms all infos in parallel; with an empty list
        /// it returns a zero-length action before any sound is fetched.
        /// </summary>
        public AbstractAction TransformStickyWild(List<Game192TransformInfo> transformInfos)
        {
            if (transformInfos.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var anim = _reelsSoundModel.GetSoundInstance("activate_sw");

            var transform =
                transformInfos
                    .Select(SingleTransformStickyWildAction)
                    .ToList()
                    .ToParallel();

            return new SequenceAction(
                new StopSoundAction(anim),
                new PlaySoundAction(anim),
                transform);
        }

        /// <summary>
        /// Counterpart of TransformStickyWild with the deactivate_sw sound and the state-switching
        /// detransform per position.
        /// </summary>
        public AbstractAction DetransformStickyWild(List<Game192TransformInfo> transformInfos)
        {
            if (transformInfos.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var anim = _reelsSoundModel.GetSoundInstance("deactivate_sw");

            var transform =
                transformInfos
                    .Select(SingleDetransformStickyWildAction)
                    .ToList()
                    .ToParallel();

            return new SequenceAction(
                new StopSoundAction(anim),
                new PlaySoundAction(anim),
                transform);
        }

        /// <summary>
        /// After a wait of 400, stops the activate animation on every position of every info at
        /// once, preferring the sticky entity at a position and falling back to the regular one.
        /// </summary>
        public AbstractAction HideScatter(List<Game192TransformInfo> transformInfos)
        {
            var action =
                transformInfos
                    .SelectMany(transformInfo => transformInfo.Positions)
                    .Select(position => StopAnimationAction(position, ActivateAnim, true, true))
                    .ToList()
                    .ToParallel();
            return
                new SequenceAction(
                    new EmptyIntervalAction(400),
                    action);
        }

        /// <summary>
        /// Each info is split into one info per position, e.g. an info with positions 2, 7 and 12
        /// becomes three single-position transforms, so each position is its own action for
        /// ToParallelWithInterval with 350 instead of sharing one action per info.
        /// </summary>
        public AbstractAction RevealScatter(List<Game192TransformInfo> transformInfos)
        {
            if (transformInfos.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var interval = 350;
            var transform =
                transformInfos
                    .SelectMany(transformInfo => transformInfo.Positions.Select(position =>
                        new Game192TransformInfo(transformInfo.From, transformInfo.To, new List<int>() {position},
                            transformInfo.ActivatorPosition)))
                    .Select(transformInfo =>
                        SingleTransformAction(transformInfo, ActivateAnim, RevealScatterValue, false, true))
                    .ToList()
                    .ToParallelWithInterval(interval);
            // Fade is enabled before any reveal starts and the trailing 400 wait follows the last
            // one; stopAfterAnim is false here, so the activate animations keep running until
            // something like HideScatter stops them.
            return new SequenceAction(
                new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true), true),
                transform,
                new EmptyIntervalAction(400));
        }

        /// <summary>
        /// The lookup runs inside the action, so it sees the entities present when the action
        /// executes; with both flags true a missing sticky entity falls back to the regular one,
        /// and with the defaults only the regular entity is used.
        /// </summary>
        private AbstractAction StopAnimationAction(int position, string animation, bool isSticky = false,
            bool isNonsticky = true)
        {
            return new FuncIntervalAction(() =>
                {
                    var entity = GetEntity(position, isSticky);
                    if (isSticky && isNonsticky && entity == null)
                    {
                        entity = GetEntity(position, false);
                    }

                    _reelsEngine.StopAnimation(entity, animation);
                },
                true);
        }

        /// <summary>
        /// Searches the entities whose final position is the given one: sticky true returns the
        /// first whose skip component exists and is true, sticky false the first that lacks it or
        /// has it false, and null when none matches.
        /// </summary>
        public Entity GetEntity(int position, bool sticky)
        {
            var symbols = _reelsEngine.IconAnimationHelper
                .GetEntitiesByFinalPosition(position);

            return sticky
                ? symbols.FirstOrDefault(entity =>
                    entity.HasComponent<bool>(_skipComponentIndex) &&
                    entity.Get<bool>(_skipComponentIndex))
                : symbols.FirstOrDefault(entity =>
                    !entity.HasComponent<bool>(_skipComponentIndex) ||
                    !entity.Get<bool>(_skipComponentIndex));
        }

        /// <summary>
        /// Builds one sequence per position and runs them all in parallel. Each sequence sets the
        /// entity's icon id to To and calls afterTransform with the entity and position. It then
        /// either switches the entity to the animName state (underFade) or starts the animName
        /// animation, and waits the duration the icon helper reports for the To icon and that
        /// animation. Unless underFade is set or stopAfterAnim is false, it finally stops the
        /// animation.
        /// </summary>
        private AbstractAction SingleTransformAction(Game192TransformInfo transformInfo, string animName,
            Action<Entity, int> afterTransform = null, bool stopAfterAnim = true, bool sticky = false,
            bool nonsticky = true, bool underFade = false)
        {
            var animationActions = new List<AbstractAction>();


            foreach (var position in transformInfo.Positions)
            {
                // The entity is captured here when the action is built; with sticky and nonsticky
                // both true a position with no sticky entity uses its regular entity instead.
                var entity = GetEntity(position, sticky);
                if (sticky && nonsticky && entity == null)
                {
                    entity = GetEntity(position, false);
                }

                // The duration is taken for the target icon To, because the animation plays only
                // after the id has been replaced.
                var animDuration = _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(transformInfo.To, animName);

                var seq = new List<AbstractAction>() {new FuncIntervalAction(() =>
                {
                    Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider,
                        entity, transformInfo.To);
                    afterTransform?.Invoke(entity, position);
                    if (underFade)
                    {
                        _reelsEngine.SwitchIconToState(entity, animName);
                    }
                    else
                    {
                        _reelsEngine.StartAnimation(entity, animName);
                    }

                }, doActionOnEnd: true), new EmptyIntervalAction(animDuration)};
                
                // Under fade the entity was switched to a state rather than animated, so there is
                // no animation to stop.
                if (!underFade && stopAfterAnim)
                {
                    seq.Add(new FuncIntervalAction(() => _reelsEngine.StopAnimation(entity, animName), doActionOnEnd: true));
                }

                animationActions.Add(new SequenceAction(seq));
            }

            var actions = animationActions.ToParallel();
            return actions;
        }
    }
}
