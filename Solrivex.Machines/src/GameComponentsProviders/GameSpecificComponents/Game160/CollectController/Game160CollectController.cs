/*
 * Turns a spin response into animation action trees for a slot game's linked prize icons.
 * CollectPrizes plays an activation pass over the positions of a "LinkPosUpdate" group, all at
 * once. It then upgrades each "SymbolPrice" group's icons one group after another.
 * CollectPrizesOnRespinEnd walks the same groups in a different order, plays a collect animation
 * for each icon, flies its value to the footer total-win holder and adds it to a running total on
 * the total win controller. Both methods only build and return actions, so nothing plays or
 * changes on screen until the caller runs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Action = System.Action;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game160.CollectController {
    internal class Game160CollectController : FlyActionHelper, IGame160CollectController {
        private readonly MultiSceneReelsEngineV2 _reelEngine;
        private readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        private readonly IReelSoundModel _reelsSoundModel;
        protected readonly Node _root;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected ITotalWinController TotalWinController {
            // Resolved on first access and cached in the field, so the provider is looked up only
            // once.
            get { return _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller); }
        }

        /// <summary>
        /// Maps draw ids 18 and 19 to the values passed to ResetJackpotValue when such an icon is
        /// collected; other ids reset nothing.
        /// </summary>
        private readonly Dictionary<int, int> _jpIcons = new Dictionary<int, int>() { { 18, 3 }, { 19, 4 } };

        /// <summary>
        /// Resolves all services once; both methods use _reelEngine as a MultiSceneReelsEngineV2
        /// for positions, entities and animations.
        /// </summary>
        public Game160CollectController(ServiceContainer container) : base(container) {
            _container = container;
            _reelsSoundModel = container.GetService<ReelEngine.GameComponentsProviders.IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelEngine = container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineV2;
            _root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
        }

        public AbstractAction CollectPrizes(ISpinResponse response) {

            // When SpecialSymbolGroups is null the null-conditional yields null, and the next line
            // handles that the same as no match.
            var linkActivations = response.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "LinkPosUpdate");

            // Without a link update there is nothing to animate, so a zero-length action is
            // returned instead of null.
            if (linkActivations == null || !linkActivations.Any()) return new EmptyIntervalAction(0);

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var sortedSpecialSymbolGroup = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();
            // Orders groups by the quotient of their first position by ReelCount, then by the
            // remainder. With ReelCount 5, positions 7 (1, 2) and 3 (0, 3) sort as 3 then 7.
            sortedSpecialSymbolGroup.Sort((x, y) => {
                var xStopInd = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var yStopInd = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var xReelStart = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var yReelStart = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xReelStart > yReelStart) {
                    return 1;
                } else if (xReelStart < yReelStart) {
                    return -1;
                } else if (xReelStart == yReelStart) {
                    if (xStopInd > yStopInd) {
                        return 1;
                    } else if (xStopInd < yStopInd) {
                        return -1;
                    } else {
                        return 0;
                    }
                } else {
                    return 0;
                }
            });

            var collectActions = new List<AbstractAction>();
            collectActions.Add(new EmptyIntervalAction(0));
            var activationActions = new List<AbstractAction>();
            // Only the first "LinkPosUpdate" group is used; it exists because Any was checked
            // above. Null positions become 0.
            foreach (var i in linkActivations.FirstOrDefault().Positions) {
                int position = i.GetValueOrDefault();
                var activationEntities = _reelEngine.EntityCacheHolder.GetAnimationEntities(_reelEngine.GetReelByPosition(position), _reelEngine.GetLineByPosition(position), true);
                foreach (var entity in activationEntities) {
                    // Each entity gets its own sequence: start "activate", restart the sound so
                    // overlapping plays don't stack, wait the animation length, then stop it.
                    activationActions.Add(new SequenceAction(new List<AbstractAction>() {
                        new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "activate"), true),
                        new FuncIntervalAction(()=> {
                            _reelsSoundModel.GetSoundInstance("activate")?.Stop("");
                            _reelsSoundModel.GetSoundInstance("activate")?.Play("");
                        }, true),
                        new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "activate")),
                        new FuncIntervalAction(() => _reelEngine.StopAnimation(entity, "activate"), true)
                    }));
                }
            }

            // Groups run one after another in sorted order. The remainder is passed as the reel
            // index and the quotient as the line index.
            foreach (var s in sortedSpecialSymbolGroup) {
                var groupActions = new List<AbstractAction>();
                groupActions.Add(new EmptyIntervalAction(0));
                int index = (int)(s.FirstPosition % _reelEngine.ReelConfig.ReelCount);
                int lineIndex = (int)(s.FirstPosition / _reelEngine.ReelConfig.ReelCount);
                var collectedEntities = _reelEngine.GetReelStopedEntities(index, lineIndex, true);
                foreach (var entity in collectedEntities) {
                    // Regular icons show the group's TotalJackPotWin. Draw ids 15 to 19 instead
                    // use the first PositionsWin value and the "upgrade_bonus" state.
                    double currentEntityWin = s.TotalJackPotWin.GetValueOrDefault();
                    var drawId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    string state = "upgrade";
                    if (drawId == 15 || drawId == 16 || drawId == 17 || drawId == 18 || drawId == 19) {
                        state = "upgrade_bonus";
                        currentEntityWin = s.PositionsWin.FirstOrDefault().GetValueOrDefault();
                        // An icon still in "default" gets its labels set before the animation
                        // starts, so the new value is already visible.
                        if (entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.AnyActiveState("default")) {
                            var labels = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("icon_txt");
                            if (labels != null && labels.Any()) {
                                foreach (var label in labels) {
                                    label.Text = NumberFormatter.FormatLongCoins1K(currentEntityWin, false, 0);
                                }
                            }
                        }
                    }
                    // The animation length is split in two halves, and the labels are rewritten at
                    // the midpoint. For a duration of 1.0, that gives a wait of 0.5, a label
                    // update, then another 0.5.
                    groupActions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, state), true));
                    groupActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, state) / 2));
                    groupActions.Add(new FuncIntervalAction(() => {
                        var labels = entity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode")).FindAllById<BitmapTextNode>("icon_txt");
                        if (labels != null && labels.Any()) {
                            foreach (var label in labels) {
                                label.Text = NumberFormatter.FormatLongCoins1K(currentEntityWin, false, 0);
                            }
                        }
                    }, true));
                    groupActions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, state) / 2));
                    // After stopping, bonus-range icons are switched to "default_bonus" so they
                    // keep that look once the upgrade is over.
                    groupActions.Add(new FuncIntervalAction(() => {
                        _reelEngine.StopAnimation(entity, state);
                        if (drawId == 15 || drawId == 16 || drawId == 17 || drawId == 18 || drawId == 19) {
                            _reelEngine.SwitchIconToState(entity, "default_bonus");
                        }
                    }, true));
                }
                collectActions.Add(new SequenceAction(groupActions));
            }

            // All activations play in parallel first; the per-group upgrade sequence starts only
            // when they have all finished.
            actions.Add(new ParallelAction(activationActions));
            actions.Add(new SequenceAction(collectActions));
            return new SequenceAction(actions);
        }

        public AbstractAction CollectPrizesOnRespinEnd(ISpinResponse response) {
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            var sortedSpecialSymbolGroup = response.SpecialSymbolGroups.Where(x=>x.Type == "SymbolPrice").ToList();
            // The jackpot sum is subtracted from the starting total below, so adding each icon's
            // value back ends on the full total. With a total of 1000 and icon wins of 100 and
            // 200, the display starts at 700 and ends at 1000.
            var jackpotWin = sortedSpecialSymbolGroup.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
            // Unlike CollectPrizes, this orders by the remainder first and the quotient second.
            // With ReelCount 5, positions 7 (remainder 2) and 3 (remainder 3) sort as 7 then 3.
            sortedSpecialSymbolGroup.Sort((x, y) => {
                var xStopInd = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var yStopInd = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var xReelStart = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var yReelStart = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                if (xStopInd > yStopInd) {
                    return 1;
                } else if (xStopInd < yStopInd) {
                    return -1;
                } else if (xStopInd == yStopInd) {
                    if (xReelStart > yReelStart) {
                        return 1;
                    } else if (xReelStart < yReelStart) {
                        return -1;
                    } else {
                        return 0;
                    }
                } else {
                    return 0;
                }
            });
            // Free spins take their total from FreeSpinsInfo; otherwise the response's own
            // TotalWin is used.
            double totalWin = response.IsFreeSpins ? (response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - jackpotWin) : (response.TotalWin - jackpotWin);
            var linkActivations = response.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "Activated");
            var respinsTotalWin = response.SpecialSymbolGroups?.Where(s => !string.IsNullOrEmpty(s.Type) && s.Type == "RespinsTotalWin").FirstOrDefault();
            // A "RespinsTotalWin" group, when present, overrides the base with its TotalJackPotWin
            // minus the same jackpot sum.
            if (respinsTotalWin != null) totalWin = respinsTotalWin.TotalJackPotWin.GetValueOrDefault() - jackpotWin;

            // An "Activated" group adds a 700 pause before the total is shown.
            if (linkActivations.Any()) actions.Add(new EmptyIntervalAction(700));
            actions.Add(new FuncIntervalAction(() => {
                // A zero base clears the win display rather than showing 0; otherwise the base is
                // shown before any icon flies.
                if (totalWin == 0) {
                    TotalWinController.ResetWinState();
                } else {
                    TotalWinController.ShowTotalWin(totalWin, 600);
                }
            }, true));
            // The footer supplies the glow node fired on each collect and the holder used as the
            // fly destination.
            var footer = (_container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footer.FindById("glowAnimation");
            var totalWinHolder = footer.FindById("TotalWinHolder");

            foreach (var s in sortedSpecialSymbolGroup) {
                int index = (int)(s.FirstPosition % _reelEngine.ReelConfig.ReelCount);
                int lineIndex = (int)(s.FirstPosition / _reelEngine.ReelConfig.ReelCount);
                var collectedEntities = _reelEngine.EntityCacheHolder.GetAnimationEntities(index, lineIndex, true);
                foreach (var entity in collectedEntities) {
                    // The provider may be null; the reset below is skipped in that case.
                    var jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
                    var currentEntityWin = s.TotalJackPotWin.GetValueOrDefault();
                    var additionalEntityWin = s.PositionsWin.FirstOrDefault().GetValueOrDefault();
                    // The amount added is always TotalJackPotWin. PositionsWin only decides
                    // whether "collect_bonus" or "collect" is played.
                    var iconWin = currentEntityWin;
                    var drawId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    var destination = GetDestinationMovingScenePosition(totalWinHolder);
                    var move = CollectFromIconToMachineHolderWithStartOffset(s.FirstPosition, destination, GetIconCenterPossitionOffset(), 0, showValueOnScene: false, featureSceneName: "feature.scene", textField: "icon_txt", featureFlyState: "anim");
                    // Bonus-range icons with a nonzero PositionsWin play "collect_bonus"; all
                    // others play "collect".
                    if (additionalEntityWin != 0 && (drawId == 15 || drawId == 16 || drawId == 17 || drawId == 18 || drawId == 19)) actions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "collect_bonus"), true));
                    else actions.Add(new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "collect"), true));
                    // Both parts of the fly result are appended in order, so the icon's value
                    // travels to the holder before the total changes.
                    actions.Add(move.Item1);
                    actions.Add(move.Item2);
                    // totalWin is captured by the closure, so each collect adds to the value left
                    // by the previous one when the actions run, not when they are built. With a
                    // base of 700 and wins of 100 then 200, AddTotalWin receives 800, then 1000.
                    actions.Add(new FuncIntervalAction(() => {
                        if (jackpotCounterProvider != null && _jpIcons.ContainsKey(drawId)) {
                            jackpotCounterProvider.ResetJackpotValue(_jpIcons[drawId]);
                        }
                        totalWin += iconWin;
                        var currentWin = totalWin;
                        TotalWinController.AddTotalWin(currentWin, iconWin, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true));
                    actions.Add(new FuncIntervalAction(()=> {
                        _reelEngine.StopAnimation(entity, "collect");

                        // Same rule as the start: only a bonus-range icon with a nonzero
                        // PositionsWin is switched to "default_bonus".
                        if (additionalEntityWin != 0 && (drawId == 15 || drawId == 16 || drawId == 17 || drawId == 18 || drawId == 19)) {
                            _reelEngine.SwitchIconToState(entity, "default_bonus");
                        }
                    }, true));
                }
            }

            // Everything sits in one sequence, so icons are collected strictly one at a time in
            // sorted order.
            var finishAction = new SequenceAction(actions);
            return finishAction;
        }
    }
}
