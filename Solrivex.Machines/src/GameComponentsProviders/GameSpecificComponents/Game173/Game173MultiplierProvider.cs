/*
 * Builds timed action sequences that reveal multiplier and prize values on the icons of a slot
 * reel set. WheelAction loads a wheel scene, labels its eight segments from a fixed
 * segment-to-multiplier table and plays every icon's animation. It then stops the wheel on the
 * segment whose value matches the given multiplier and reveals per-position values reel by reel
 * behind a sand animation. MultiplyAction plays one flying scene per source position, aimed at its
 * first target, and labels each target icon in turn. Both write each revealed prize into the
 * current response's matching "SymbolPrize" group, and RecoverMultValues re-applies the "mult_jp"
 * labels from those groups without animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    /// <summary>
    /// Scenes are loaded when an action is built, but reel entity labels and response fields change
    /// only when the returned action runs.
    /// </summary>
    public class Game173MultiplierProvider : FlyActionHelper
    {
        Node _gameNode;
        /// <summary>
        /// Node "sand", looked up once in the constructor and reused by every wheel sequence and
        /// for the centre delay in MultiplyAction.
        /// </summary>
        Node _sand;
        readonly IReelSoundModel _reelsSoundModel;
        protected MultiSceneReelsEngine _reelsEngine;
        readonly IHierarchicContentManager _wheelContentManager;
        readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Seeded once per instance.
        /// </summary>
        Random _rnd = new Random();

        /// <summary>
        /// Wheel segment index (0–7) to the multiplier drawn on it; WheelAction reverses it, so a
        /// multiplier of 5 stops the wheel on segment 3 and a value not in the table gives key 0,
        /// the int default.
        /// </summary>
        Dictionary<int, int> _MULTS = new Dictionary<int, int>() {
            {0,10},
            {1,3},
            {2,6},
            {3,5},
            {4,8},
            {5,4},
            {6,7},
            {7,2}
        };

        /// <summary>
        /// Passed to LoadSceneToSlot for every fly scene.
        /// </summary>
        int _speed = 200;

        /// <summary>
        /// Resolves every dependency from the container at construction; the game engine must be a
        /// MultiSceneReelsEngine or the cast throws.
        /// </summary>
        public Game173MultiplierProvider(ServiceContainer container, IHierarchicContentManager wheelContentManager) : base(container)
        {
            _reelsEngine = (MultiSceneReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _wheelContentManager = wheelContentManager;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _sand = _gameNode.FindById("sand");
        }


        /// <summary>
        /// Each call loads a new wheel instance, hidden and attached to the game node with the
        /// largest draw order; the caller is responsible for removing and deinitializing it.
        /// </summary>
        Node InitializeWheel()
        {
            var wheelScene = _contentManagerProvider.LoadNodeFromContentManagerByAspect(_wheelContentManager, "scene.scene");

            wheelScene.Initialize();
            wheelScene.Visible = false;
            _gameNode.AddChild(wheelScene);
            wheelScene.DrawOrder = int.MaxValue;
            return wheelScene;
        }


        /// <summary>
        /// multInfo.Item1 is the wheel multiplier and Item2 is indexed by reel position with the
        /// value shown on each icon; finalMultipliers is indexed the same way. Null multInfo gives
        /// a zero-length action and loads no wheel.
        /// </summary>
        public AbstractAction WheelAction(Tuple<int, List<double>> multInfo, List<int> finalMultipliers)
        {
           
            if (multInfo == null)
            {
                return new EmptyIntervalAction(0);
            }
           
            var mult = multInfo.Item1;

            var actions = new List<AbstractAction>();


            Node wheel = InitializeWheel();
            var winStop = _MULTS.Keys.FirstOrDefault(x => _MULTS[x] == mult);

            var win_item = wheel.FindById("item_" + winStop);
            // The loop below writes every segment's text again from the table, including this one.
            var item_credits_txts = win_item.FindAllById<BitmapTextNode>("credits_txt");
            foreach (var txt in item_credits_txts)
            {
                txt.Text = mult.ToString();
            }

            // Eight matches the number of table entries, one per "item_" node.
            for (int i = 0; i < 8; i++)
            {
                int multForItem = _MULTS[i];
                var item = wheel.FindById("item_" + i);
                var item_credits_txt = item.FindAllById<BitmapTextNode>("credits_txt");
                foreach (var txt in item_credits_txt)
                {
                    txt.Text = multForItem.ToString();
                }
            }

            var showWinAnimations = new List<AbstractAction>();

            // One start–wait–stop sequence per cell, all run in parallel, so this stage lasts as
            // long as the longest icon animation.
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    List<AbstractAction> anims = new List<AbstractAction>();
                    // Taken when the action is built, so the animation targets the icons on the
                    // reels at that moment.
                    var entity = _reelsEngine.GetReelStopedEntities(i, j, topLayerOnly: true).First();
                    anims.Add(new FuncIntervalAction(() => _reelsEngine.StartAnimation(entity, "anim")));
                    anims.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
                    anims.Add(new FuncIntervalAction(() => _reelsEngine.StopAnimation(entity, "anim")));
                    showWinAnimations.Add(new SequenceAction(anims));
                }
            }


            // Stopping first makes the sound restart from the beginning if it is still playing.
            actions.Add(new FuncIntervalAction(() =>
            {
                _iconSoundModel.GetIconSound(13).Stop();
                _iconSoundModel.GetIconSound(13).Play();
            }));

            actions.Add(new ParallelAction(showWinAnimations));

            actions.Add(new FuncIntervalAction(() => {
                _iconSoundModel.GetIconSound(13).Stop();
                wheel.Visible = true;
                wheel.FindById("show_wheel").StateMachine.SwitchToState("show");   
            }));

            // State durations are read now, at build time, from the freshly loaded wheel.
            actions.Add(new EmptyIntervalAction(wheel.FindById("show_wheel").StateMachine.GetStateDuration("show")));

            actions.Add(new FuncIntervalAction(() => {
                wheel.FindById("wheel").StateMachine.SwitchToState("stop_" + winStop);
            }));

            // The extra 1000 keeps the wheel resting on the result before it hides.
            actions.Add(new EmptyIntervalAction(wheel.FindById("wheel").StateMachine.GetStateDuration("stop_" + winStop) + 1000));

            actions.Add(new FuncIntervalAction(() => {
                wheel.FindById("show_wheel").StateMachine.SwitchToState("hide");   
            }));

            actions.Add(new EmptyIntervalAction(wheel.FindById("show_wheel").StateMachine.GetStateDuration("hide")));

            // Frees the wheel and starts the sand animation whose per-reel delays time the reveals
            // below.
            actions.Add(new FuncIntervalAction(() => {
                wheel.Parent.RemoveChild(wheel);
                wheel.Deinitialize();
                wheel = null;

                _sand.StateMachine.SwitchToState("sand_anim");
            }));

            // The delays are chained in sequence, so reel i is revealed after the sum of delays
            // 0..i; with delays 100 and 200, reel 0 updates at 100 and reel 1 at 300 after the
            // sand starts.
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                actions.Add(new EmptyIntervalAction(_sand.StateMachine.GetStateDuration("sand_delay_" + i)));

                List<AbstractAction> actions1 = new List<AbstractAction>();
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    // Copied into a local so each closure keeps its own position.
                    var poss = _reelsEngine.GetPosition(i, j);


                    actions1.Add(new FuncIntervalAction(() => {

                        // Fetched when the step runs, not when it is built.
                        var entity = _reelsEngine.GetReelStopedEntities(poss, topLayerOnly: true).First();

                        var cur_type = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                        Game141HelperComponent.SetTextOnEntity(
                            _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                            entity,
                            multInfo.Item2[poss],
                            poss
                        );

                        // Only drawable types 16–19 get the "mult_jp" label, and only when their
                        // final multiplier is above 1.
                        if (cur_type > 15 && cur_type < 20)
                        {
                            if (finalMultipliers[poss] > 1) {

                                Game141HelperComponent.SetTextOnEntity(
                                    _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                                    entity,
                                    finalMultipliers[poss],
                                    poss,
                                    "mult_jp"
                                );

                                _reelsEngine.SwitchIconToState(entity, "mult_jp");
                            }
                        }

                        // Requires SpecialSymbolGroups and a "SymbolPrize" group at every revealed
                        // position; otherwise the assignment dereferences null.
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == poss).TotalJackPotWin = multInfo.Item2[poss];
                    }));
                }
                actions.Add(new ParallelAction(actions1));
            }

            actions.Add(new FuncIntervalAction(() => {
                _sand.StateMachine.SwitchToState("sand_default");   
            }));


            return new SequenceAction(actions);
        }

        /// <summary>
        /// Runs immediately rather than returning an action; it uses each group's PreviousSymbolId
        /// as the multiplier and does nothing when no "SymbolPrize" group exists.
        /// </summary>
        public void RecoverMultValues()
        {
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups == null || !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrize"))
            {
                return;
            }
            var multInfos = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrize");


            foreach (var group in multInfos)
            {
                var entity = _reelsEngine.GetReelStopedEntities(group.FirstPosition, topLayerOnly: true).First();

                var cur_type = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                if (cur_type > 15 && cur_type < 20)
                {
                    // PreviousSymbolId must have a value here; the re-lookup returns the first
                    // prize group at this position.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == group.FirstPosition).PreviousSymbolId.Value > 1) {

                        Game141HelperComponent.SetTextOnEntity(
                            _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                            entity,
                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == group.FirstPosition).PreviousSymbolId.Value,
                            group.FirstPosition,
                            "mult_jp"
                        );

                        _reelsEngine.SwitchIconToState(entity, "mult_jp");
                    }
                }
            }
        }

        /// <summary>
        /// multInfos is keyed by source position, each value mapping target position to prize;
        /// finalMultipliers[source] is a list indexed by the order of those targets. A null or
        /// empty map gives a zero-length action.
        /// </summary>
        public AbstractAction MultiplyAction(Dictionary<int,Dictionary<int,double>> multInfos, Dictionary<int, List<int>> finalMultipliers)
        {
            if (multInfos == null || !multInfos.Any())
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();

            actions.Add(new EmptyIntervalAction(0));

            // Delay before the first target is labelled, taken from the small sand node's "anim"
            // enter action, or 0 when that action has no interval duration.
            var centerDuration = (_sand.FindById("small_sand_delay").StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)?.Duration ?? 0;


            foreach (var info in multInfos)
            {
                List<AbstractAction> flyActions = new List<AbstractAction>();

                flyActions.Add(new EmptyIntervalAction(0));

                // Sources with no targets are skipped and load no scene.
                if (info.Value == null || !info.Value.Any())
                {
                    continue;
                }

                // Loaded and attached now, but shown only when its sequence starts.
                var flyScene = LoadSceneToSlot("feature.scene", true, _speed);

                int animDuration = (flyScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction)?.Duration ?? 0;

                _gameNode.AddChild(flyScene);

                int j = 0;

                foreach (var item in info.Value)
                {
                    int position = item.Key;
                    double prizeValue = item.Value;
                    // Captured per item because j keeps changing after the closure is built.
                    int itemIndex = j;
                    List<AbstractAction> actionsWrapper = new List<AbstractAction>();

                    actionsWrapper.Add(new EmptyIntervalAction(0));

                    int reelByPosition = _reelsEngine.GetReelByPosition(position);
                    int lineByPosition = _reelsEngine.GetLineByPosition(position);
                    // Taken at build time; the reveal step below labels this entity.
                    var originalEntity = _reelsEngine.GetReelStopedEntities(reelByPosition, lineByPosition, topLayerOnly: true).FirstOrDefault();

                    actionsWrapper.Add(new SequenceAction(new[] {

                        new FuncIntervalAction(() => {

                            var cur_type = originalEntity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

                            Game141HelperComponent.SetTextOnEntity(
                                _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                                originalEntity,
                                prizeValue,
                                position
                            );

                            if (cur_type > 15 && cur_type < 20)
                            {
                                // itemIndex follows the dictionary's enumeration order, so
                                // Keys.ToList()[itemIndex] is the same key as position while the
                                // dictionary is unchanged.
                                if (finalMultipliers[info.Key][itemIndex] > 1)
                                {
                                    Game141HelperComponent.SetTextOnEntity(
                                        _reelsEngine.EntityEngine.GetComponentIndex("IconNode"),
                                        originalEntity,
                                        finalMultipliers[info.Key][itemIndex],
                                        info.Value.Keys.ToList()[itemIndex],
                                        "mult_jp"
                                    );

                                    _reelsEngine.SwitchIconToState(originalEntity, "mult_jp");
                                }
                            }

                            _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SymbolPrize" && g.FirstPosition == position).TotalJackPotWin = prizeValue;
                        }),
                    }));

                    flyActions.Add(new SequenceAction(actionsWrapper));

                    j++;
                }

                var firstOrDefault = info.Key;

                // Both ends use the same icon-centre offset, so the scene points from the source
                // icon's centre toward the first target's centre.
                var start = GetStartMovingScenePosition(firstOrDefault, GetIconCenterPossitionOffset());
                var targetPoint = GetStartMovingScenePosition(info.Value.Keys.ToList()[0], GetIconCenterPossitionOffset());

                flyScene.TransformModel.Angle = LookAtAngleRaw(start, targetPoint);
                flyScene.TransformModel.Position = start;

                // Sources play one after another; within one, the targets are labelled after
                // centerDuration and the scene is removed once the rest of its "anim" time has
                // passed, e.g. anim 1500 and centre 500 give labels at 500 and removal at 1500,
                // plus the reveal steps' own durations.
                actions.Add(new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("wild_show").Stop();
                        _reelsSoundModel.GetSoundInstance("wild_show").Play();
                        flyScene.Visible = true;
                        flyScene.StateMachine.SwitchToState("anim"); }),
                    new EmptyIntervalAction(centerDuration),
                    new SequenceAction(flyActions),
                    new EmptyIntervalAction(animDuration - centerDuration),
                    new FuncIntervalAction(() => { flyScene.StateMachine.SwitchToState("default"); 
                        flyScene.Parent.RemoveChild(flyScene);
                        flyScene.Dispose();
                        flyScene = null;
                    })
                ));
            }


            return new SequenceAction(actions);
        }

        /// <summary>
        /// For example, π/2 gives 90.
        /// </summary>
        public static float RadToDeg(float rad)
        {
            return (float)((rad * 180) / Math.PI);
        }

        /// <summary>
        /// Returns the heading in degrees from point to targetPoint, e.g. (0,0) to (1,1) gives 45.
        /// When the X values differ by less than 0.001, it returns -90 if point lies below the
        /// target in Y and 90 otherwise, including when the two points are equal.
        /// </summary>
        private static float LookAtAngleRaw(Vector2D point, Vector2D targetPoint)
        {
            if (Math.Abs(targetPoint.X - point.X) < 0.001)
            {
                if (point.Y > targetPoint.Y)
                {
                    return -RadToDeg((float)Math.PI * 0.5f);
                }

                return RadToDeg((float)Math.PI * 0.5f);
            }

            float atan2 = (float)Math.Atan2(targetPoint.Y - point.Y, targetPoint.X - point.X);

            return RadToDeg(atan2);
        }
    }
}
