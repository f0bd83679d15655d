/*
 * Builds the timed action chains that collect prize symbols from the reels into the total win
 * display after a spin, in the base game and in free spins. The public entry points check the
 * current response's free-spin event and name to pick a branch. Collect takes the "SymbolPrice"
 * groups that carry wins and plays the "win" animation on the connected positions. GroupCollect
 * then splits the prizes into runs by subtype: credit runs fly money scenes to the HUD, and
 * jackpot runs show a popup one prize after another. For each prize, ApplyWin decides how the win
 * counter moves by comparing the free-spin total with this spin's total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    class Game190CollectComponent : ExtendedSlotGameComponentProvider
    {
        /// <summary>
        /// Resolves the services it needs from the container. It loads the feature scene only to
        /// read the duration of its "anim" state, then hides and disposes the scene, so nothing of
        /// it stays on screen.
        /// </summary>
        public Game190CollectComponent(ServiceContainer container) : base(container)
        {
            
            
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _totalWinControllerProvider = container.GetService<ITotalWinControllerProvider>();
            _jackPotPopupProvider = container.GetService<ISelectiveJackPotPopupProvider>();
            // The engine must be a MultiSceneReelsEngineV2, because this direct cast throws for
            // any other engine type.
            _reelsEngine = (MultiSceneReelsEngineV2)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            // The "as" cast yields null if the registered params are not ReelsSlotGameParams, and
            // every later LongIcons lookup depends on it.
            _slotParams = container.GetService<IGameParams>() as ReelsSlotGameParams;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _constansts = container.GetService<Game190Constants>();
            _regularSpinSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            const string sceneName = "feature.scene";
            var scene = _flyActionHelper.LoadSceneToSlot(sceneName, drawOrder: 100000);
            _animDuration = scene.GetStateDuration("anim");

            scene.TransformModel.Scale = new Vector2D(1,1);
            scene.Visible = false;
            scene.Dispose();
        }

        private IFlyActionHelper _flyActionHelper;
        private ITotalWinControllerProvider _totalWinControllerProvider;
        private readonly ISelectiveJackPotPopupProvider _jackPotPopupProvider;
        private readonly MultiSceneReelsEngineV2 _reelsEngine;
        private readonly ReelsSlotGameParams _slotParams;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly Game190Constants _constansts;
        private readonly IReelSoundModel _regularSpinSoundModel;
        /// <summary>
        /// Length of the feature scene's "anim" state. CreditGroupToAction uses it as the interval
        /// when it combines credit prizes.
        /// </summary>
        private readonly int _animDuration;

        /// <summary>
        /// Returns the two halves of a money fly to the HUD. Callers run Item1, then the win
        /// update, then Item2.
        /// </summary>
        public Tuple<AbstractAction, AbstractAction> AnimateCreditPrizeAction(SpecialSymbolGroup symbolPrize)
        {
            var icon = _slotParams.LongIcons.FirstOrDefault(longIcon => longIcon.IconIndex == symbolPrize.SymbolId);
            var reel = symbolPrize.FirstPosition;
            Tuple<AbstractAction, AbstractAction> result;

            if (icon != null)
            {
                var reelId = _reelsEngine.GetReelByPosition(reel);
                var lineId = _reelsEngine.GetLineByPosition(reel);
                var iconCenter = _flyActionHelper.GetIconCenterPossitionOffset();
                var position = _reelsEngine.GetPosition(reelId, lineId + icon.Length / 2);
                Vector2D animPosition;
                if (icon.Length % 2 == 0)
                {
                    animPosition = _flyActionHelper.GetStartMovingScenePosition(position, new Vector2D(iconCenter.X, 0));
                }
                else
                {
                    animPosition = _flyActionHelper.GetStartMovingScenePosition(position, iconCenter);
                }
                result =  _flyActionHelper.CollectFromMachineHolderToHud(animPosition, symbolPrize.TotalJackPotWin.Value, false, true, featureSceneName: "feature.scene");
            }
            else
            {
                result = _flyActionHelper.CollectSceneOnIconToHud(reel, symbolPrize.TotalJackPotWin.Value, false, true, "feature.scene");
            }

            return new Tuple<AbstractAction, AbstractAction>(result.Item1, new SequenceAction(new EmptyIntervalAction(0), result.Item2));
        }

        public AbstractAction AnimateJackpotPrizeAction(SpecialSymbolGroup symbolPrize)
        {
            // The popup is built from the whole current response through the Game184 selective
            // controller, so this cast must succeed for the controller in use.
            return (_jackPotPopupProvider.Controller as Game184.Jackpot.SelectiveMultiJackpotPopupController).BuildManualPopupAction(GameStateMachine.CurrentResponse);
        }

        /// <summary>
        /// Win update for free-spin games whose name contains "2". difTotalWin is the amount from
        /// earlier free spins, and a value under 0.1 means the whole free-spin total came from this
        /// spin.
        /// </summary>
        private AbstractAction ApplyFG2Win(SpecialSymbolGroup symbolPrize, SpecialSymbolGroup firstPrize)
        {
            var winLineSum = GetSpecialSymbolsByMarker(CurrentResponse, "WinLineSumWin").First().TotalJackPotWin.Value;
            var totalWinController = _totalWinControllerProvider.Controller;

            var difTotalWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - (CurrentResponse.TotalWin);

            var isOnlyJbWin = difTotalWin < 0.1;

            if (isOnlyJbWin)
            {
                // With no line win either, the prize is counted like a regular free-spin prize.
                if (winLineSum < 0.1)
                {
                    return ApplyFsWin(symbolPrize, firstPrize);
                }
                else
                {
                    
                    // Counts up from the line-win sum by the prize's running value.
                    return new FuncIntervalAction(() => {
                        totalWinController.AddCurrentWin(winLineSum,symbolPrize.PositionsWin[0].Value,600);
                    },true);
                   
                }
                
            }
            else
            {
                
                // Starts from the earlier free-spin total and adds the prize value plus the line
                // sum. For example, with a free-spin total of 50, a spin total of 20, a prize of 5
                // and a line sum of 3, the call is AddCurrentWin(30, 8).
                return new FuncIntervalAction(() => {
                    totalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin,
                        symbolPrize.PositionsWin[0].Value + winLineSum,600);
                }, true);
            }
        }

        /// <summary>
        /// Routing: a free spin whose event is not "started" and whose name contains "2" goes to
        /// the FG2 rule, and any other such free spin goes to the free-spin rule. Base-game spins
        /// and the spin that starts free spins use the base-game rule.
        /// </summary>
        public AbstractAction ApplyWin(SpecialSymbolGroup symbolPrize, SpecialSymbolGroup firstPrize)
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                if (CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
                {
                    return ApplyFG2Win(symbolPrize, firstPrize);
                }
                return ApplyFsWin(symbolPrize, firstPrize);
            }
            return ApplyBgWin(symbolPrize, firstPrize);
        }

        /// <summary>
        /// PositionsWin[0] holds the running total after each prize. The first prize shows its own
        /// value. A later prize adds its running total minus the first one, so with a first prize
        /// of 10 and a later running total of 25 the call is AddCurrentWin(10, 15).
        /// </summary>
        public AbstractAction ApplyBgWin(SpecialSymbolGroup symbolPrize, SpecialSymbolGroup firstPrize)
        {
            var totalWinController = _totalWinControllerProvider.Controller;

            if (symbolPrize.Equals(firstPrize))
            {
                return new FuncIntervalAction(() => { totalWinController.ShowTotalWin(firstPrize.PositionsWin[0].Value,600); }, true);
            }
            else
            {
                return new FuncIntervalAction(() =>
                {
                    var fp = firstPrize.PositionsWin[0].Value;
                    totalWinController.AddCurrentWin(fp, (symbolPrize.PositionsWin[0].Value - fp),600);
                }, true);
            }
        }

        private AbstractAction ApplyFsWin(SpecialSymbolGroup symbolPrize, SpecialSymbolGroup firstPrize)
        {
            var totalWinController = _totalWinControllerProvider.Controller;

            var difTotalWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - (CurrentResponse.TotalWin);
            
            var isOnlyJbWin = difTotalWin < 0.1;

            // If earlier free spins added nothing, this works like the base-game rule. Otherwise
            // the prize's running value is added on top of the earlier free-spin total.
            if (isOnlyJbWin)
            {
                if (symbolPrize.Equals(firstPrize))
                {
                    return new FuncIntervalAction(() => {totalWinController.ShowTotalWin(firstPrize.PositionsWin[0].Value,600); }, true);
                }
                else
                {
                    return new FuncIntervalAction(() => {
                        totalWinController.AddCurrentWin(firstPrize.PositionsWin[0].Value,
                            symbolPrize.PositionsWin[0].Value - firstPrize.PositionsWin[0].Value,600);
                    }, true);
                }
            }
            else
            {
                return new FuncIntervalAction(() => {
                    totalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin,
                        symbolPrize.PositionsWin[0].Value,600);
                }, true);
            }
        }

        /// <summary>
        /// Skips fake responses and running free spins, which CollectFreeSpins and CollectFG2
        /// handle instead.
        /// </summary>
        public AbstractAction CollectBaseGame() {
            if (CurrentResponse.IsFakeResponse)
            {
                return new EmptyIntervalAction(0);
            }
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
                return new EmptyIntervalAction(0);
            else return Collect();
        }

        /// <summary>
        /// Only regular free-spin games show the final total here. For games whose name contains
        /// "2", CollectFG2 shows that total right after its own collect.
        /// </summary>
        public AbstractAction ApplyFGFinalWin() {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                if (CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
                {
                    return new EmptyIntervalAction(0);
                }
                return ApplyFreeSpinsFinalWin();
            }
            return new EmptyIntervalAction(0);
        }

        public AbstractAction ApplyFreeSpinsFinalWin() {
            return new FuncIntervalAction(() => {
                var totalWinController = _totalWinControllerProvider.Controller;
                totalWinController.ShowTotalWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value,600);
            }, true);            
        }
        /// <summary>
        /// The "WinLineSumWin" group is read when the action is built, and First throws if the
        /// response has none. The earlier-total check runs only when the action plays.
        /// </summary>
        private AbstractAction ApplyWinLinesFG2()
        {

            var totalWinController = _totalWinControllerProvider.Controller;

            var winLineSum = GetSpecialSymbolsByMarker(CurrentResponse, "WinLineSumWin").First();

            return new FuncIntervalAction(() =>
            {
                var difTotalWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() - (CurrentResponse.TotalWin);
            
                var isOnlyJbWin = difTotalWin < 0.1;

                // If this spin alone makes up the free-spin total, the display is set straight to
                // the line-win sum. Otherwise the line sum is added to the earlier total.
                if (isOnlyJbWin)
                {
                    totalWinController.ShowTotalWin(winLineSum.TotalJackPotWin.Value,600);
                }
                else
                {
                    totalWinController.AddCurrentWin(CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin, winLineSum.TotalJackPotWin.Value, 600);
                }
            
            },true);
        }
        
        /// <summary>
        /// For free spins whose name lacks "2", this adds the rest of the spin win after the prizes
        /// have been collected. It does nothing when the line sum is under 0.1 or no prize group
        /// has wins.
        /// </summary>
        public AbstractAction ApplyWinLinesFG()
        {
            if (CurrentResponse.IsFreeSpins && !CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
            {
                var winLineSum = GetSpecialSymbolsByMarker(CurrentResponse, "WinLineSumWin").First().TotalJackPotWin.Value;
                if (winLineSum < 0.1)
                {
                    return new EmptyIntervalAction(0);
                }

                var jbSymb = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice").FirstOrDefault(
                    group => group.PositionsWin != null);

                if (jbSymb != null)
                {
                    return new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            var totalWinController = _totalWinControllerProvider.Controller;

                            var difTotalWin = CurrentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault() -
                                              (CurrentResponse.TotalWin);

                            var isOnlyJbWin = difTotalWin < 0.1;

                            // When only this spin counts, the display goes from the first prize's
                            // running value up to the spin total. For example, a running value of
                            // 12 and a spin total of 20 give AddCurrentWin(12, 8).
                            if (isOnlyJbWin)
                            {
                                var symb = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice")
                                    .Where(group => group.PositionsWin != null).First();
                                totalWinController.AddCurrentWin(symb.PositionsWin[0].Value,
                                    CurrentResponse.TotalWin - symb.PositionsWin[0].Value, 600);
                            }
                            else
                            {
                                // Otherwise the whole spin total is added on top of the earlier
                                // free-spin total.
                                totalWinController.AddCurrentWin(
                                    CurrentResponse.FreeSpinsInfo.TotalWin.Value - CurrentResponse.TotalWin,
                                    CurrentResponse.TotalWin, 600);
                            }
                        }, true),
                        new EmptyIntervalAction(600));

                }
            }

            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// In free-spin games whose name contains "2", only the line wins are applied here. Their
        /// prizes are collected by CollectFG2 together with the final total.
        /// </summary>
        public AbstractAction CollectFreeSpins()
        {
            if (CurrentResponse.IsFakeResponse)
            {
                return new EmptyIntervalAction(0);
            }
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                if(CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
                {
                    return ApplyWinLinesFG2();
                }
                return new SequenceAction(Collect());
            }
            return new EmptyIntervalAction(0);
        }
        
        /// <summary>
        /// Turns off reel fade first, then collects, then shows the final free-spin total.
        /// </summary>
        public AbstractAction CollectFG2()
        {
            if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started" && CurrentResponse.FreeSpinsInfo.Name.Contains("2"))
            {
                return new SequenceAction(Collect(true),ApplyFreeSpinsFinalWin());
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Returns an empty action for fake responses or when no prize group has wins. This also
        /// guarantees that GroupCollect gets a non-empty list.
        /// </summary>
        private AbstractAction Collect(bool disbaleFade = false)
        {
            if (CurrentResponse.IsFakeResponse)
            {
                return new EmptyIntervalAction(0);
            }
            var symbolWins = GetSpecialSymbolsByMarker(CurrentResponse, "SymbolPrice").Where(group => group.PositionsWin != null).ToList();
            if (symbolWins.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            var totalWinController = _totalWinControllerProvider.Controller;
            var defaultActions = new List<AbstractAction>();
            if (disbaleFade)
            {
                defaultActions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false), true));
            }
            // Stays 0 when no positions exist, so the wait between starting and stopping the win
            // animations then takes no time.
            var symbolLengthMax = 0;
            
            // If no "Connected"/"Final" group exists, no positions play the win animation.
            var positions = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Connected", "Final").FirstOrDefault()?.Positions ?? new List<int?>();
            var animName = "win";
            var animationActionsStart = new List<AbstractAction>();
            var animationActionsEnd = new List<AbstractAction>();
            foreach (var winPosition in positions)
            {
                // The wait length comes from icon 46's "win" duration, whatever icon sits at each
                // position.
                symbolLengthMax = Math.Max(_reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(46, animName),symbolLengthMax);
                animationActionsStart.Add(new FuncIntervalAction(() => _reelsEngine.IconAnimationHelper.StartAnimOnIcon(winPosition.Value,
                    animName, false), true));
                animationActionsEnd.Add(new FuncIntervalAction(() =>
                    _reelsEngine.IconAnimationHelper.StopAnimOnIcon(winPosition.Value, animName, false),
                    true));
            }
            // Stopping the sound before playing it restarts the sound if it is still running from
            // an earlier collect.
            var regularSpinSoundInstance = _regularSpinSoundModel.GetSoundInstance("prize_win");
            defaultActions.Add(new SequenceAction(
                new StopSoundAction(regularSpinSoundInstance),
                new PlaySoundAction(regularSpinSoundInstance),
                new ParallelAction(animationActionsStart),
                new EmptyIntervalAction(symbolLengthMax),
                new ParallelAction(animationActionsEnd)));
            
            
            // Makes the flight path curve, as a quadratic Bezier whose control point is at the
            // horizontal midpoint and at the end's height. It is set before GroupCollect builds
            // the fly actions.
            _flyActionHelper.InterpolationFunction = (start, end, value) => Vector2D.SquaredBezieInterpolation(start, new Vector2D((start.X + end.X) / 2, end.Y), end, value);
            
            defaultActions.Add(GroupCollect(symbolWins));
            // Switches back to straight-line flights once the group collection has played.
            defaultActions.Add(new FuncIntervalAction(() =>
            {
                _flyActionHelper.InterpolationFunction = Vector2D.LinearInterpolation;
            }, true));

            defaultActions.Add(new EmptyIntervalAction(600));

            

            return defaultActions.ToSequence();
        }

        /// <summary>
        /// Each credit prize plays its icon's "collect" animation in parallel with its money fly
        /// and win update.
        /// </summary>
        private AbstractAction CreditGroupToAction(SpecialSymbolGroup firstPrize,
            List<SpecialSymbolGroup> prizes)
        {
            var actions = new List<AbstractAction>();
            foreach (var symbolPrize in prizes)
            {
                var winAction = ApplyWin(symbolPrize, firstPrize);
                var animName = "collect";
                // Long icons keep their animation under the symbol id times 100, for example 700
                // for symbol 7.
                var symbolId = _slotParams.LongIcons.Any(longIcon => longIcon.IconIndex == symbolPrize.SymbolId.Value)
                    ? symbolPrize.SymbolId.Value * 100
                    : symbolPrize.SymbolId.Value;
                var prizeAnimation = new SequenceAction(
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StartAnimOnIcon(symbolPrize.FirstPosition, animName, false), true),
                    new EmptyIntervalAction(
                        _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(symbolId, animName)),
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StopAnimOnIcon(symbolPrize.FirstPosition, animName, false), true));
                var moneyAnimations = AnimateCreditPrizeAction(symbolPrize);
                actions.Add(new ParallelAction(prizeAnimation,
                    new SequenceAction(moneyAnimations.Item1, winAction, moneyAnimations.Item2)));
            }

            // The per-prize actions are combined by ToParallelWithInterval, with the feature
            // scene's anim duration as the interval.
            return actions.ToParallelWithInterval(_animDuration);
        }

        /// <summary>
        /// Jackpot prizes play strictly one after another. Each one runs its icon animation, the
        /// jackpot popup and its win update in parallel.
        /// </summary>
        private AbstractAction JackpotGroupToAction(SpecialSymbolGroup firstPrize,
            List<SpecialSymbolGroup> prizes)
        {
            var actions = new List<AbstractAction>();
            var animName = "collect";
            var animNameJackpot = "collect_jackpot";
            foreach (var symbolPrize in prizes)
            {
                var winAction = ApplyWin(symbolPrize, firstPrize);
                
                var symbolId = _slotParams.LongIcons.Any(longIcon => longIcon.IconIndex == symbolPrize.SymbolId.Value)
                    ? symbolPrize.SymbolId.Value * 100
                    : symbolPrize.SymbolId.Value;
                // An icon uses "collect_jackpot" only when that animation has a positive duration.
                // Otherwise it falls back to "collect".
                var isJackpotCollapseAnimation = _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(symbolId, animNameJackpot) > 0;
                var curAnimName = isJackpotCollapseAnimation ? animNameJackpot : animName;
                var prizeAnimation = new SequenceAction(
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StartAnimOnIcon(symbolPrize.FirstPosition, curAnimName, false), true),
                    new EmptyIntervalAction(
                        _reelsEngine.IconAnimationHelper.GetAnimDurationByIconId(symbolId, curAnimName)),
                    new FuncIntervalAction(() =>
                        _reelsEngine.IconAnimationHelper.StopAnimOnIcon(symbolPrize.FirstPosition, curAnimName, false), true));
                actions.Add(new ParallelAction(prizeAnimation,AnimateJackpotPrizeAction(symbolPrize), winAction));
            }

            return actions.ToSequence();
        }

        private AbstractAction GroupCollect(List<SpecialSymbolGroup> prizes)
        {
            // The first prize of the whole list, not of each run, is the baseline that ApplyWin
            // uses for every later increment.
            var firstPrize = prizes[0];
            var actions = new List<AbstractAction>();
            foreach (var group in GroupByType(prizes))
            {
                // Any subtype other than "Credit" takes the jackpot path.
                actions.Add(group.Item1 == "Credit" ? CreditGroupToAction(firstPrize, group.Item2) : JackpotGroupToAction(firstPrize, group.Item2));
            }

            return actions.ToSequence();
        }

        /// <summary>
        /// Groups only runs of the same subtype that sit next to each other, and keeps the original
        /// order. For example, Credit, Credit, Mini, Credit gives three groups: two Credits, then
        /// Mini, then Credit. An empty input gives an empty list.
        /// </summary>
        private List<Tuple<string, List<SpecialSymbolGroup>>> GroupByType(List<SpecialSymbolGroup> prizes)
        {
            var result = new List<Tuple<string, List<SpecialSymbolGroup>>>();
            if (prizes.Count == 0) return result;
            var curType = prizes[0].SubType;
            var currentPrizes = new List<SpecialSymbolGroup> {prizes[0]};
            for (var i = 1; i < prizes.Count; i++)
            {
                if (prizes[i].SubType == curType)
                {
                    currentPrizes.Add(prizes[i]);
                }
                else
                {
                    result.Add(new Tuple<string, List<SpecialSymbolGroup>>(curType, currentPrizes));
                    curType = prizes[i].SubType;
                    currentPrizes = new List<SpecialSymbolGroup> {prizes[i]};
                }
            }
            // The last open run is added after the loop, because the loop only closes a run when
            // the subtype changes.
            result.Add(new Tuple<string, List<SpecialSymbolGroup>>(curType, currentPrizes));

            return result;
        }
    }
}
