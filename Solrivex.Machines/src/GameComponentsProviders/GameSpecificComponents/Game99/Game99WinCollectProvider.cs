/*
 * Plays a win-collect sequence when the Stop state is entered, and prepares the reel strips when
 * the free-spins intro popup closes. The constructor resolves services, loads the collect scene on
 * top of the game node and chains StopEntered after the Stop state's existing enter action.
 * StopEntered builds one SequenceAction from the current response. It first shows the total win
 * minus all collected group wins. Then, for each "SymbolPrice" group in order, it animates the
 * icon, flies the collect scene to the total-win holder and adds that group's win back.
 * ResetGrandJPIfRequired is slotted near the start of that sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Relies on the base class for Container and CurrentResponse.
    /// </summary>
    public class Game99WinCollectProvider : ResponseDependentGameComponentProvider
    {
        #region fields

        protected readonly IIconModel _iconModel;
        protected readonly ReelsEngine ReelEngine;
        protected readonly IconAnimationHelper IconAnimationHelper;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly ServiceContainer _container;
        protected ITotalWinController _totalWinController;
        private SlotSession _slotSession;
        /// <summary>
        /// Its bounding rect supplies the icon size used to centre the flying scene on the
        /// total-win holder.
        /// </summary>
        private Node _icon_holder_0_0;
        protected readonly SceneCache _sceneCache;
        private IGameResourcesProvider _gameResourceProvider;
        private Node _root;
        /// <summary>
        /// Shared by every collect step: each group moves it and switches its state between "anim"
        /// and "default", so steps must not overlap.
        /// </summary>
        private Node _scene;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        private IIconEnumerator _iconEnumerator;
        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        #endregion

        #region properties

        /// <summary>
        /// Resolved on first access rather than in the constructor.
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

        #endregion

        public Game99WinCollectProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _root = Container.GetService<ISlotGame>().GameNode;
            _gameResourceProvider = Container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _slotSession = container.GetService<SlotSession>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _iconEnumerator = container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
            
            _icon_holder_0_0 = container.GetService<ISlotGame>().GameNode.FindById<Node>("icon_holder_0_0");

            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconModel = container.GetService<IIconModelProvider>().IconModel;

            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            // LazyAction defers StopEntered until the Stop state is actually entered, so it reads
            // the response of that spin. Wrapping in a SequenceAction keeps the earlier enter
            // action, which runs first.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction,
                new LazyAction(StopEntered));
            _jackpotCounterProvider = _container.GetService<PersonalJackpotCounterProvider>();
            // On popup exit, icons whose DrawableIndex is 2, 3, 12 or 13 are rewritten to 37. This
            // applies only on the extra lines above and below the visible reels.
            _gameStateMachine.BeginFreeSpinsPopup.Exited += delegate
            {
                for (int i = 0; i < ReelEngine.InternalConfig.ReelCount; i++)
                {
                    // Lines above the window are addressed with negative indexes, from -1 up to
                    // -AdditionalUpLines.
                    for (int j = 1; j <= ReelEngine.InternalConfig.AdditionalUpLines; j++)
                    {
                        List<Entity> stopedEntities = ReelEngine.GetReelStopedEntities(i, -j, true);
                        foreach (Entity entity in stopedEntities)
                        {
                            var iconId = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            switch (iconId)
                            {
                                case 3:
                                case 2:
                                case 12:
                                case 13:
                                    entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 37);
                                    break;
                            }
                        }
                    }
                }

                for (int i = 0; i < ReelEngine.InternalConfig.ReelCount; i++)
                {
                    for (int j = 0; j < ReelEngine.InternalConfig.AdditionalBottomLines; j++)
                    {
                        var lineNo = (int)(ReelEngine.InternalConfig.LineCount - ReelEngine.InternalConfig.AdditionalLines +
                                     j);
                        List<Entity> stopedEntities =
                            ReelEngine.GetReelStopedEntities(i, lineNo, true);
                        foreach (Entity entity in stopedEntities)
                        {
                            var iconId = entity.Get<int>(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                            switch (iconId)
                            {
                                case 3:
                                case 2:
                                case 12:
                                case 13:
                                    entity.Set(ReelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 37);
                                    break;
                            }
                        }
                    }
                }
            };
            IconAnimationHelper = ReelEngine.IconAnimationHelper;
            _sceneCache = container.GetService<SceneCache>();
            var provider = container.GetService<ISlotContentManagerProvider>();
            _scene = provider.LoadNodeFromContentManagerByAspect(provider.GetSlotContentManager(),
                "feature_collect_mobile.scene");
            // The maximum draw order keeps the collect scene drawn above everything else under the
            // game node.
            _scene.DrawOrder = int.MaxValue;
            _container.GetService<ISlotGame>().GameNode.AddChild(_scene);
        }
        
        /// <summary>
        /// Returns a zero-length action whenever there is nothing to collect, so the Stop state
        /// proceeds immediately.
        /// </summary>
        protected virtual AbstractAction StopEntered()
        {
            var response = _gameStateMachine.CurrentResponse;

            if (response.SpecialSymbolGroups == null || response.SpecialSymbolGroups.Count == 0)
                return new EmptyIntervalAction(0);

            // Since && binds tighter than ||, this skips: non-free spins; "freeSpinsMermaidMap";
            // "free" unless the event is "groupSwitched"; and "freeRespin" unless the event is
            // "finished". Any other free-spins name passes.
            if (!response.IsFreeSpins || response.FreeSpinsInfo.Name == "freeSpinsMermaidMap" ||
                response.FreeSpinsInfo.Name == "free" &&
                response.FreeSpinsInfo.Event != "groupSwitched" ||
                response.FreeSpinsInfo.Event != "finished" &&
                response.FreeSpinsInfo.Name == "freeRespin")
                return new EmptyIntervalAction(0);
            
            var footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;
            var animNode = footer.FindById("glowAnimation");
            var TotalWinHolderNode = footer.FindById("TotalWinHolder");
            var actions = new List<AbstractAction>();
            actions.Add(new EmptyIntervalAction(0));
            // Only "SymbolPrice" groups are collected; other special groups are ignored.
            var retriggerGroups = response.SpecialSymbolGroups
                .Where(x => x.Type == "SymbolPrice")
                .ToList();
            // Sorts by the remainder of the first position divided by ReelCount, then by the
            // quotient. With ReelCount 5, position 7 gives row 2, column 1 and sorts before
            // position 3 (row 3, column 0). An empty Positions list counts as position 0.
            retriggerGroups.Sort((x, y) =>
            {
                var xRow = (int) (x.Positions?.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount).Value;
                var xColumn = (int) (x.Positions?.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount).Value;
                var yRow = (int) (y.Positions?.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount).Value;
                var yColumn = (int) (y.Positions?.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount).Value;
                if (xRow > yRow)
                    return 1;
                if (xRow < yRow)
                    return -1;
                if (xRow == yRow)
                {
                    if (xColumn > yColumn)
                        return 1;
                    if (xColumn < yColumn)
                        return -1;
                    else
                        return 0;
                }
                else
                    return 0;
            });

            var totalWinAccumulated = retriggerGroups.Sum(x => x.TotalJackPotWin ?? 0);

            // The counter starts below the final amount so the collect steps can add each win
            // back. E.g. TotalWin 500 with groups worth 100 and 50 starts at 350, then shows 450
            // and 500.
            var totalWin = response.TotalWin - totalWinAccumulated;

            // For these two free-spin cases the base is the free-spins running total rather than
            // the spin's own TotalWin.
            if (response.IsFreeSpins && response.FreeSpinsInfo.Name == "free" &&
                response.FreeSpinsInfo.Event == "groupSwitched")
            {
                totalWin = (response.FreeSpinsInfo?.TotalWin ?? 0) - totalWinAccumulated;
            }
                
            if(response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" &&
                response.FreeSpinsInfo.Event == "finished" &&
                response.FreeSpinsInfo.FreeSpinGroups.Any(x => x.Name == "free"))
                totalWin = (response.FreeSpinsInfo?.TotalWin ?? 0) - totalWinAccumulated;
            
            // The lambda runs when the sequence reaches it, after totalWin has been fixed above.
            actions.Add(new FuncIntervalAction(() =>
            {
                TotalWinController.ShowTotalWin(totalWin, 600);
            }, true));
            // Runs before any group is collected, right after the starting total is shown.
            actions.Add(ResetGrandJPIfRequired());
            actions.Add(new EmptyIntervalAction(1_000));
            foreach (var group in retriggerGroups)
            {
                // Same remainder/quotient split as the sort, so groups are visited in sorted
                // order.
                int row = (int) (group.Positions?.FirstOrDefault() % ReelEngine.ReelConfig.ReelCount).Value;
                var column = (int) (group.Positions?.FirstOrDefault() / ReelEngine.ReelConfig.ReelCount).Value;
                // Entities are fetched once while the sequence is built; the start and stop steps
                // later act on this same list.
                var victims = ReelEngine.GetStopedEntities(row, column, true);
                var win = group.TotalJackPotWin ?? 0;
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in victims)
                    {
                        ReelEngine.StartAnimation(entity, "win");
                    }
                }, true));

                actions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SendEvent(new ParamEvent<string>("anim")); }, true));

                // Half the icon's win animation: the fly-out and the pause after the win is added
                // each take this long.
                var time = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(victims.FirstOrDefault(), "win") / 2;

                var icon = ReelEngine.GetStopedEntities(row, column, true).FirstOrDefault();

                Vector2D startPosition =
                    ReelEngine.InternalConfig.ReelsOffset[row];

                var startpos = _container.GetService<ISlotGame>().GameNode.
                                    FindById<Node>("icon_holder_" + row + "_" + column).GetWorldPosition();

                // Subtracting half an icon's width and height offsets the target from the holder's
                // position.
                var endpos = TotalWinHolderNode.GetWorldPosition() - new Vector2D(
                                 _icon_holder_0_0.BoundingRect.Width / 2,
                                 _icon_holder_0_0.BoundingRect.Height / 2);
                var positionInterpolateAction = new InterpolateIntervalAction<Vector2D>()
                {
                    Duration = time,
                    StartValue = startpos,
                    EndValue = new Vector2D(endpos.X, endpos.Y),
                    InterpolateFunction = Vector2D.LinearInterpolation
                };
                positionInterpolateAction.ValueChange += (pos) =>
                {
                    _scene.TransformModel.Position = pos;
                };
                actions.Add(positionInterpolateAction);

                // Waits a further half-animation before the win is added to the counter.
                actions.Add(new EmptyIntervalAction(time));

                actions.Add(new FuncIntervalAction(() =>
                {   
                    // totalWin is one captured variable shared by every group's step, so each
                    // addition builds on the previous group's result.
                    totalWin += win;
                    double newTotalWin = totalWin;
                    TotalWinController.AddTotalWin(newTotalWin, win, 600);
                    animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    // CollectCount is turned into a zero-based index clamped at 0; a missing count
                    // becomes 1 and resets index 0.
                    _jackpotCounterProvider.ResetJackpotValue(Math.Max((group.CollectCount ?? 1) - 1, 0));
                }, true));
                // The second half of the win animation plays before the icon animation is stopped.
                actions.Add(new EmptyIntervalAction(
                    ReelEngine.IconAnimationHelper.GetEntityAnimDuration(victims.FirstOrDefault(),
                        "win") / 2));
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var entity in victims)
                    {
                        ReelEngine.StopAnimation(entity, "win");
                    }
                }, true));
                // Returns the scene to its idle state; the short pause separates consecutive
                // groups.
                actions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SendEvent(new ParamEvent<string>("default")); }, true));
                actions.Add(new EmptyIntervalAction(50));
            }

            return new SequenceAction(actions);
        }
        /// <summary>
        /// Resets counter index 3 only when the first "JackPotWin" special symbol reports a
        /// CollectCount of exactly 4. Otherwise it returns a zero-length action.
        /// </summary>
        protected AbstractAction ResetGrandJPIfRequired()
        {
            var response = GetSpecialSymbolsByMarker(CurrentResponse,
                    "JackPotWin")?
                .FirstOrDefault();

            if(response == null || response.CollectCount != 4)
                return new EmptyIntervalAction(0);

            // Index 3 matches CollectCount 4 under the same count-minus-one rule used per group.
            return new FuncIntervalAction(() => _jackpotCounterProvider.ResetJackpotValue(3), true);
        }
    }
}
