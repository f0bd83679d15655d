/*
 * Drives two free-spin animations through the game state machine. On entering free spins,
 * FsSceneAction first plays an overlay intro. It then shows a per-cell scene with the collected
 * count for each free-spin symbol group, each at a randomised time scale, and finally counts the
 * awarded spins up on a text node. On entering acceleration, LionsAction runs ahead of the
 * existing enter action. Only when free spins have just started, it plays an overlay animation
 * with the background sound hidden and switches every stopped symbol to one drawable. Init builds
 * one hidden scene per reel cell and caches the length of the scene's start animation for use as a
 * wait time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using IGameResourcesProvider = ReelEngine.GameComponentsProviders.IGameResourcesProvider;
using ISlotGame = reelengine.pcl.ISlotGame;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game101
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game101PreFreeSpinsFeatureProvider
    {
        private readonly ServiceContainer _container;

        /// <summary>
        /// Duration of the start state's enter action on the first free-spin scene, read once in
        /// Init. Every per-group wait uses this value plus 1000.
        /// </summary>
        private int _durationTime;
        private GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
        protected readonly ReelsEngine _reelEngine;
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        protected readonly Node _root;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly Game101IconWithValuesProvider _abstractIconWithValuesProvider;

        /// <summary>
        /// One scene per reel cell, indexed reel-first like the engine's cells. GetSpinningActions
        /// picks a scene by the group's first position.
        /// </summary>
        private List<Node> _fsScenes = new List<Node>();

        public Game101PreFreeSpinsFeatureProvider(ServiceContainer container)
        {
            _container = container;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;

            _abstractIconWithValuesProvider =
                _container.GetService<AbstractIconWithValuesProvider>() as Game101IconWithValuesProvider;
            _root = container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();

            Init();

            // Free-spin scenes play after any enter action already set on BeginFreeSpins.
            _gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new[]
            {
                _gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction(0),
                new LazyAction(FsSceneAction)
            });

            // The order is reversed here: the overlay animation and the icon change run before the
            // existing Accelerate enter action.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(new[]
            {
                new LazyAction(LionsAction),
                _gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0)
            });
        }

        private void Init()
        {
            uint objectCount = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;

            for (int i = 0; i < objectCount; i++)
            {
                Node fs = CreateFsScene();
                _root.FindById<Node>("anim_icons_holder").AddChild(fs);
                _fsScenes.Add(fs);

                int reelNumber = i % (int) _reelEngine.ReelConfig.ReelCount;
                int positionOnReel = i / (int) _reelEngine.ReelConfig.ReelCount;

                Index posIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");

                Vector2D pos = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * reelNumber,
                    _reelEngine.InternalConfig.SymbolSize.Y * positionOnReel);
                var temp = _gameResourceProvider.AnimIconsHolder.TransformModel.Position;

                fs.TransformModel.Position = pos;
            }

            // Every scene loads the same asset, so the first scene's start animation length stands
            // for all of them. This needs at least one reel cell and a start state whose enter
            // action is an interval action.
            AbstractIntervalAction fsStateDuration =
                _fsScenes[0].StateMachine.FindStateById("start").EnterAction as AbstractIntervalAction;
            _durationTime = fsStateDuration.Duration;
        }

        private Node CreateFsScene()
        {
            var node = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("freespins_feature.scene");
            node.DrawOrder = int.MaxValue;
            node.Visible = false;
            node.Active = true;

            return node;
        }

        public AbstractAction FsSceneAction()
        {
            List<ReelEngine.NetAPI.SpecialSymbolGroup> specGroups = _gameStateMachine.CurrentResponse?
                .SpecialSymbolGroups?
                .Where(x => x.Type == "FreeSpinSymbol")
                .ToList();

            // Without free-spin symbol groups nothing is shown and the overlay is left untouched.
            if ((specGroups == null) || (specGroups.Count == 0)) return new EmptyIntervalAction(0);

            Node freespinsOverlap = _root.FindById("freespins_overlap");

            List<AbstractIntervalAction> sequence = new List<AbstractIntervalAction>();
            // Phase one: the overlay's start state plays for exactly the length of its own enter
            // action, then the overlay returns to default.
            sequence.Add(new SequenceIntervalAction(new FuncIntervalAction(() =>
                {
                    freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("start"));
                }),
                new EmptyIntervalAction(
                    (freespinsOverlap.StateMachine.FindStateById("start").EnterAction as AbstractIntervalAction)
                    .Duration),
                new FuncIntervalAction(() =>
                {
                    freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("default"));
                })));
            // Phase two starts only after phase one and lasts until the group scenes' shared wait
            // has finished.
            sequence.Add(GetSpinningActions(specGroups));
            // Phase three switches the overlay to total, counts the number up, holds it for a
            // further 1500 and returns the overlay to default.
            sequence.Add(new SequenceIntervalAction(new FuncIntervalAction(() =>
                {
                    freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("total"));
                }),
                GetTextAction(),
                new EmptyIntervalAction(1500),
                new FuncIntervalAction(() =>
                {
                    freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("default"));
                })));

            return new SequenceIntervalAction(sequence);
        }

        private AbstractIntervalAction LionsAction()
        {
            // Only a response whose free-spin info reports that free spins have started gets the
            // animation. Any other response yields a zero-length action.
            if ((_gameStateMachine.CurrentResponse.FreeSpinsInfo != null) &&
                (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"))
            {
                Node freespinsOverlap = _root.FindById("freespins_overlap");

                IReelSoundModel model =
                    _container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
                Node fsSound = model.FreeSpinsBackgroundSoundNode;

                // The background free-spin sound is hidden while the overlay plays its anim state.
                // The icons are swapped once that state's own duration has passed, and the sound
                // is shown again after the overlay goes back to default.
                SequenceIntervalAction seq = new SequenceIntervalAction(new FuncIntervalAction(() =>
            {
                fsSound.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }), new FuncIntervalAction(() =>
            {
                freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }), new EmptyIntervalAction(
                (freespinsOverlap.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration),
            new FuncIntervalAction(ChangeIcons), new FuncIntervalAction(() =>
            {
                freespinsOverlap.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }), new FuncIntervalAction(() =>
            {
                fsSound.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }));

                return seq;
            }

            return new EmptyIntervalAction(0);
        }

        private void ChangeIcons()
        {
            // Visits every reel cell and every entity stopped there.
            uint objectCount = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
            for (int i = 0; i < objectCount; i++)
            {
                int reelNumber = (int) (i % _reelEngine.ReelConfig.ReelCount);
                int positionOnReel = (int) (i / _reelEngine.ReelConfig.ReelCount);

                List<Entity> entities = _reelEngine.GetStopedEntities(reelNumber, positionOnReel);
                foreach (Entity entity in entities)
                {
                    int index = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                    // The drawable index is replaced by removing the component and adding it again
                    // with the value 3, so every stopped symbol ends up with the same drawable.
                    entity.RemoveComponent("DrawableIndex");
                    entity.AddComponent<int>("DrawableIndex", 3);

                    // Value descriptions are dropped as well, but only where one exists.
                    if (entity.HasComponent<IconValueDescription>(
                        _reelEngine.EntityEngine.GetComponentIndex("IconValueDescription")))
                    {
                        entity.RemoveComponent("IconValueDescription");
                    }
                }
            }
        }

        private AbstractIntervalAction GetSpinningActions(List<ReelEngine.NetAPI.SpecialSymbolGroup> specGroups)
        {
            List<AbstractIntervalAction> parallelActions = new List<AbstractIntervalAction>();

            // One Random serves both the time scales here and, later at run time, the random_N
            // events of every scene.
            Random rnd = new Random();
            List<double> timings = new List<double>();
            for (int i = 0; i < specGroups.Count(); i++)
            {
                // Each group draws a time scale in the range [0.9, 1.1).
                timings.Add(rnd.NextDouble() * 0.2 + 0.9);
            }

            // Sorted high to low, then both ends are pinned, so with two or more groups the scales
            // span exactly 0.9 to 1.1. Example: draws 0.95, 1.07, 0.92 become 1.07, 0.95, 0.92 and
            // then 1.1, 0.95, 0.9. With a single group both assignments hit index 0, and it ends
            // at 0.9.
            timings.Sort();
            timings.Reverse();
            timings[0] = 1.1;
            timings[specGroups.Count() - 1] = 0.9;
            // Each group is keyed by its first position only (no value means cell 0) and sorted
            // by that cell, so the lowest cell gets the fastest scale.
            specGroups = specGroups.OrderBy(g => g.Positions.First().GetValueOrDefault(0)).ToList();

            for (int i = 0; i < specGroups.Count(); i++)
            {
                var rid = specGroups[i].Positions.First().GetValueOrDefault(0);
                var count = specGroups[i].CollectCount;
                // The scene is chosen by the group's first position only, so the group's other
                // positions get no scene of their own.
                Node fsScene = _fsScenes[rid];
                float timing = (float) timings[i];
                var provider = _container.GetService<IGameResourcesProvider>();
                Node fsSound = provider.FindSound("feature") ;

                // Each group starts its scene at once and then waits the cached start length plus
                // 1000, whatever its time scale, so every group's sequence has the same length.
                SequenceIntervalAction seq = new SequenceIntervalAction(
                    new FuncIntervalAction(() =>
                    {
                        // A collected count of exactly 10 is shown as an exclamation mark instead
                        // of the number.
                        if (count == 10)
                        {
                            fsScene.FindById<BitmapTextNode>("freespins_txt").Text = "!";
                        }
                        else
                        {
                            fsScene.FindById<BitmapTextNode>("freespins_txt").Text = count.ToString();
                        }

                        Node num = fsScene.FindById<Node>("fs_num");
                        // Random.Next(1, 10) excludes 10, so the event is one of random_1 to
                        // random_9.
                        num.StateMachine.SendEvent(new ParamEvent<string>($"random_{rnd.Next(1, 10)}"));

                        fsScene.Visible = true;
                        (fsScene.StateMachine.FindStateById("start")).EnterAction.TimeScale = timing;
                        // The time scale is set on the start state's enter action before the start
                        // event is sent, so this group's animation plays at its own speed.
                        fsScene.StateMachine.SendEvent(new ParamEvent<string>("start"));
                        fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                    }),
                    new EmptyIntervalAction(_durationTime + 1000)
                );

                parallelActions.Add(seq);
            }

            // Once every group's wait is over, all scenes, including ones never shown, are hidden
            // and reset to default.
            FuncIntervalAction finishFunc = new FuncIntervalAction(() =>
            {
                foreach (Node scene in _fsScenes)
                {
                    scene.Visible = false;
                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            });

            AbstractIntervalAction seqAction = new SequenceIntervalAction(new ParallelIntervalAction(parallelActions),
                finishFunc);

            return seqAction;
        }

        private AbstractIntervalAction GetTextAction()
        {
            BitmapTextNode nodeText = _root.FindById<BitmapTextNode>("total_feespins");

            int count;
            // An added award counts up only the newly added spins. Any other event counts the
            // current free-spin group's total. Missing values count as 0.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
            {
                count = _gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded.GetValueOrDefault(0);
            }
            else
            {
                count = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault(0);
            }

            int time = GetTimeInterpolate(count);
            InterpolateIntervalAction<int> action = new InterpolateIntervalAction<int>
            {
                Duration = time,
                StartValue = 0,
                EndValue = count,
                InterpolateFunction = MathHelper.LinearInterpolation
            };

            // Each interpolated value is written to the total text, so the text ends on count.
            action.ValueChange += (value => nodeText.Text = value.ToString());

            return action;
        }

        private int GetTimeInterpolate(int count)
        {
            // Bigger totals count up for longer: 69 takes 1500, 70 to 149 take 2500, and 150 or
            // more take 3500. Zero and negative counts fall in the first band.
            if (count < 70)
            {
                return 1500;
            }
            else if (count < 150)
            {
                return 2500;
            }
            else
            {
                return 3500;
            }
        }

    }
}
