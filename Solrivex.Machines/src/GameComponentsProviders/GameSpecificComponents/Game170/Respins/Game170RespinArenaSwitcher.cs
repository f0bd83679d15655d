/*
 * Drives the respin (free-respin) presentation of the reel area: it picks a grid layout and a
 * number of visible respin counters from the red-rocket feature in the current spin response,
 * keeps those counters' text in step with the response, and, once every counter reaches zero,
 * builds the prize-collection sequence. All decisions read `_gameStateMachine.CurrentResponse`, so
 * each public method reflects whichever response is current when it is called. `_currentState`
 * remembers the applied layout so that repeated switch calls are no-ops until
 * `SwitchToRegularSpin` clears it. The collection path groups prize positions into four grid
 * quadrants, flies a scene from each icon to the footer total-win holder, adds each win to the
 * total in order, and shows a jackpot popup per quadrant when the response carries one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.JackpotPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game170RespinArenaSwitcher : FlyActionHelper
    {
        private readonly Game170AreaSwitcher _uiSwitcher;
        private readonly ServiceContainer _container;
        private readonly ExtendedGameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly ReelsEngine _reelsEngine;
        private readonly ScissorIconsNode _scissorIconsNode;
        private readonly Node _iconsNode;
        private readonly Node _root;
        private readonly Game170SelectiveJackpotPopupController _jackPotPopupProvider;
        /// <summary>
        /// Resolved lazily on first use of `TotalWinController` and then cached, so the provider is
        /// looked up only once.
        /// </summary>
        private ITotalWinController _totalWinController;
        private ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

        /// <summary>
        /// Layout last applied by `SwitchToRespin`; null means the regular layout is showing, so
        /// the next respin switch always applies its layout and counters.
        /// </summary>
        private Game170RespinUiState? _currentState;
        public Game170RespinArenaSwitcher(
            ServiceContainer container,
            Game170AreaSwitcher uiSwitcher) : base(container)
        {
            _uiSwitcher = uiSwitcher;
            _container = container;
            // The `as` casts yield null when a service has a different concrete type; of these
            // fields, only `_scissorIconsNode` is later accessed with null-conditional calls.
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine as ExtendedGameStateMachine<ISpinResponse>;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _scissorIconsNode = container.GetService<IIconsNodeProvider>().StaticIconsNode as ScissorIconsNode;
            // Respin counter nodes are looked up under this node by id, with the suffixes 0 to 3.
            _iconsNode = container.GetService<ISlotGame>().GameNode.FindById("icons_stm");
            _root = container.GetService<ISlotGame>().GameNode;
            _jackPotPopupProvider = (container.GetService<ISelectiveJackPotPopupProvider>() as Game170SelectiveJackPotPopupProvider).ControllerPopup;
        }

        /// <summary>
        /// Maps the red-rocket feature to a layout and a counter count: Disable and any other value
        /// give Regular3x5 with 1 counter, Enable gives Area6x5 with 2, and EnableBig gives
        /// Area6x10 with 4.
        /// </summary>
        private AbstractAction SwitchToRespin()
        {
            var response = _gameStateMachine.CurrentResponse;
            // Outside a free-respin group nothing is switched and an empty action is returned.
            if (!IsRespin()) return new EmptyIntervalAction();

            var featureGroup = Game170ResponseHelper.GetFeatureActiveGroup(response);
            var redRocketFeature = Game170ResponseHelper.GetRedRocketFeatureType(featureGroup);
            var current = Game170RespinUiState.Regular3x5;
            var availableRockets = 1;

            switch (redRocketFeature)
            {
                case FeatureType.Disable:
                    break;

                case FeatureType.Enable:
                    current = Game170RespinUiState.Area6x5;
                    availableRockets = 2;
                    break;

                case FeatureType.EnableBig:
                    current = Game170RespinUiState.Area6x10;
                    availableRockets = 4;
                    break;

                default:
                    break;
            }

            // The same layout is not re-applied, so counters are not re-shown and the rasterizer
            // descriptions are not rebuilt on every spin within one respin round.
            if (_currentState == current) return new EmptyIntervalAction();

            var counterValues = GetCounterValues(response);
            // Used for any counter without an entry in the RespinsLeftGroup positions; a null
            // Count becomes 0.
            var defaultCounterValue = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            for (var i = 0; i < availableRockets; i++)
            {
                var respinCounterNode = _iconsNode.FindById("respin_counter_stm_" + i);
                respinCounterNode.StateMachine.SwitchToState("counter_show");

                var respinCounterTextNode = respinCounterNode.FindById<BitmapTextNode>("respin_counter_txt");

                // Example: with 4 rockets and positions [3, 2], counters 0 and 1 show 3 and 2,
                // while counters 2 and 3 show the free-spins group count.
                var value = defaultCounterValue;
                if (i < counterValues.Count)
                {
                    value = counterValues[i].GetValueOrDefault();
                }

                respinCounterTextNode.Text = value.ToString();
            }

            // State is recorded before the UI switch so later calls in the same round hit the
            // early return above.
            _currentState = current;
            _uiSwitcher.SwitchUi(current);

            // After an empty interval action of 10, the scissor icon descriptions are cleared and
            // regenerated, presumably to fit the layout that was just switched to.
            return new SequenceAction(
                new EmptyIntervalAction(10),
                new FuncIntervalAction(() =>
                    {
                        _scissorIconsNode?.ClearDescriptions();
                        _scissorIconsNode?.GenerateRasterizerDescriptions();
                    })
            );
        }

        /// <summary>
        /// Free-spin entry and recovery both rebuild the respin layout from the current response.
        /// </summary>
        public AbstractAction SwitchToFreeSpin()
        {
            return SwitchToRespin();
        }

        public AbstractAction SwitchToFreeSpinRecovery()
        {
            return SwitchToRespin();
        }

        public void SwitchToRegularSpin()
        {
            // When the current response has an error level, the respin layout and counters are
            // left as they are.
            if (_gameStateMachine.CurrentResponse.ErrorLevel != ErrorLevel.None) return;

            // Clearing the remembered state makes the next respin switch apply its layout again.
            _currentState = null;

            // All four counter nodes are hidden regardless of how many were shown, since the
            // largest layout uses four.
            for (var i = 0; i < 4; i++)
            {
                var respinCounterNode = _iconsNode.FindById("respin_counter_stm_" + i);
                respinCounterNode.StateMachine.SwitchToState("counter_hide");
            }

            _uiSwitcher.SwitchUi(Game170RespinUiState.Regular3x5);
        }

        /// <summary>
        /// Writes the response's counter values into the counter texts; unlike `SwitchToRespin` it
        /// touches only counters that have an entry, so no default value is used.
        /// </summary>
        public AbstractAction UpdateCounterValue()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!IsRespin()) return new EmptyIntervalAction();

            var counterValues = GetCounterValues(response);

            for (var i = 0; i < counterValues.Count; i++)
            {
                var respinCounterNode = _iconsNode.FindById("respin_counter_stm_" + i);
                var val = counterValues[i].GetValueOrDefault();
                var respinCounterTextNode = respinCounterNode.FindById<BitmapTextNode>("respin_counter_txt");
                respinCounterTextNode.Text = val.ToString();

                // The counter_upd state is entered only for a counter whose "counter" child is
                // visible and whose new value is 3; a missing child yields null, which fails the
                // `== true` test.
                if (respinCounterNode.FindById("counter")?.Visible == true &&
                    val == 3)
                {
                    respinCounterNode.StateMachine.SwitchToState("counter_upd");
                }
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Collection starts only when there is at least one counter and every counter is 0; a null
        /// entry compares unequal to 0 and blocks it. Example: [0, 0] collects, [0, 1] and an empty
        /// list do not.
        /// </summary>
        public AbstractAction CollectPrizesAction()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!IsRespin()) return new EmptyIntervalAction();

            var counterValues = GetCounterValues(response);
            var needCollect = counterValues.Count > 0;
            for (var i = 0; i < counterValues.Count; i++)
            {
                needCollect &= counterValues[i] == 0;
            }

            if (needCollect) return CollectPrizes();
            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Shows each counter one lower than its response value, without changing the counter
        /// states or the response.
        /// </summary>
        public AbstractAction DecreaseCounters()
        {
            var response = _gameStateMachine.CurrentResponse;
            if (!IsRespin()) return new EmptyIntervalAction();

            var counterValues = GetCounterValues(response);

            var defaultCounter = 0;
            var rocketsCount = counterValues.Count;
            // Without a RespinsLeftGroup the counter count comes from the feature type instead
            // (Enable 2, EnableBig 4, otherwise 0, so nothing is updated), and each counter starts
            // from the free-spins group count.
            if (rocketsCount == 0)
            {
                var featureGroup = Game170ResponseHelper.GetFeatureActiveGroup(response);
                var redRocketFeature = Game170ResponseHelper.GetRedRocketFeatureType(featureGroup);
                switch (redRocketFeature)
                {
                    case FeatureType.Disable:
                        break;

                    case FeatureType.Enable:
                        rocketsCount = 2;
                        break;

                    case FeatureType.EnableBig:
                        rocketsCount = 4;
                        break;

                    default:
                        break;
                }

                defaultCounter = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
            }

            for (var i = 0; i < rocketsCount; i++)
            {
                var respinCounterNode = _iconsNode.FindById("respin_counter_stm_" + i);

                var val = defaultCounter;
                if (i < counterValues.Count)
                {
                    val = counterValues[i].GetValueOrDefault();
                }

                val--;

                // A counter already at 0 would become -1; it is skipped so its text keeps the
                // current value. Example: values [3, 0] show 2 and leave the second counter
                // unchanged.
                if (val < 0)
                {
                    continue;
                }

                var respinCounterTextNode = respinCounterNode.FindById<BitmapTextNode>("respin_counter_txt");
                respinCounterTextNode.Text = val.ToString();
            }

            return new EmptyIntervalAction();
        }

        /// <summary>
        /// Builds one sequence: for each quadrant, each prize icon plays its animation, a scene
        /// flies to the total-win holder, the win is added, and then the quadrant's jackpot win, if
        /// any, is shown.
        /// </summary>
        private AbstractAction CollectPrizes()
        {
            var response = _gameStateMachine.CurrentResponse;
            var prizes = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrize").ToList();
            // Passed unchanged to `ResetJackpotValue` when a quadrant jackpot is paid.
            int grandId = 4;
            var prizeActions = new List<AbstractAction>();

            // Quadrant buckets indexed 0 to 3; the index is also matched against the SymbolId of
            // JackPotWin groups below.
            var setsOfReels = new List<List<int>>
            {
                new List<int>(),
                new List<int>(),
                new List<int>(),
                new List<int>()
            };

            foreach (var prize in prizes)
            {
                if (_reelsEngine.GetReelByPosition(prize.FirstPosition) < 5 && _reelsEngine.GetLineByPosition(prize.FirstPosition) < 3) setsOfReels[0].Add(prize.FirstPosition);
                if (_reelsEngine.GetReelByPosition(prize.FirstPosition) < 5 && _reelsEngine.GetLineByPosition(prize.FirstPosition) > 2) setsOfReels[1].Add(prize.FirstPosition);
                if (_reelsEngine.GetReelByPosition(prize.FirstPosition) > 4 && _reelsEngine.GetLineByPosition(prize.FirstPosition) < 3) setsOfReels[2].Add(prize.FirstPosition);
                if (_reelsEngine.GetReelByPosition(prize.FirstPosition) > 4 && _reelsEngine.GetLineByPosition(prize.FirstPosition) > 2) setsOfReels[3].Add(prize.FirstPosition);
            }

            var footerObject = (_container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footerObject.FindById("glowAnimation");
            var totalWinHolder = footerObject.FindById("TotalWinHolder");

            // Running total captured by the closures below; because they run in sequence order,
            // each `AddTotalWin` receives the sum of all wins added so far.
            double totalWin = 0;

            for (int i = 0; i < setsOfReels.Count; i++)
            {
                foreach (var position in setsOfReels[i])
                {
                    var prize = prizes.FirstOrDefault(x => x.FirstPosition == position);

                    // Positions are row-major. Example: with 10 reels, position 23 gives column 3,
                    // row 2.
                    var posX = (int)(position % _reelsEngine.ReelConfig.ReelCount);
                    var posY = (int)(position / _reelsEngine.ReelConfig.ReelCount);
                    var entities = _reelsEngine.EntityCacheHolder.GetAnimationEntities(posX, posY);

                    foreach (var entity in entities)
                    {
                        var jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();

                        // The icon's win value is read when the sequence is built, not when it
                        // plays.
                        double iconWin = entity.Get<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")).NumberValue.GetValueOrDefault();

                        // An icon whose value state contains "JP" also gets the first entry of the
                        // prize's PositionsWin, or 0 when that entry is missing.
                        if (entity.Get<MultiSceneIconValueDescription>(_reelsEngine.EntityEngine.GetComponentIndex("IconValue")).State.Contains("JP"))
                        {
                            iconWin += prize.PositionsWin.FirstOrDefault().GetValueOrDefault();

                        }

                        var featureSceneName = "feature_collect.scene";

                        var destinationHolderPos = GetDestinationMovingScenePosition(totalWinHolder);

                        // The fly scene is loaded from the slot resources rather than the
                        // additional ones, since `loadFromAdditional` is false.
                        var actions = CollectIcon(position, destinationHolderPos, featureSceneName, false);

                        prizeActions.Add(new FuncIntervalAction(() =>
                        {
                           _reelsEngine.StartAnimation(entity, "anim");
                         }));

                        prizeActions.Add(actions.Item1);
                        prizeActions.Add(actions.Item2);

                        // Runs after the fly and cleanup actions, so the win appears only once the
                        // scene has reached the holder. A prize whose SubType contains "jp" also
                        // resets the personal jackpot whose id is its CollectCount.
                        prizeActions.Add(new FuncIntervalAction(() =>
                        {
                            if (jackpotCounterProvider != null && prize.SubType.Contains("jp"))
                            {
                                int id = prize.CollectCount.GetValueOrDefault();

                                (jackpotCounterProvider as Game170SpinningPersonalJackpotCounterProvider).ForceResetJackpotValueInternal(id);
                            }

                            totalWin += iconWin;
                            double val = totalWin;
                            TotalWinController.AddTotalWin(val, iconWin, 600);
                            BaseStateExtension.SwitchToState(animNode.StateMachine, "anim");
                        }));
                        prizeActions.Add(new FuncIntervalAction(() =>
                        {
                            _reelsEngine.StopAnimation(entity, "anim");
                        }));
                    }
                }

                // At most one JackPotWin group is handled per quadrant, the first whose SymbolId
                // equals the quadrant index.
                var symbol = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "JackPotWin" && p.SymbolId == i);
                if (symbol != null)
                {

                    // A per-iteration copy of the loop index; a lambda capturing `i` directly
                    // would read the index's final value, because a C# for-loop variable is shared
                    // across iterations.
                    int currentGroup = i;

                    double iconWin = symbol.TotalJackPotWin.GetValueOrDefault();

                    // The popup is built lazily, when the sequence reaches it, from the symbol
                    // group and that quadrant's positions.
                    var prizePopup = new LazyAction(() =>
                        _jackPotPopupProvider.BuildOnStopPopupAction(symbol, setsOfReels[currentGroup])
                    );

                    // Runs alongside the popup: it waits for the animation length of icon id 11,
                    // then resets the jackpot and adds the jackpot total to the running win.
                    var act = new SequenceAction(
                    new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(11, "anim")),
                    new FuncIntervalAction(() =>
                    {

                        var jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();

                        jackpotCounterProvider.ResetJackpotValue(grandId);
                        totalWin += iconWin;

                        double val = totalWin;
                        TotalWinController.AddTotalWin(val, iconWin, 600);
                    })
                );

                    prizeActions.Add(new ParallelAction(prizePopup, act));
                }
            }

            return new SequenceAction(prizeActions);
        }

        /// <summary>
        /// Returns the show-and-fly sequence and the cleanup sequence separately; the caller queues
        /// them back to back.
        /// </summary>
        private Tuple<AbstractAction, AbstractAction> CollectIcon(int pos, Vector2D destinationHolderPos,
            string featureSceneName, bool loadFromAdditional = true)
        {
            var actions = new List<AbstractAction>();

            var prizeScene = LoadSceneToSlot(featureSceneName, loadFromAdditional);
            var gameNode = _root.FindById("machineHolder");
            // The start point is computed when the actions are built, from the icon holder for
            // this position.
            var position = GetDestinationMovingScenePosition(pos, gameNode);

            actions.Add(new FuncIntervalAction(() =>
            {
                _root.AddChild(prizeScene);
                prizeScene.Visible = true;

                prizeScene.TransformModel.Position = position;
                prizeScene.StateMachine.SwitchToState("anim");
            }));

            var animAction = prizeScene.StateMachine.FindStateById("anim").EnterAction;
            // The fly lasts as long as the scene's anim enter action, or 0 when that action is not
            // an interval action.
            var animActionDuration = (animAction as AbstractIntervalAction)?.Duration ?? 0;

            actions.Add(FlyAnimation(prizeScene, position, destinationHolderPos,
                animActionDuration));


            var removeActions = new List<AbstractAction>
            {
                RemoveCreatedSceneFromSlotAction(prizeScene)
            };

            // After the slot-side removal, the scene is detached from the root, reset to its
            // default state and unit scale, hidden and disposed, so it cannot be replayed.
            removeActions.Add(new FuncIntervalAction(() =>
            {
                _root.RemoveChild(prizeScene);

                prizeScene.StateMachine.SwitchToState("default");

                prizeScene.TransformModel.Scale = new Vector2D(1, 1);
                prizeScene.Visible = false;
                prizeScene.Dispose();
            }));

            return new Tuple<AbstractAction, AbstractAction>(new SequenceAction(actions), new SequenceAction(removeActions));
        }

        /// <summary>
        /// Returns the centre of the icon holder at a grid position, relative to `_root`'s world
        /// position, or a zero vector when no holder has that id.
        /// </summary>
        public Vector2D GetDestinationMovingScenePosition(int position, Node gameNode)
        {
            var posX = position % _reelsEngine.ReelConfig.ReelCount;
            var posY = position / _reelsEngine.ReelConfig.ReelCount;
            var iconHolder = gameNode.FindById($"icon_holder_{posX}_{posY}");

            if (iconHolder == null) return new Vector2D();

            // World parameters are recalculated first so the subtraction uses the current
            // transforms of the holder and root.
            iconHolder.TransformModel.CalculateWorldParams(iconHolder.Parent.TransformModel);
            _root.TransformModel.CalculateWorldParams(_root.Parent.TransformModel);

            var resultPos = iconHolder.TransformModel.WorldPosition - _root.TransformModel.WorldPosition;
            // Half the holder's bounding rect gives its centre offset; it is scaled by the
            // scaleNode scale times the icons node's parent scale before it is added.
            var localPos = new Vector2D(iconHolder.BoundingRect.Width * 0.5f, iconHolder.BoundingRect.Height * 0.5f);

            var gameNodeScale = _iconsNode.Parent.TransformModel.Scale;

            localPos *= _root.FindById("scaleNode").TransformModel.Scale * gameNodeScale;

            return resultPos + localPos;
        }

        /// <summary>
        /// True only when the current response's free-spins group is named "freeRespin"; a null
        /// anywhere in the chain gives false.
        /// </summary>
        private bool IsRespin()
        {
            return _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup?.Name == "freeRespin";
        }

        /// <summary>
        /// The RespinsLeftGroup's Positions are read as the per-rocket counter values; an empty
        /// list is returned when the group is absent.
        /// </summary>
        private static IList<int?> GetCounterValues(ISpinResponse response)
        {
            return response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "RespinsLeftGroup")?.Positions ?? new List<int?>();
        }

    }
}
