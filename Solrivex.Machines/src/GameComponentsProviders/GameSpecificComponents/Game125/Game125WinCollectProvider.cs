/*
 * Runs the collect sequence for prize symbols during free spins, in which prizes fly to the
 * total-win display one after another. Before the reels stop, it rewrites symbol 11 in the
 * response's view reels into a variant picked by each prize's subtype and collect count. When Stop
 * is entered, it builds a timed action chain that does the following for each paid prize: animates
 * the icon, moves a feature scene to the win holder, raises the shown total and resets the jackpot
 * counter; it also counts up plus-spin cells on a respin label. A recovery path hooked into
 * ShortWinLines and EndFreeSpins replays the same collect for SymbolPriceRecovery groups and adds
 * their sum to the response totals once. A jackpot with collect count 4 shows a popup instead of
 * the flight and waits on a task that a close button completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    public class Game125WinCollectProvider : ResponseDependentGameComponentProvider
    {
        protected readonly IIconModel _iconModel;
        protected readonly MultiSceneReelsEngine _reelEngine;
        [NonLazySettable] protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        protected readonly ServiceContainer _container;

        /// <summary>
        /// Filled on first read of TotalWinController from the container's
        /// ITotalWinControllerProvider; code here reads it through that property so the lookup
        /// happens before use.
        /// </summary>
        protected ITotalWinController _totalWinController;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private SlotSession _slotSession;

        private Node _scene;

        protected readonly IIconsNodeProvider _iconNodeProvider;

        private Node _gameNode;
        private Node _anim_icons_holder_over_mask;
        private BitmapTextNode _respinTextNode;
        private Node _respinNode;
        /// <summary>
        /// Last response whose totals RecoveryEntered has raised. Both ShortWinLines and
        /// EndFreeSpins run RecoveryEntered, and the reference check against this field keeps one
        /// response's prize sum from being added twice.
        /// </summary>
        private ISpinResponse _recoveredResponse;

        /// <summary>
        /// Looked up under the game node on first access and cached; if the lookup finds nothing
        /// the field stays null and the search runs again next time.
        /// </summary>
        private BitmapTextNode RespinTextNode
        {
            get
            {
                if (_respinTextNode == null)
                {
                    _respinTextNode = _gameNode.FindById<BitmapTextNode>("respin_text");
                }

                return _respinTextNode;
            }
        }


        /// <summary>
        /// Same lazy lookup as RespinTextNode; this node receives the "anim" event each time a
        /// plus-spin cell is counted.
        /// </summary>
        private Node RespinNode
        {
            get
            {
                if (_respinNode == null)
                {
                    _respinNode = _gameNode.FindById("respin");
                }

                return _respinNode;
            }
        }

        /// <summary>
        /// Jackpot popup node; BuildPopupAction sends it "jackpot" plus the collect count, and
        /// OnPopupClosing returns it to "default".
        /// </summary>
        private Node _prize;
        /// <summary>
        /// Every text node with id jackpot_prize_txt; all of them get the same formatted prize
        /// amount.
        /// </summary>
        private List<BitmapTextNode> _prize_txts;
        protected readonly BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// Pending popup wait: BuildPopupAction creates it, the popup step awaits its Task, and
        /// OnPopupClosing completes it and replaces it with a fresh source.
        /// </summary>
        private TaskCompletionSource<object> _task;

        protected ITotalWinController TotalWinController
        {
            get
            {
                if (_totalWinController == null)
                {
                    _totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller;
                }

                return _totalWinController;
            }
        }

        /// <summary>
        /// Jackpot names mapped to indices 0 to 3.
        /// </summary>
        private Dictionary<string, int> _jpIds = new Dictionary<string, int>()
        {
            {"mini", 0},
            {"minor", 1},
            {"major", 2},
            {"grand", 3}
        };
        
        /// <summary>
        /// Resolves services and nodes up front, then chains this provider's steps into four
        /// state-machine states and loads the feature scene. The game node and anim_icons_holder
        /// must exist by construction, since later positions are measured against them.
        /// </summary>
        public Game125WinCollectProvider(
            ServiceContainer container,
            int icon = 13,
            string animation = "out",
            double animationDurationDivision = 2)
            : base(container)
        {
            _container = container;
            // The slot node comes from casting the resources provider to GameResourcesProvider;
            // its first child is both the scene's parent and the reference frame for the flight
            // target.
            var slotNode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _slotSession = container.GetService<SlotSession>();
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _anim_icons_holder_over_mask = _gameNode.FindById<Node>("anim_icons_holder");
            _reelEngine = (MultiSceneReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

            // The existing Stop action runs first, then StopEntered. LazyAction defers building
            // the collect chain until the state is entered, so it reads the response current at
            // that moment rather than at construction.
            _gameStateMachine.Stop.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Stop.EnterAction,
                    new LazyAction(StopEntered));

            // Recovery is appended to both ShortWinLines and EndFreeSpins; _recoveredResponse
            // prevents double-counting when one response passes through both.
            _gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction(
                    _gameStateMachine.ShortWinLines.EnterAction,
                    new LazyAction(RecoveryEntered));

            _gameStateMachine.EndFreeSpins.EnterAction =
                new SequenceAction(
                    _gameStateMachine.EndFreeSpins.EnterAction,
                    new LazyAction(RecoveryEntered));

            IconAnimationHelper = _reelEngine.IconAnimationHelper;

            // PreprocessResponse is placed ahead of the existing action so view reels are
            // rewritten before later steps use them. A null existing action becomes a zero-length
            // one so the sequence is given no null member.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
                new LazyAction(() => new FuncIntervalAction(() => PreprocessResponse())),
                _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));

            // Clears the enumerator's IsStopping flag on each entry to Stop; the cast expects the
            // engine's icon enumerator to be a Game125LongStoppingIconEnumerator.
            _gameStateMachine.Stop.Entered += () =>
            {
                Game125LongStoppingIconEnumerator enumerator =
                    _reelEngine.IconsEnumerator as Game125LongStoppingIconEnumerator;
                enumerator.IsStopping = false;
            };
            
            var slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // The feature scene is the object that flies to the win holder. It gets the highest
            // draw order, has its mask removed, and is added under the slot node's first child,
            // the same node used to convert the target position.
            _scene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), "feature.scene");
            _scene.DrawOrder = int.MaxValue;
            _scene.RemoveMask();
            
            slotNode.Children[0].AddChild(_scene);
            
            // The jackpot popup and its texts are found once here and reused for every popup.
            _prize = _gameNode.FindById("jackpot_prize");
            _prize_txts = _gameNode.FindAllById<BitmapTextNode>("jackpot_prize_txt");
        }

        private void PreprocessResponse()
        {
            if (_gameStateMachine.CurrentResponse == null || _gameStateMachine.CurrentResponse.ViewReels == null ||
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups == null ||
                (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                 !_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice")))
            {
                return;
            }
            for (var reelIndex = 0; reelIndex < _reelEngine.ReelConfig.ReelCount; reelIndex++)
            {
                for (var lineIndex = 0; lineIndex < _reelEngine.ReelConfig.LineCount; lineIndex++)
                {
                    var position = (long) (reelIndex + (lineIndex * _reelEngine.ReelConfig.ReelCount));
                    // Only each group's first position is compared, so one group is tied to one
                    // cell; a cell with no matching group is left as it is.
                    var priceData = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?
                                                     .Where(g => g.Type == "SymbolPrice")
                                                     .FirstOrDefault(g =>
                                                          g.Positions.FirstOrDefault() == (long) position);

                    // Only cells currently holding 11 are changed, so a cell is rewritten at most
                    // once even if this runs again on the same response.
                    if (priceData != null &&
                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] == 11)
                    {
                        switch (priceData.SubType)
                        {
                            // Bonus maps collect count 0, 1, 2, 3 to 13, 14, 15, 16; any other
                            // count leaves 11.
                            case "Bonus":
                                switch (priceData.CollectCount)
                                {
                                    case 0:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 13;
                                        break;
                                    case 1:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 14;
                                        break;
                                    case 2:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 15;
                                        break;
                                    case 3:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 16;
                                        break;
                                }

                                break;
                            // JackPot maps collect count 0 to 4 to 20 to 24; a count outside that
                            // range, or null, leaves 11.
                            case "JackPot":
                                switch (priceData.CollectCount)
                                {
                                    case 0:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 20;
                                        break;
                                    case 1:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 21;
                                        break;
                                    case 2:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 22;
                                        break;
                                    case 3:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 23;
                                        break;
                                    case 4:
                                        _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 24;
                                        break;
                                }

                                
                                break;
                            // Any other subtype writes 11 back, so the cell is unchanged.
                            default:
                                _gameStateMachine.CurrentResponse.ViewReels[reelIndex][lineIndex] = 11;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the collect replay for recovered prizes and returns a zero-length action when
        /// there is nothing to do. The free-spin gate parses as "not free spins, or (group not
        /// Free3 and event neither groupSwitched nor finished)", because &amp;&amp; binds tighter
        /// than ||. So it proceeds only in free spins with group Free3 or event groupSwitched or
        /// finished.
        /// </summary>
        protected virtual AbstractAction RecoveryEntered()
        {
            double totalWin;
            var response = _gameStateMachine.CurrentResponse;
            if (response.SpecialSymbolGroups == null ||
                !response.SpecialSymbolGroups.Any(x => x.Type == "SymbolPriceRecovery"))
            {
                return new EmptyIntervalAction(0);
            }
            else if (!response.IsFreeSpins ||
                     response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" &&
                     response.FreeSpinsInfo.Event != "groupSwitched" &&
                     response.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction(0);
            }

            // The footer comes from casting the resources provider to
            // SolrivexGameResourcesProvider. The glow node and the win holder are both looked up
            // in it.
            var slotFooter = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");
            var animNode = slotFooter.FindById("glowAnimation");
            var winHolder = slotFooter.FindById("TotalWinHolder");

            var list = new List<AbstractAction> {new EmptyIntervalAction(0)};

            // PayOrder lists the positions that are paid; without it, or without its positions,
            // nothing is replayed.
            var bonusGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");

            if (bonusGroup == null || bonusGroup.Positions == null)
            {
                return new EmptyIntervalAction(0);
            }

            // Prizes whose first position is missing from PayOrder are gathered first and removed
            // afterwards, because removing from prices while enumerating it would throw.
            var prices = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPriceRecovery").ToList();
            var filteringPrices = new List<SpecialSymbolGroup>();
            foreach (var item in prices)
            {
                if (!bonusGroup.Positions.Contains(item.Positions.FirstOrDefault()))
                {
                    filteringPrices.Add(item);
                }
            }

            foreach (var item in filteringPrices)
            {
                prices.Remove(item);
            }

            prices.Sort((x, y) =>
            {
                int xReel = (int) (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xLine = (int) (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yReel = (int) (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yLine = (int) (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xReel > yReel)
                    return 1;
                if (xReel < yReel)
                    return -1;
                else
                {
                    if (xLine > yLine)
                        return 1;
                    if (xLine < yLine)
                        return -1;
                    else
                        return 0;
                }
            });
            // The recovered prize total is added to both win totals on the response, once per
            // response. The starting display value is then the new free-spin total minus those
            // prizes, so each later AddTotalWin climbs back up to it. Example: free-spin total 100
            // and prizes 30 + 20 give a new total 150 and a start of 100.
            var totalWinForLevelUp = prices.Sum((x) => x.TotalJackPotWin ?? 0);
            if (!ReferenceEquals(_recoveredResponse, response))
            {
                _recoveredResponse = response;
                response.FreeSpinsInfo.TotalWin += totalWinForLevelUp;
                response.TotalWin += totalWinForLevelUp;
            }
            totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - totalWinForLevelUp;

            // totalWin is captured by these closures and changed as they run, so the display
            // starts at the pre-prize value and climbs by each prize in order. With a start of 100
            // and prizes of 30 then 20, AddTotalWin receives 130, then 150.
            list.Add(new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }));
            // One-second pause after the starting value appears, before the first prize animates.
            list.Add(new EmptyIntervalAction(1000));
            foreach (var price in prices)
            {
                int reel = (int) (price.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int line = (int) (price.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                var iconWin = price.TotalJackPotWin ?? 0;
                // Entities are fetched while the chain is being built, not when it runs, so the
                // steps act on the icons stopped at that cell at build time.
                var entities = _reelEngine.GetStopedEntities(reel, line);
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        // Each entity's icon sound is stopped before it plays, so a sound still
                        // running restarts from the beginning.
                        _reelEngine.StartAnimation(entity, IconAnimationHelper.WinAnimation);
                        var ind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        _iconSoundModel.GetIconSound(ind).Stop();
                        _iconSoundModel.GetIconSound(ind).Play();
                    }
                }));
                // Bonus prizes play the win animation but add nothing to the shown total; they
                // only wait half the animation in place of the flight.
                if (price.SubType != "Bonus")
                {
                    // This is true for every non-Bonus prize except a JackPot with collect count
                    // 4, which gets the popup instead of the flight.
                    if (price.SubType != "JackPot" ||  price.SubType == "JackPot" && price.CollectCount != 4)
                    {
                        list.Add(new FuncIntervalAction(() =>
                        {
                            // contestMovingNode is lifted above hudMovingNode for the flight; the
                            // end-of-prize step puts it back one below.
                            upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                            _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                            _reelsSoundModel.GetSoundInstance("collect").Stop();
                            _reelsSoundModel.GetSoundInstance("collect").Play();
                        }));

                        // The flight lasts half the win animation of the cell's first entity. The
                        // empty action after it holds the chain for the same time, and a second
                        // half-duration wait follows after the branch.
                        var time = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                       IconAnimationHelper.WinAnimation) / 2;
                        var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                        var gameNode = _container.GetService<ISlotGame>().GameNode;
                        var reelnode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider)
                            .SlotNode;
                        Vector2D from = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel,
                            _reelEngine.ReelConfig.SymbolSize.Y * line) +
                                        _anim_icons_holder_over_mask.TransformModel.Position;
                        _scene.TransformModel.Position = from;
                        // Target: the win holder's world position relative to the slot node's
                        // first child, less half a symbol size. Dividing by that child's scale
                        // turns the world offset into the child's local units, where the scene
                        // lives.
                        var vectorWinHolder = winHolder.GetWorldPosition() -
                                              reelnode.Children[0].GetWorldPosition() -
                                              new Vector2D(_reelEngine.InternalConfig.SymbolSize.X / 2f,
                                                  _reelEngine.InternalConfig.SymbolSize.Y / 2f);
                        var animMovePos =
                            new InterpolateIntervalAction<Vector2D>
                            {
                                Duration = time,
                                StartValue = from,
                                EndValue = new Vector2D(
                                    vectorWinHolder.X / reelnode.Children[0].TransformModel.Scale.X,
                                    vectorWinHolder.Y / reelnode.Children[0].TransformModel.Scale.Y),
                                InterpolateFunction = Vector2D.LinearInterpolation
                            };
                        // Each interpolation step moves the scene, so it glides linearly from the
                        // cell to the target over the flight time.
                        animMovePos.ValueChange +=
                            (pos) => { _scene.TransformModel.Position = pos; };

                        list.Add(animMovePos);
                        list.Add(new EmptyIntervalAction(time));
                    }
                    else //4 jackpot win
                    {
                        if (price.SubType == "JackPot" && price.CollectCount == 4)
                        {
                            // The popup step blocks the chain until a close button completes
                            // _task.
                            list.Add(BuildPopupAction(price));
                        }
                    }

                    // Runs after the flight or the popup. It adds this prize to the running total,
                    // animates the total from the old value to the new one over 600, and plays the
                    // footer glow.
                    list.Add(new FuncIntervalAction(() =>
                    {
                        totalWin += iconWin;
                        double curWin = totalWin;
                        TotalWinController.AddTotalWin(curWin, iconWin, 600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                }
                else
                {
                    // Bonus waits half the win animation, matching the time other prizes spend
                    // flying.
                    list.Add(new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            IconAnimationHelper.WinAnimation) / 2));
                }

                // Second half of the win animation, applied to every prize, before its icons are
                // stopped.
                list.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                 IconAnimationHelper.WinAnimation) / 2));
                // Stops the win animation and icon sound on each entity of the cell.
                list.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, IconAnimationHelper.WinAnimation);
                        int ind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        _iconSoundModel.GetIconSound(ind).Stop();
                    }
                }));

                // Restores the draw order, returns the scene to its default state and stops the
                // collect sound, ready for the next prize.
                list.Add(new FuncIntervalAction(() =>
                {
                    upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                    _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    _reelsSoundModel.GetSoundInstance("collect").Stop();
                }));
                // A 50 ms gap between prizes.
                list.Add(new EmptyIntervalAction(50));
                
            }

            return new SequenceAction(list);
        }

        /// <summary>
        /// Builds the collect chain after a spin stops. It needs SymbolPrice or PlusSpin groups and
        /// passes the same free-spin gate as RecoveryEntered. Unlike RecoveryEntered, it leaves the
        /// response totals unchanged and also counts plus-spin cells.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            double totalWin;
            var response = _gameStateMachine.CurrentResponse;
            if ((response.SpecialSymbolGroups == null ||
                 (!response.SpecialSymbolGroups.Any(x => x.Type == "SymbolPrice") &&
                  !response.SpecialSymbolGroups.Any(x => x.Type == "PlusSpin"))))
            {
                return new EmptyIntervalAction(0);
            }
            else if (!response.IsFreeSpins ||
                     response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" &&
                     response.FreeSpinsInfo.Event != "groupSwitched" &&
                     response.FreeSpinsInfo.Event != "finished")
            {
                return new EmptyIntervalAction(0);
            }

            var slotFooter = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var bottomNode = _gameNode.FindById("hudMovingNode");
            var upperNode = _gameNode.FindById("contestMovingNode");
            var animNode = slotFooter.FindById("glowAnimation");
            var winHolder = slotFooter.FindById("TotalWinHolder");

            var list = new List<AbstractAction> {new EmptyIntervalAction(0)};

            // bonusGroup is read only on the paths that filter by PayOrder; Free3 outside
            // groupSwitched keeps every SymbolPrice prize.
            var bonusGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "PayOrder");

            // Outside Free3, and in Free3 on groupSwitched, prices are filtered by PayOrder, so a
            // PayOrder group with positions is required. Otherwise Free3 may go on without one.
            if ((response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" || response.FreeSpinsInfo.Event == "groupSwitched") &&
                (bonusGroup == null || bonusGroup.Positions == null))
            {
                return new EmptyIntervalAction(0);
            }

            var prices = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrice").ToList();

            // An empty list when no PlusSpin group exists, so the AddRange below adds nothing.
            var plusSpin = !response.SpecialSymbolGroups.Any(x => x.Type == "PlusSpin")
                ? new List<SpecialSymbolGroup>()
                : response.SpecialSymbolGroups.Where(x => x.Type == "PlusSpin").ToList();


            var filteringPrices = new List<SpecialSymbolGroup>();

            // Same condition as the PayOrder check above, so bonusGroup and its positions are
            // non-null whenever this filter runs.
            if (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name != "Free3" || (response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "Free3"
                                                                                 && response.FreeSpinsInfo.Event == "groupSwitched"))
            {
                foreach (var item in prices)
                {
                    if (!bonusGroup.Positions.Contains(item.Positions.FirstOrDefault()))
                    {
                        filteringPrices.Add(item);
                    }
                }
                foreach (var item in filteringPrices)
                {
                    prices.Remove(item);
                }
            }

            // PlusSpin groups are added after filtering, so PayOrder never drops them; they are
            // then sorted in with the prizes by their first position.
            prices.AddRange(plusSpin);

            prices.Sort((x, y) =>
            {
                int xReel = (int) (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int xLine = (int) (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                int yReel = (int) (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                int yLine = (int) (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xReel > yReel)
                    return 1;
                if (xReel < yReel)
                    return -1;
                else
                {
                    if (xLine > yLine)
                        return 1;
                    if (xLine < yLine)
                        return -1;
                    else
                        return 0;
                }
            });
            // The sum includes every kept group, PlusSpin ones too, through TotalJackPotWin ?? 0.
            // The starting display is the free-spin total minus that sum. Example: total 150 with
            // prizes 30 and 20 starts at 100.
            var totalWinForLevelUp = prices.Sum((x) => x.TotalJackPotWin ?? 0);
            totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - totalWinForLevelUp;
            
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free"
                                     && response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - totalWinForLevelUp;
            }
            if (response.IsFreeSpins && response.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "freeRespin"
                                     && response.FreeSpinsInfo.Event == "finished" &&
                                     response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
            {
                totalWin = (response.FreeSpinsInfo.TotalWin ?? 0) - totalWinForLevelUp;
            }
            list.Add(new FuncIntervalAction(() => { TotalWinController.ShowTotalWin(totalWin, 600); }));
            list.Add(new EmptyIntervalAction(1000));
            foreach (var price in prices)
            {
                // SymbolPrice groups take the prize path; every other group in the list came from
                // PlusSpin and takes the respin path.
                if (price.Type == "SymbolPrice")
                {
                    int reel = (int) (price.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                    int line = (int) (price.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);

                    var iconWin = price.TotalJackPotWin ?? 0;
                    var entities = _reelEngine.GetStopedEntities(reel, line);
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StartAnimation(entity, IconAnimationHelper.WinAnimation);
                            var ind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            _iconSoundModel.GetIconSound(ind).Stop();
                            _iconSoundModel.GetIconSound(ind).Play();
                        }
                    }));
                    if (price.SubType != "Bonus")
                    {
                        if (price.SubType != "JackPot" ||  price.SubType == "JackPot" && price.CollectCount != 4)
                        {
                            list.Add(new FuncIntervalAction(() =>
                            {
                                upperNode.DrawOrder = bottomNode.DrawOrder + 1;
                                _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                                _reelsSoundModel.GetSoundInstance("collect").Play();
                            }));

                            var time = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                           IconAnimationHelper.WinAnimation) / 2;
                            var entity = _reelEngine.GetStopedEntities(reel, line).FirstOrDefault();
                            var gameNode = _container.GetService<ISlotGame>().GameNode;
                            var reelnode = (_container.GetService<IGameResourcesProvider>() as GameResourcesProvider)
                                .SlotNode;
                            Vector2D from = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * reel,
                                _reelEngine.ReelConfig.SymbolSize.Y * line) +
                                            _anim_icons_holder_over_mask.TransformModel.Position;
                            _scene.TransformModel.Position = from;
                            var vectorWinHolder = winHolder.GetWorldPosition() -
                                                  reelnode.Children[0].GetWorldPosition() -
                                                  new Vector2D(_reelEngine.InternalConfig.SymbolSize.X / 2f,
                                                      _reelEngine.InternalConfig.SymbolSize.Y / 2f);
                            var animMovePos =
                                new InterpolateIntervalAction<Vector2D>
                                {
                                    Duration = time,
                                    StartValue = from,
                                    EndValue = new Vector2D(
                                        vectorWinHolder.X / reelnode.Children[0].TransformModel.Scale.X,
                                        vectorWinHolder.Y / reelnode.Children[0].TransformModel.Scale.Y),
                                    InterpolateFunction = Vector2D.LinearInterpolation
                                };
                            animMovePos.ValueChange +=
                                (pos) => { _scene.TransformModel.Position = pos; };

                            list.Add(animMovePos);
                            list.Add(new EmptyIntervalAction(time));
                        }
                        else //4 jackpot win
                        {
                            if (price.SubType == "JackPot" && price.CollectCount == 4)
                            {
                                list.Add(BuildPopupAction(price));
                            }
                        }

                        list.Add(new FuncIntervalAction(() =>
                        {
                            // Resumes background sound, which the jackpot popup pauses; this runs
                            // for every non-Bonus prize, popup or not.
                            _slotSoundController.PlayBackgroundSound();
                            totalWin += iconWin;
                            double curWin = totalWin;
                            TotalWinController.AddTotalWin(curWin, iconWin, 600);
                            animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                        }));
                    }
                    else
                    {
                        list.Add(new EmptyIntervalAction(
                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                IconAnimationHelper.WinAnimation) / 2));
                    }

                    list.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                                     IconAnimationHelper.WinAnimation) / 2));
                    // CollectCount and SubType are copied into locals for the reset closure; a
                    // null collect count resets counter 0.
                    var confWinType = price.CollectCount;
                    var prType = price.SubType;
                    list.Add(new FuncIntervalAction(() =>
                    {
                        foreach (var entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, IconAnimationHelper.WinAnimation);
                            int ind = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            _iconSoundModel.GetIconSound(ind).Stop();
                        }

                        // The jackpot counter is reset only for JackPot prizes and only when the
                        // container supplied a PersonalJackpotCounterProvider.
                        if (prType == "JackPot" && _jackpotCounterProvider != null)
                        {
                            _jackpotCounterProvider.ResetJackpotValue(confWinType ?? 0);
                        }
                    }));

                    list.Add(new FuncIntervalAction(() =>
                    {
                        upperNode.DrawOrder = bottomNode.DrawOrder - 1;
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        _reelsSoundModel.GetSoundInstance("collect").Stop();
                    }));
                    list.Add(new EmptyIntervalAction(50));
                }
                else //plus spin
                {
                    foreach (var pos in price.Positions)
                    {
                        long position = pos.GetValueOrDefault();
                        int reel = (int) (position % _reelEngine.ReelConfig.ReelCount);
                        int line = (int) (position / _reelEngine.ReelConfig.ReelCount);
                        var entities = _reelEngine.GetStopedEntities(reel, line);
                        
                        // Plays the collect animation and restarts the collect sound for each
                        // entity on the cell.
                        list.Add(new FuncIntervalAction(() =>
                        {
                            foreach (var entity in entities)
                            {
                                _reelEngine.StartAnimation(entity, IconAnimationHelper.CollectAnimation);
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                                _reelsSoundModel.GetSoundInstance("collect").Play();
                            }
                        }));


                        // Waits the full collect animation of the cell's first entity before the
                        // label is bumped.
                        list.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(
                                                        entities.FirstOrDefault(),
                                                                            IconAnimationHelper.CollectAnimation)));

                        // The respin label goes up by one only when its text parses as an int;
                        // otherwise the text stays as it is, while the respin node still animates.
                        list.Add(new FuncIntervalAction(() =>
                        {
                            var value = 0;
                            if (int.TryParse(RespinTextNode.Text, out value))
                            {
                                RespinTextNode.Text = (value + 1).ToString();
                            }
                            RespinNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                            foreach (var entity in entities)
                            {
                                _reelEngine.StopAnimation(entity, IconAnimationHelper.CollectAnimation);
                                _reelsSoundModel.GetSoundInstance("collect").Stop();
                            }
                        }));

                        // One-second pause after each plus-spin cell.
                        list.Add(new EmptyIntervalAction(1000));
                    }
                }
            }

            return new SequenceAction(list);
        }
        
        /// <summary>
        /// Close-button handler. Completing the task lets the awaiting popup step finish so the
        /// chain moves on. A fresh source is then created and the prize node returns to default. If
        /// no popup is waiting, the click does nothing.
        /// </summary>
        protected virtual void OnPopupClosing()
        {
            if (_task != null && _task.Task != null && !_task.Task.IsCompleted)
            {
                _task.SetResult(null);
                _task = new TaskCompletionSource<object>();
                _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Builds the jackpot popup step for one prize, or a zero-length action for a null symbol.
        /// It hooks OnPopupClosing to every closeBtn under the prize node and writes the amount to
        /// all prize texts. It then pauses background sound, sends "jackpot" plus the collect count
        /// (for example jackpot4) to the prize node, and waits on _task.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup symbol)
        {
            
            var defeatPopupCloseButtons = _prize.FindAllById<AbstractButtonNode>("closeBtn");

            foreach (var node in defeatPopupCloseButtons)
            {
                node.Clicked += OnPopupClosing;
            }

            if (symbol != null)
            {
                // A new source is created when the step is built; the LazyAction below reads _task
                // only when the chain reaches it, so it awaits whichever source is current at that
                // point.
                _task = new TaskCompletionSource<object>();
                var totalJackpotWin = symbol.TotalJackPotWin ?? 0;
                var list = new List<AbstractAction>
                {
                    new SequenceAction(
                        new FuncIntervalAction(() =>
                        {
                            foreach (var node in _prize_txts)
                            {
                                // Every prize text shows the same amount, formatted by
                                // NumberFormatter.
                                node.Text = NumberFormatter.Format(totalJackpotWin, 2);
                            }
                        }),
                        new FuncIntervalAction(() =>
                        {
                            _slotSoundController.PauseBackgroundSound();
                            _prize.StateMachine.SendEvent(new ParamEvent<string>("jackpot" + symbol.CollectCount));
                        }),
                        new LazyAction(() => new AwaitableAction(_task.Task))
                    )
                };

                // A ParallelAction holding one sequence; it finishes when that sequence, and so
                // the awaited close, finishes.
                return new ParallelAction(list);
            }
            else
                return new EmptyIntervalAction(0);
        }
    }
}
