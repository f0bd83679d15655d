/*
 * Plays a lightning stream plus icon flashes for each "End2End" special symbol group whenever the
 * game state machine enters Stop. The constructor puts LightningAction in front of Stop's existing
 * enter action, so the lightning plays before the original Stop behaviour. LightningAction reads
 * the current spin response and takes one "feature.scene" node per group from a pool, which
 * InitMovingScenes fills with four. It places the node over the group's inner positions and
 * returns it to the pool when its animation ends. Each icon in the group also plays a "show"
 * animation while the shared Game106IconDrawOrderCalculator is switched to its animated draw
 * order.
 */
using Pulse;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Actions.Interval;
using Pulse.Actions;
using Pulse.Events;
using ReelEngine.GameStateMachine;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Adds lightning streams to game106.
    /// </summary>
    class Game106End2EndFeatureProvider : IDisposable
    {
        private readonly ServiceContainer _container;
        private SlotSession _slotSession;
        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected Node _root;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IIconModel _iconModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        private IIconDrawOrderCalculator _drawOrderCalculator;

        /// <summary>
        /// The pool starts with four scenes; when it is empty a new scene is created, and it joins
        /// the pool once it is returned.
        /// </summary>
        private List<Node> _featureScenes = new List<Node>();

        public Game106End2EndFeatureProvider(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _slotSession = container.GetService<SlotSession>();
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _drawOrderCalculator = container.GetService<IIconDrawOrderCalculator>();
            // Must run after _slotContentManagerProvider and _root are set, because
            // CreateFeatureScene uses both.
            InitMovingScenes();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameResourceProvider = container.GetService<IGameResourcesProvider>();

            // LazyAction builds the lightning only when Stop is entered, so it reads that spin's
            // CurrentResponse. When Stop had no enter action, an empty one takes its place.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => LightningAction()),
                _gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
                );
        }

        private void InitMovingScenes()
        {
            for(int i = 0; i < 4; i++)
            {
                var scene = CreateFeatureScene();
                _featureScenes.Add(scene);
            }
        }

        private Node CreateFeatureScene()
        {
            // Each call loads a fresh node and parents it under "anim_icons_holder". The
            // int.MaxValue draw order keeps it above the icons, and it stays hidden until a stream
            // plays.
            var featureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
            featureScene.DrawOrder = int.MaxValue;
            featureScene.Visible = false;
            featureScene.Active = true;
            _root.FindById<Node>("anim_icons_holder").AddChild(featureScene);
            return featureScene;
        }

        private void ReturnScene(Node scene)
        {
            // Resets the scene's state machine before pooling, so the next stream starts from
            // "default".
            scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            _featureScenes.Add(scene);
        }

        private AbstractIntervalAction ActivateNonFeaturedWilds(List<SpecialSymbolGroup> specGroup)
        {
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Activates appropriate lightning streams on the reels;
        /// </summary>
        private AbstractAction LightningAction()
        {
            // Only "End2End" groups produce lightning. With no groups, or no matching ones, an
            // empty action is returned and Stop continues at once.
            var specGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(s => s.Type == "End2End").ToList() : null;
            if (specGroup == null || specGroup.Count == 0)
                return new EmptyIntervalAction(0);

            List<AbstractIntervalAction> lightningEntities = new List<AbstractIntervalAction>();
            List<AbstractIntervalAction> flashingIconActions = new List<AbstractIntervalAction>();
            foreach (SpecialSymbolGroup group in specGroup)
            {
                List<int?> positions = new List<int?>(group.Positions);
                // The first and last positions are dropped, so the stream covers only the inner
                // cells. For example, positions [0,1,2,3,4] become [1,2,3], which gives length 3
                // and start 1. With exactly two positions nothing is left, so the length is 0 and
                // the start falls back to 0.
                positions.Remove(positions.Last());
                positions.Remove(positions.First());

                List<int?> startPositions = new List<int?> { positions.FirstOrDefault() };
                // Reuses a pooled scene when one is free and otherwise creates one. Either way it
                // is removed from the pool until the stream finishes.
                var lightning = _featureScenes.FirstOrDefault();
                if (lightning == null)
                {
                    lightning = CreateFeatureScene();
                }
                _featureScenes.Remove(lightning);
                int lightningLength = positions.Count;
                lightning.TransformModel.Position =
                    GetStartFeatureScenePosition(startPositions.FirstOrDefault() ?? 0);
                /* We need streams to show only on triggered part, not in the whole trigger path. */
                lightningEntities.Add(new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        // The state is chosen by stream length, for example "anim3" for three
                        // inner cells.
                        lightning.StateMachine.SendEvent(new ParamEvent<string>("anim" + lightningLength.ToString()));
                        lightning.Visible = true;
                    }, true),
                    new EmptyIntervalAction(((lightning.StateMachine.FindStateById("anim1").EnterAction as AbstractIntervalAction).Duration)),
                    new FuncIntervalAction(() =>
                    {
                        // The hold before this step always uses the duration of the "anim1" enter
                        // action, whatever the stream length.
                        lightning.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        lightning.Visible = false;
                        ReturnScene(lightning);
                    }, true))
                    );

                // Every position is flashed, including the two ends that the stream skips.
                foreach (int? iconPosition in group.Positions)
                {
                    int reelIndex = (int)(iconPosition % _reelEngine.ReelConfig.ReelCount);
                    int lineIndex = (int)(iconPosition / _reelEngine.ReelConfig.ReelCount);
                    // The entity is captured when the action is built, and its DrawableIndex is
                    // replaced when the flash ends.
                    var entity = _reelEngine.IconAnimationHelper.GetEntities(iconPosition.GetValueOrDefault()).FirstOrDefault();
                    int duration = 2000;

                    flashingIconActions.Add(new SequenceIntervalAction(
                        new FuncIntervalAction(() => {
                            (_drawOrderCalculator as Game106IconDrawOrderCalculator).SetIsAnimated(true);
                            _reelEngine.IconAnimationHelper.StartAnimOnIcon(iconPosition.GetValueOrDefault(), "show", true);
                        }, doActionOnEnd: true),
                        new EmptyIntervalAction(1100),
                        new FuncIntervalAction(() => {
                            // Stopping before playing restarts the lightning sound, even if
                            // another icon's flash is still playing it.
                            _reelsSoundModel.GetSoundInstance("lightning").Stop("");
                            _reelsSoundModel.GetSoundInstance("lightning").Play("");
                        }, doActionOnEnd: true),
                        new EmptyIntervalAction(duration - 1100),
                        new FuncIntervalAction(() =>
                        {
                            /* Hack, using non-specific wild icon for animation sake. */
                            entity.RemoveComponent("DrawableIndex");
                            // DrawableIndex 2 is a value that Game106IconDrawOrderCalculator
                            // orders above other icons in both modes.
                            entity.AddComponent<int>("DrawableIndex", 2);
                            (_drawOrderCalculator as Game106IconDrawOrderCalculator).SetIsAnimated(false);
                            _reelEngine.IconAnimationHelper.StopAnimOnIcon(iconPosition.GetValueOrDefault(), "show", true);
                        }, doActionOnEnd: true)
                        ));
                }
            }

            // Streams, icon flashes and ActivateNonFeaturedWilds all start together, so the Stop
            // sequence waits for the longest of them, at least the 2000 ms flash.
            return new SequenceAction(new AbstractAction[] { (new ParallelIntervalAction(
                new ParallelIntervalAction(lightningEntities),
                new ParallelIntervalAction(flashingIconActions),
                ActivateNonFeaturedWilds(specGroup)
                )) });
        }

        private Vector2D GetStartFeatureScenePosition(int positionOnReels)
        {
            int reel = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
            int line = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;
            Vector2D point = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel, _reelEngine.ReelConfig.SymbolSize.Y * line);
            return point;
        }

        void IDisposable.Dispose()
        {
            _featureScenes.Clear();
        }
    }
}
