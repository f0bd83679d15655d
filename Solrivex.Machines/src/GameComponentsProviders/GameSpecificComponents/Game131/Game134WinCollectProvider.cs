/*
 * Moves the value of collected prize symbols out of a spin's reported win and then pays it back
 * through an animated collect sequence once the reels stop. When a request finishes waiting, the
 * constructor's handler subtracts the summed prize wins from the response totals. StopEntered,
 * chained after the short-win-lines state's existing enter action, adds the same amount back and
 * builds one sequence that animates each prize in column-then-row order. Ordinary prizes fly a
 * feature scene to the footer's total-win holder, while jackpot prizes open a popup from
 * BuildPopupAction with a counting label. The win display rises per symbol and finally shows the
 * combined total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game131
{
    public class Game134WinCollectProvider : ResponseDependentGameComponentProvider
    {
        /// <summary>
        /// Most services are resolved once in the constructor and then shared by every sequence
        /// this provider builds.
        /// </summary>
        protected readonly IIconModel _iconModel;
        private Node _prize;
        protected readonly BaseSlotSoundController _slotSoundController;
        /// <summary>
        /// Every text node with id "prize_txt" under the game node; the jackpot counter writes the
        /// same formatted value into all of them.
        /// </summary>
        private List<BitmapTextNode> _prize_txts;
        protected readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        private SlotSession _slotSession;
        protected readonly SceneCache _sceneCache;
        private IGameResourcesProvider _gameResourceProvider;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        /// <summary>
        /// Resolved on first use rather than in the constructor, and cached from then on.
        /// </summary>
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

        private Node _root;
        private Node _scene;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        /// <summary>
        /// Maps a prize group's CollectCount to the state id sent to the "prize" node's state
        /// machine and looked up for the popup duration; a CollectCount outside 0–4 throws when a
        /// jackpot popup is built.
        /// </summary>
        private readonly Dictionary<int, string> _jpIds = new Dictionary<int, string>
        {
            { 0, "mini" },
            { 1, "minor" },
            { 2, "major" },
            { 3, "mega" },
            { 4, "grand" }
        };
        private IIconEnumerator _iconEnumerator;
        /// <summary>
        /// The running popup and its counter, stored when the popup starts so OnPopupClosing or a
        /// later popup can end them early.
        /// </summary>
        private AbstractAction _jpAction;
        private InterpolateIntervalAction<double> _incAction;
        private System.Threading.Tasks.TaskCompletionSource<object> _task;

        public Game134WinCollectProvider(ServiceContainer container) : base(container)
        {
            this._container = container;
            _slotSoundController = container.GetService<BaseSlotSoundController>();
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            _root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var scene = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _prize = scene.FindById("prize");
            _prize_txts = scene.FindAllById<BitmapTextNode>("prize_txt");

            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // The original enter action runs first. StopEntered is handed to a LazyAction rather
            // than called here, because it reads the current response and that response only
            // exists once a spin is under way.
            _gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(_gameStateMachine.ShortWinLines.EnterAction, new ReelEngine.Actions.Infra.LazyAction(StopEntered));
            _gameStateMachine.WaitRequest.Exited += () =>
            {
                var response = _gameStateMachine.CurrentResponse;
                // Responses with no special groups, or without a "rewardedPrizes" group, keep
                // their totals unchanged.
                if (!(response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count != 0) || response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes") == false)
                {
                    return;
                }

                var rewardGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");
                // A prize counts only if it is not a "free" prize and its first position is listed
                // in the reward group's positions.
                var symbols = response.SpecialSymbolGroups.Where(x => x.Type == "prize" && x.SubType != "free" && rewardGroup.Positions.Contains(x.Positions.FirstOrDefault())).ToList();
                var totalJpWin = symbols.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
                // The prize amount is removed here and added back in StopEntered. Both steps must
                // run once per response, or the win is shown short or doubled. For example, a
                // reported 500 with a 200 prize becomes 300 here.
                response.TotalWin -= totalJpWin;
                // The free-spins total is adjusted too, except on the spin where free spins start.
                if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
                {
                    response.FreeSpinsInfo.TotalWin -= totalJpWin;
                }
            };
            this.IconAnimationHelper = this._reelEngine.IconAnimationHelper;
            _sceneCache = container.GetService<SceneCache>();
            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            _scene = contentManagerProvider.LoadNodeFromContentManagerByAspect(contentManagerProvider.GetSlotContentManager(), "feature.scene");
            // The feature scene gets the largest possible draw order so that the flying prize
            // renders above the reels.
            _scene.DrawOrder = Int32.MaxValue;
            container.GetService<reelengine.pcl.ISlotGame>().GameNode.AddChild(_scene);
        }

        protected virtual AbstractAction StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (!(response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count != 0) || !response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes"))
            {
                // An empty action lets the short-win-lines state carry on with no collect step.
                return new EmptyIntervalAction(0);
            }

            var rewardsResponse = _container.GetService<IGameResourcesProvider>() as ReelEngine.DefaultGame.GameComponentsProviders.GameResourcesProvider;
            var slotNode = rewardsResponse.SlotNode;
            var footerContainer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footerContainer.FindById("glowAnimation");
            var holder = footerContainer.FindById("TotalWinHolder");
            var actions = new List<AbstractAction>();
            // The first step is a zero-length action, so the list is never empty even before any
            // symbols are added.
            actions.Add(new EmptyIntervalAction(0));

            var rewardGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");
            var symbols = response.SpecialSymbolGroups.Where(x => x.Type == "prize" && x.SubType != "free" && rewardGroup.Positions.Contains(x.Positions.FirstOrDefault())).ToList();
            if (symbols.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }

            // Orders the prizes by column, then by row, using the flat position index. With 5
            // reels, position 7 is column 2, row 1, so it comes after position 11 (column 1, row
            // 2).
            symbols.Sort((x, y) =>
            {
                var xcol = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var xrow = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var ycol = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var yrow = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xcol > ycol)
                {
                    return 1;
                }

                if (xcol < ycol)
                {
                    return -1;
                }

                if (xcol == ycol)
                {
                    if (xrow > yrow)
                    {
                        return 1;
                    }

                    if (xrow < yrow)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            var totalJpWin = symbols.Sum(x => x.TotalJackPotWin.GetValueOrDefault());
            // Restores the amount the WaitRequest handler subtracted. totalWin is then the win
            // without prizes: 500 - 200 = 300 in the earlier example.
            response.TotalWin += totalJpWin;
            var totalWin = response.TotalWin - totalJpWin;
            var totalWinCurr = totalWin;
            // curWin is the value shown as the current win. It starts at the prize-free win inside
            // running free spins and at 0 otherwise, then grows by each prize.
            var curWin = response.IsFreeSpins && response.FreeSpinsInfo.Event != "started" ? totalWin : 0;
            if (response.IsFreeSpins && response.FreeSpinsInfo.Event != "started")
            {
                response.FreeSpinsInfo.TotalWin += totalJpWin;
                // During free spins the final total is based on the session total rather than this
                // spin's total, again with the prizes removed.
                totalWin = response.FreeSpinsInfo.TotalWin.GetValueOrDefault() - totalJpWin;
            }

            foreach (var symbol in symbols)
            {
                var pos = symbol.Positions.FirstOrDefault();
                var iconWin = symbol.TotalJackPotWin.GetValueOrDefault();
                var col = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                var row = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                // The stopped entities at this cell are captured now, while building the sequence,
                // and reused when its steps run.
                var entities = _reelEngine.GetStopedEntities(col, row, true);
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StartAnimation(entity, "collect");
                    }
                }, true));

                // Ordinary prizes take the fly-to-footer branch; "jp" prizes take the popup branch
                // instead.
                if (symbol.SubType != "jp")
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }, true));
                    var offset = this._reelEngine.InternalConfig.ReelsOffset[col];
                    // The flight lasts half the collect animation; a matching half-length wait
                    // after the win update completes the full animation.
                    var duration = _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect") / 2;
                    // Cell origin in slot space: symbol size times column or row, plus that reel's
                    // offset, the first slot child's position and the animated-icons holder's
                    // position.
                    var startPos = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * col + offset.X + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.X, _reelEngine.ReelConfig.SymbolSize.Y * row + offset.Y + _gameResourceProvider.SlotNode.Children[0].TransformModel.Position.Y) + _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    _scene.TransformModel.Position = startPos;
                    var endPos = holder.GetWorldPosition();

                    var interpolate = new InterpolateIntervalAction<Vector2D>()
                    {
                        Duration = duration,
                        StartValue = new Vector2D(startPos.X * slotNode.Children[0].TransformModel.Scale.X, startPos.Y * slotNode.Children[0].TransformModel.Scale.Y),
                        EndValue = new Vector2D(endPos.X, endPos.Y),
                        InterpolateFunction = Vector2D.LinearInterpolation
                    };
                    interpolate.ValueChange += (position) =>
                    {
                        _scene.TransformModel.Position = position;
                    };
                    actions.Add(interpolate);
                }
                else
                {
                    // A jackpot waits out the whole collect animation before its popup opens, then
                    // resumes background sound and returns the prize node to "default" once the
                    // popup action ends.
                    actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect")));
                    actions.Add(BuildPopupAction(symbol));
                        actions.Add(new FuncIntervalAction(() =>
                        {
                            _slotSoundController.PlayBackgroundSound();
                            _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                        }, true));
                }

                // Runs at play time: each symbol's win is added to the shared running values, so
                // later steps see all earlier prizes. totalWinCurr stays fixed at the prize-free
                // amount.
                actions.Add(new FuncIntervalAction(() =>
                {
                    curWin += iconWin;
                    totalWin += iconWin;
                    var bal = curWin;
                    TotalWinController.AddCurrentWin(totalWinCurr, bal, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }, true));
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect") / 2));
                // CollectCount is the jackpot tier index here, passed to the jackpot counter
                // provider to reset that tier after a jackpot collect.
                var winType = symbol.CollectCount ?? 0;
                var prType = symbol.SubType;
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, "collect");
                    }
                    if (prType == "jp" && _jackpotCounterProvider != null)
                    { 
                        _jackpotCounterProvider.ResetJackpotValue(winType);
                    }
                   
                }, true));
                if(symbol.SubType != "jp")
                {
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    }, true));
                }
                

                // A short gap separates one symbol's collect from the next.
                actions.Add(new EmptyIntervalAction(50));
            }


            actions.Add(new EmptyIntervalAction(600));
            actions.Add(new FuncIntervalAction(() =>
            {
                // The final total is read when this step runs, so it includes every prize added by
                // the earlier steps.
                var comboWin = totalWin;
                TotalWinController.ShowTotalWin(comboWin, 600);
                animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }, true));
            actions.Add(new EmptyIntervalAction(600));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Builds the collect animation for "free" prizes only. It uses the same filter and
        /// column-then-row order as StopEntered, waits 1000 first, then plays and stops each
        /// symbol's collect animation for half its length. It changes no win values.
        /// </summary>
        protected virtual AbstractAction BeginFsEntered()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (!(response.SpecialSymbolGroups != null && response.SpecialSymbolGroups.Count != 0) || !response.SpecialSymbolGroups.Any(g => g.Type == "rewardedPrizes"))
            {
                return new EmptyIntervalAction(0);
            }

            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));

            var rewardGroup = response.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "rewardedPrizes");
            var symbols = response.SpecialSymbolGroups.Where(x => x.Type == "prize" && x.SubType == "free" && rewardGroup.Positions.Contains(x.Positions.FirstOrDefault())).ToList();
            symbols.Sort((x, y) =>
            {
                var xcol = (int)(x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var xrow = (int)(x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                var ycol = (int)(y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount);
                var yrow = (int)(y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount);
                if (xcol > ycol)
                {
                    return 1;
                }

                if (xcol < ycol)
                {
                    return -1;
                }

                if (xcol == ycol)
                {
                    if (xrow > yrow)
                    {
                        return 1;
                    }

                    if (xrow < yrow)
                    {
                        return -1;
                    }

                    return 0;
                }

                return 0;
            });
            actions.Add(new EmptyIntervalAction(1000));
            foreach (var symbol in symbols)
            {
                var pos = symbol.Positions.FirstOrDefault();
                var col = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                var row = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                var entities = _reelEngine.GetStopedEntities(col, row, true);
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StartAnimation(entity, "collect");
                    }
                }, true));
                actions.Add(new EmptyIntervalAction(_reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(), "collect") / 2));
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in entities)
                    {
                        _reelEngine.StopAnimation(entity, "collect");
                    }
                }, true));
            }
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Ending the counter and popup actions lets the collect sequence move on when a close
        /// button is clicked. Actions that are missing or already done are skipped.
        /// </summary>
        protected virtual void OnPopupClosing()
        {
            if (_incAction != null && !_incAction.IsDone)
            {
                _incAction.End();
            }

            if (_jpAction != null && !_jpAction.IsDone)
            {
                _jpAction.End();
            }
        }

        /// <summary>
        /// Returns a parallel action holding a single sequence: show the tier's popup state and
        /// pause background sound, count the label up over half the popup state's enter duration,
        /// then wait the other half. A null symbol yields an empty action.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup symbol)
        {
            // A popup still running from an earlier call is ended first, so the stored actions
            // never point at two popups at once.
            if (_jpAction != null && !_jpAction.IsDone)
            {
                _jpAction.End();
            }

            // Every close button inside the prize node is wired to OnPopupClosing each time a
            // popup is built.
            var btns = _prize.FindAllById<AbstractButtonNode>("closeBtn");
            foreach (var button in btns)
            {
                button.Clicked += OnPopupClosing;
            }

            if (symbol != null)
            {
                _task = new System.Threading.Tasks.TaskCompletionSource<object>();
                var winValue = symbol.TotalJackPotWin.GetValueOrDefault();
                // The popup's length comes from the enter action of the prize state machine state
                // for this tier. For example, tier 2 reads the "major" state.
                var duration = (_prize.StateMachine.FindStateById(_jpIds[symbol.CollectCount.Value]).EnterAction as AbstractIntervalAction).Duration;
                var incAction = new InterpolateIntervalAction<double>
                {
                    Duration = duration / 2,
                    StartValue = 1,
                    EndValue = winValue,
                    InterpolateFunction = (value1, value2, amount) => value1 + ((value2 - value1) * amount)
                };

                incAction.ValueChange += value =>
                {
                    foreach (var txt in _prize_txts)
                    {
                        txt.Text = NumberFormatter.Format(Math.Round(value), 2);
                    }
                };

                // Declared before it is assigned so that the first step's lambda can capture it
                // and store the finished parallel action when the step runs.
                AbstractAction jpAction = null;
                jpAction = new ParallelAction(new List<AbstractAction>()
                {
                    new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _incAction = incAction;
                        _jpAction = jpAction;
                        _slotSoundController.PauseBackgroundSound();
                        _prize.StateMachine.SendEvent(new ParamEvent<string>(_jpIds[symbol.CollectCount.Value]));
                    },true),
                    incAction,
                    new EmptyIntervalAction(duration/2)),
                });
                return jpAction;
            }

            return new EmptyIntervalAction(0);
        }
    }
}
