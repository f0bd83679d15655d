/*
 * A wild that covers one reel column during free spins, travels between reels between spins and,
 * in multiplier form, shows a changing multiplier. The constructor loads the wild_reel scene and
 * places it over reel CurrentPosition under the "wild_travel" holder. MoveWildInCycle keeps asking
 * the value provider for the next target and animates the move with multiplier updates until
 * NextPosition is -1. OnStop swaps the column's stopped entities for wild icons and plays the
 * drop. When no move is pending, OnAccelerate reshows the wild and resets those entities to the
 * response's ViewReels ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Actions.NodeActions;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using LazyAction = ReelEngine.Actions.Infra.LazyAction;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188 {
    internal class Game188TravelingWildReel : IWildReel {
        /// <summary>
        /// This is the number of per-reel time slots that one move step always lasts, whatever the
        /// real distance. It also sets how many multiplier updates are played.
        /// </summary>
        public int MaxDistance { get; set; } = 0;

        private bool _isFirstTravel;
        private readonly ReelEngine.GameComponents.IReelSoundModel _reelSoundModel;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly ReelEngine.GameComponents.ReelsEngine _reelsEngine;

        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Node _rootNode;
        private readonly Node _holder;
        private readonly bool _playSound;

        private readonly INextWildValueProvder _valueProvder;
        private readonly Game188WildMultGenerator _multGenerator;
        private FlyActionHelper _flyActionHelper;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// The length of the "wild_mult_update_1" state, used as the travel time per reel. One
        /// update animation therefore spans one reel of travel.
        /// </summary>
        private readonly int _singleReelTravelDuration;

        private Node GetFrameScene() {
            var contentManager = _slotContentManagerProvider.GetContentManagerByPath("slot/wild_reel.zip");

            var animationRootNode = _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(contentManager, "wild_reel.scene");

            return animationRootNode;
        }

        private Node GetHolder(int reel) {
            return _rootNode.FindById($"wild_reel_holder_{reel}");
        }

        private void DrawMultiplier(int value) => DrawValue(value, "icon_txt");

        private void DrawMultiplierNew(int value) => DrawValue(value, "icon_txt_new");

        /// <summary>
        /// Writes the value into every text node with the given id under this wild's scene.
        /// </summary>
        private void DrawValue(int value, string field) {
            foreach (var iconTxt in Node.FindAllById<BitmapTextNode>(field))
                iconTxt.Text = value.ToString();
        }

        /// <summary>
        /// Turns a reel index into the scene position of the "slot_start_{reel}" marker.
        /// </summary>
        private Vector2D ReelToPosition(int reel) {
            return _flyActionHelper.GetDestinationMovingScenePosition($"slot_start_{reel}");
        }

        public Game188TravelingWildReel(
            ServiceContainer serviceContainer,
            INextWildValueProvder valueProvder,
            int currentPosition,
            bool isMultiplier = false,
            Game188WildMultGenerator multGenerator = null,
            bool playSound = false
        ) {
            _playSound = playSound;
            _valueProvder = valueProvder;
            CurrentPosition = currentPosition;
            IsMultiplier = isMultiplier;
            _isFirstTravel = true;

            _reelSoundModel = serviceContainer.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            _gameResourceProvider = serviceContainer.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _reelsEngine =
                (ReelEngine.GameComponents.ReelsEngine)serviceContainer.GetService<ISlotGameEngineProvider>().GameEngine;
            _slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();

            _rootNode = serviceContainer.GetService<ISlotGame>().GameNode;
            _holder = _rootNode.FindById("wild_travel");

            _flyActionHelper = serviceContainer.GetService<IFlyActionHelper>() as FlyActionHelper;
            _iconResourceProvider = serviceContainer.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _gameStateMachine = serviceContainer.GetService<IGameStateMachineProvider>().GameStateMachine;
            // Node must exist before DrawMultiplier runs, because it writes into the loaded scene.
            // A multiplier wild starts with a random value from the generator. That value is 0
            // when the response gives no bounds.
            Node = GetFrameScene();
            if (isMultiplier) {
                this._multGenerator = multGenerator;
                CurrentMultiplier = _multGenerator.GetRandomMult();
                DrawMultiplier(CurrentMultiplier);
            }

            // Multiplier wilds get 710 and regular wilds get 700, so a multiplier wild draws above
            // a regular one.
            Node.DrawOrder = 700 + (IsMultiplier ? 10 : 0);
            Node.TransformModel.Position = ReelToPosition(currentPosition);
            _holder.AddChild(Node);

            _singleReelTravelDuration = Node.GetStateDuration("wild_mult_update_1");
            Show();
        }

        private void Show() {
            Node.StateMachine.SwitchToState(IsMultiplier ? "wild_mult" : "wild");
        }

        /// <summary>
        /// The first step runs at once. Every index up to ReelConfig.LineCount with a stopped
        /// entity in this reel gets a wild icon id of base plus index. For example, index 2 gives
        /// 202 for a regular wild and 1302 for a multiplier wild. The drop state then plays in full
        /// before the scene returns to "default".
        /// </summary>
        public AbstractAction OnStop() {
            return new SequenceAction(
                new FuncIntervalAction(() => {
                    for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++) {
                        var entity = _reelsEngine.GetReelStopedEntities(CurrentPosition, i, true).FirstOrDefault();
                        if (entity != null) {
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity,
                                (IsMultiplier ? 1300 : 200) + i);
                            // Only the entity at index 0 of a multiplier wild gets the multiplier
                            // text, copied from the scene's "icon_txt".
                            if (i == 0 && IsMultiplier) {
                                var value = Node.FindById<BitmapTextNode>("icon_txt").Text;
                                Game141HelperComponent.SetTextOnEntity(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"), entity, value, null, "icon_txt");
                            }
                        }
                    }
                }, true),
                new SequenceAction(
                    new ChangeStateAndWaitDurationAction(Node, IsMultiplier ? "wild_mult_drop" : "wild_drop"),
                    new ChangeStateAction(Node, "default")
                )
            );
        }

        /// <summary>
        /// Does nothing while a further move is pending (NextPosition other than -1). Otherwise the
        /// wild is shown again and each stopped entity in its reel gets back the id at
        /// ViewReels[CurrentPosition][index].
        /// </summary>
        public AbstractAction OnAccelerate() {
            return new FuncIntervalAction(
                () => {
                    if (NextPosition != -1)
                        return;
                    Show();
                    for (int reel = 0; reel < _reelsEngine.ReelConfig.LineCount; reel++) {
                        var entity = _reelsEngine.GetReelStopedEntities(CurrentPosition, reel, true).FirstOrDefault();
                        if (entity != null)
                            Game141HelperComponent.ReplaceEntityId(_reelsEngine, _iconResourceProvider, entity,
                                _gameStateMachine.CurrentResponse.ViewReels[CurrentPosition][reel]);
                    }
                }, true
            );
        }

        /// <summary>
        /// The counter's parity picks which text field leads and which final state plays. Both
        /// "icon_txt" and "icon_txt_new" end up holding the value. The counter is not advanced.
        /// </summary>
        private AbstractAction UpdateMultiplierFinal(int value) {
            return new LazyAction(
                () => {
                    if (UpdateCounter % 2 == 0) {
                        return new SequenceAction(
                            new FuncIntervalAction(() => DrawMultiplierNew(value), true),
                            new ChangeStateAndWaitDurationAction(Node, "wild_mult_update_final_2"),
                            new FuncIntervalAction(() => DrawMultiplier(value), true)
                        );
                    } else {
                        return new SequenceAction(
                            new FuncIntervalAction(() => DrawMultiplier(value), true),
                            new ChangeStateAndWaitDurationAction(Node, "wild_mult_update_final_1"),
                            new FuncIntervalAction(() => DrawMultiplierNew(value), true)
                        );
                    }
                }
            );
        }

        /// <summary>
        /// The counter is read lazily, when the action runs, so the parity matches the updates that
        /// have already played. An even count writes "icon_txt_new" and plays update_1. An odd
        /// count writes "icon_txt" and plays update_2. This alternates between the two text fields.
        /// </summary>
        private AbstractAction UpdateMultiplier(int value) {
            return new LazyAction(
                () => {
                    AbstractAction action;
                    if (UpdateCounter % 2 == 0) {
                        action = new SequenceAction(
                            new FuncIntervalAction(() => Node.FindById<BitmapTextNode>("icon_txt_new").Text = value.ToString(), true),
                            new ChangeStateAndWaitDurationAction(Node, "wild_mult_update_1")
                        );
                    } else {
                        action = new SequenceAction(
                            new FuncIntervalAction(() => DrawMultiplier(value), true),
                            new ChangeStateAndWaitDurationAction(Node, "wild_mult_update_2")
                        );
                    }
                    UpdateCounter++;
                    return action;
                }
            );
        }

        /// <summary>
        /// Each step is built only when it runs. SetValues fills NextPosition and related values
        /// for this wild. When it gives -1, the cycle ends and the multiplier bookkeeping is reset
        /// for the next cycle. Otherwise the move and the multiplier updates run in parallel,
        /// followed by another lazily built step.
        /// </summary>
        public AbstractAction MoveWildInCycle() {
            return new LazyAction(() => {
                _valueProvder.SetValues(this);
                if (NextPosition == -1) {
                    _isFirstTravel = true;
                    FinalMultiplier = 0;
                    UpdateCounter = 0;
                    return new EmptyIntervalAction(0);
                }


                var updateAction = (AbstractAction)new EmptyIntervalAction(0);
                if (IsMultiplier) {
                    updateAction = UpdateMultiplier();
                }
                return new SequenceAction(
                    new ParallelAction(
                        MoveToNext(),
                        updateAction
                    ),
                    MoveWildInCycle()
                );
            });
        }

        /// <summary>
        /// The scene is detached and set back to its "default" state and unit scale, then hidden
        /// and disposed. The wild cannot be used after this.
        /// </summary>
        public void Remove() {
            Node.Parent.RemoveChild(Node, ComponentRemoveMode.Remove);
            Node.StateMachine.SendEvent(new ParamEvent<string>("default"));

            Node.TransformModel.Scale = new Vector2D(1f, 1f);
            Node.Visible = false;
            Node.Dispose();
        }

        public int CurrentPosition { get; set; }

        /// <summary>
        /// The number of reels between the current and next position, in either direction. For
        /// example, 4 to 1 gives 3.
        /// </summary>
        private int Distance => Math.Abs(CurrentPosition - NextPosition);

        public int CurrentMultiplier { get; set; }

        public int FinalMultiplier { get; set; }
        public int UpdateCounter { get; private set; }
        public Node Node { get; set; }

        public bool IsMultiplier { get; }
    

    public int NextPosition { get; set; }

        /// <summary>
        /// Builds MaxDistance updates, each a random value different from the one before. When
        /// FinalMultiplier is set, the last update shows it. CurrentMultiplier is set to the last
        /// value when the method builds the actions, not when they play. With MaxDistance 0, an
        /// empty action is returned.
        /// </summary>
        private AbstractAction UpdateMultiplier() {
            var prevMult = CurrentMultiplier;
            var actions = new List<AbstractAction>();
            var maxDistance = MaxDistance;
            for (var i = 0; i < maxDistance; i++) {
                var mult = _multGenerator.GetRandomMult(prevMult);
                if (i == maxDistance - 1 && FinalMultiplier != 0) {
                    // If the value being shown already equals the final one, a different random
                    // value is shown first, so the final update is a visible change. For example,
                    // with previous 5 and final 5, a random 7 is shown and then 5, which adds one
                    // extra update.
                    if (mult != FinalMultiplier && FinalMultiplier == prevMult) {
                        actions.Add(UpdateMultiplier(mult));
                        actions.Add(UpdateMultiplierFinal(FinalMultiplier));
                    } else {
                        actions.Add(UpdateMultiplierFinal(FinalMultiplier));
                    }
                    mult = FinalMultiplier;
                } else {
                    actions.Add(UpdateMultiplier(mult));
                }

                prevMult = mult;
            }

            CurrentMultiplier = prevMult;
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// The move takes Distance slots and is padded by the remaining MaxDistance minus Distance
        /// slots. Every wild's step therefore lasts MaxDistance slots. For example, MaxDistance 3,
        /// Distance 1 and a 500 ms slot give a 500 ms move and a 1000 ms wait.
        /// </summary>
        private AbstractAction MoveToNext() {
            var movingDuration = Distance * _singleReelTravelDuration;
            var afterMovingDuration = (MaxDistance - Distance) * _singleReelTravelDuration;
            var currentPosition = ReelToPosition(CurrentPosition);
            var nextPosition = ReelToPosition(NextPosition);


            // The time curve f²/(2(f²−f)+1) eases in and out. It gives 0 at f = 0, 0.5 at f = 0.5
            // and 1 at f = 1.
            InterpolateIntervalAction<Vector2D> moveToAction = new InterpolateIntervalAction<Vector2D> {
                Duration = movingDuration,
                StartValue = currentPosition,
                EndValue = nextPosition,
                InterpolateFunction = Vector2D.LinearInterpolation,
                TimeFunction = f => (f * f) / (2 * (f * f - f) + 1)
            };
            // Each interpolated value is written to the scene's position as the move advances.
            moveToAction.ValueChange += movePos => {
                Node.TransformModel.Position = movePos;
            };

            // CurrentPosition changes only after the move ends, so Distance and ReelToPosition
            // still use the start reel while the action is built. The moving sound starts and
            // stops only for a wild created with playSound.
            return new SequenceAction(
                new FuncIntervalAction(() => {
                    if (_playSound)
                        _reelSoundModel.GetSoundInstance("wild_moving")?.Play("");
                }, true),
                moveToAction,
                new FuncIntervalAction(() => { CurrentPosition = NextPosition; }, true),
                new EmptyIntervalAction(afterMovingDuration),
                new FuncIntervalAction(() => {
                    if (_playSound)
                        _reelSoundModel.GetSoundInstance("wild_moving")?.Stop("");
                }, true)
            );
        }

        public AbstractAction OnBeginFreeSpinsPopup() {
            return new EmptyIntervalAction(0);
        }
    }
}
