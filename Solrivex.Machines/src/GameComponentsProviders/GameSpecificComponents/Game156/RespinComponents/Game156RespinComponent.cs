/*
 * Drives the hold-and-respin feature's visuals by building timed Pulse action sequences against
 * the reel engine's stopped entities and the current spin response from the game state machine.
 * ReplaceIcons rewrites drawable indices, view reels and icon values so prize icons show.
 * UpgradePrizes plays activator roulette animations and flies each activator prize into its target
 * prize icon. CollectRespinPrizes flies a shared overlay scene from each prize icon to the
 * footer's total-win holder and adds the win. The constructor also subscribes to the jackpot
 * popup, so jackpot wins are reset and added outside these sequences.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Entities;
using Index = Pulse.Entities.Index;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.RespinComponents
{
    /// <summary>
    /// Holds services resolved once in the constructor. Most returned actions read the response
    /// current when they are built, so build them after the response is set.
    /// </summary>
    public class Game156RespinComponent
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;
        private readonly IFlyActionHelper _flyActionHelper;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IFadeReelsProvider _fadeReelsProvider;
        private readonly SlotSession _slotSession;
        private readonly Node _gameNode;
        private readonly Node _root;
        private readonly Node _animIconsHolder;
        /// <summary>
        /// Component slot for "DrawableIndex", looked up once so entity reads in ReplaceIcons avoid
        /// a string lookup per entity.
        /// </summary>
        private Index _drawIndex;
        private readonly Random _rnd = new Random();

        /// <summary>
        /// Decoy prize amounts in units of the current bet, shown only on the roulette text slots 1
        /// to 4. A window of five consecutive entries is read from a random start.
        /// </summary>
        private readonly List<double> possibleBetPrizes = new List<double> {1, 2, 3, .5, 5, 4, 2, 3, .5, 1, 5, 2, 3, 4, .5, 5, 1, 2};
        /// <summary>
        /// Decoy multipliers for the same roulette slots. It has the same length as the bet list,
        /// which keeps the start index range valid for both.
        /// </summary>
        private readonly List<double> possibleMultPrizes = new List<double> {2, 3, 5, 4, 10, 3, 5, 2,4,10,5,2,3,10,4,2,5,3};

        private ServiceContainer _container;
        private Node _scene;

        protected ITotalWinController _totalWinController;
        /// <summary>
        /// Resolved on first use rather than in the constructor, so the provider only has to exist
        /// by the time a win is added.
        /// </summary>
        protected ITotalWinController TotalWinController => _totalWinController ?? (_totalWinController = _container.GetService<ITotalWinControllerProvider>().Controller);

        private IGameResourcesProvider _gameResourceProvider;
        private readonly ISelectiveJackPotPopupProvider _popupProvider;
        private readonly PersonalJackpotCounterProvider _winPopupProvider;
        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// Resolves every service up front; the casts assume the concrete engine and resource
        /// provider types, and a different registration would yield null here.
        /// </summary>
        public Game156RespinComponent(ServiceContainer container)
        {
            _container = container;
            _reelEngine =
                container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            _flyActionHelper = container.GetService<IFlyActionHelper>();
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession = container.GetService<SlotSession>();
            _gameResourceProvider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _fadeReelsProvider = container.GetService<IFadeReelsProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _root = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).SlotNode;
            _animIconsHolder = (container.GetService<IGameResourcesProvider>() as GameResourcesProvider).AnimIconsHolder;
            _gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            var sceneProvider = container.GetService<ISlotContentManagerProvider>();
            // The overlay scene that flies from each prize icon to the footer is loaded once,
            // drawn above everything, and reused by every collect step.
            _scene = _flyActionHelper.LoadSceneToSlot("feature.scene", true, 100000);
            _scene.DrawOrder = int.MaxValue;
            _gameNode.AddChild(_scene);
            
            _popupProvider = container.GetService<ISelectiveJackPotPopupProvider>();
            _winPopupProvider = container.GetService<PersonalJackpotCounterProvider>();
            // Caches the component index that ReplaceIcons reads when deciding which icons to
            // repaint.
            _drawIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            var jackpotView = _popupProvider.View;
            // Runs when the jackpot popup appears and only resets the jackpot counter if the
            // response carries a JackPotWin group.
            var onShowed = new Action(() =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JackPotWin"))
                {
                    _winPopupProvider.ResetJackpotValue(1);
                }
            });
            // Adds the jackpot amount to the total win once the popup's jackpot1 state finishes
            // entering. The same amount is passed as both total and increment, with a 600 ms
            // count-up.
            Action onFinish = () =>
            {
                if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JackPotWin"))
                {
                    TotalWinController.AddTotalWin(_gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value,
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value,600);
                }
            };
            // These subscriptions last for the component's lifetime, so building the component
            // twice would add the jackpot win twice.
            jackpotView.View.StateMachine.FindStateById("jackpot1").EnterAction.Done +=
                onFinish;
            jackpotView.Showed += onShowed;
        }

        /// <summary>
        /// Applies all entity and view-reel changes immediately when called. The returned parallel
        /// action is built from an empty list and adds no timed steps.
        /// </summary>
        public AbstractAction ReplaceIcons(List<Game156RandomPrizeGroup> randomPrizeGroups)
        {
            var actions = new List<AbstractAction>();
            // Snapshot of every entity in the engine, not just the visible grid, so every entity
            // gets repainted.
            var allSlots = _reelEngine.EntityEngine.GetAllEntities().Array.ToList();
            // Null prize groups mean no prizes to place: icons are repainted to index 15 and no
            // values are set.
            if (randomPrizeGroups == null)
            {
                foreach (var slotEntity in allSlots)
                {
                    // During a hold the icons with index 14 or 16 keep their picture and are only
                    // moved off the top layer. Entities with no DrawableIndex also land in the
                    // else branch.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions" && g.Positions != null))
                    {
                        // Index 14 is used for credit prizes and 16 for the other prize type, as
                        // chosen below; everything else is blanked to 15.
                        if (slotEntity.HasComponent<int>(_drawIndex) && slotEntity.Get<int>(_drawIndex) != 16 &&
                                                                     slotEntity.Get<int>(_drawIndex) != 14)
                        {
                            slotEntity.AddComponent("DrawableIndex", 15);
                        }
                        else
                        {
                            slotEntity.AddComponent("TopLayerIcon", false);
                        }
                    }
                    else
                    {
                      slotEntity.AddComponent("DrawableIndex", 15);
                    }
                    
                }

            }
            else
            {
                // Every entity is cleared to 15 first, so only positions listed in the groups end
                // up showing a prize.
                foreach (var slotEntity in allSlots)
                {
                    slotEntity.AddComponent("DrawableIndex", 15);
                }
                // A missing view grid is built as ReelCount lists of LineCount cells, indexed
                // [reel][line], before the reset below.
                if (_gameStateMachine.CurrentResponse.ViewReels == null)
                {
                    _gameStateMachine.CurrentResponse.ViewReels = new List<List<int>>();
                    for (var j = 0; j < _reelEngine.InternalConfig.ReelCount; j++)
                    {
                        _gameStateMachine.CurrentResponse.ViewReels.Add(new List<int>());
                        for (var i = 0; i < _reelEngine.InternalConfig.LineCount; i++)
                        {
                            _gameStateMachine.CurrentResponse.ViewReels[j].Add(15);
                        }
                    }
                }
                // Existing view reels are blanked in place so stale symbols from the spin don't
                // survive alongside the prize layout.
                for (var i = 0; i < _gameStateMachine.CurrentResponse.ViewReels.Count; i++)
                {
                    for (var j = 0; j < _gameStateMachine.CurrentResponse.ViewReels[i].Count; j++)
                    {
                        _gameStateMachine.CurrentResponse.ViewReels[i][j] = 15;
                    }
                }
                // For each group, the view cell and the stopped entity at its position get the
                // prize icon. The value is attached and NeedUpdate makes the icon redraw its text.
                foreach (var prizeGroup in randomPrizeGroups)
                {
                    int positionReelIndex = _reelEngine.GetReelByPosition(prizeGroup.Position);
                    int positionLineIndex = _reelEngine.GetLineByPosition(prizeGroup.Position);
                    var prizeEntity = _reelEngine.GetReelStopedEntities(prizeGroup.Position).FirstOrDefault();
                    // Any type other than "Credit" gets 16. For example a "Credit" group at
                    // position 7 sets ViewReels[reel][line] of position 7 to 14.
                    var iconIndex = prizeGroup.Type == "Credit" ? 14 : 16;
                    _gameStateMachine.CurrentResponse.ViewReels[positionReelIndex][positionLineIndex] = iconIndex;
                    prizeEntity.AddComponent<int>("DrawableIndex", iconIndex);
                    var iconValue = new MultiSceneIconValueDescription("icon_txt", prizeGroup.Value,
                        prizeGroup.Position, prizeGroup.Type);
                    prizeEntity.AddComponent("IconValue", iconValue);
                    prizeEntity.AddComponent("NeedUpdate", true);
                    prizeEntity.AddComponent("TopLayerIcon", false);
                }
            }

            // Wraps the empty list so callers can still chain the result like the other methods'
            // actions.
            var action = new ParallelAction(actions);
            return action;
        }

        /// <summary>
        /// Builds one strict sequence: fade on, then for each activator and each of its prize
        /// positions a roulette, a fly and an upgrade, then fade off. Nothing runs until the
        /// sequence plays.
        /// </summary>
        public AbstractAction UpgradePrizes(List<Game156UpgradeInfo> upgradeInfos)
        {
            var actions = new List<AbstractAction>();
            // The fade is switched on inside the sequence, so it starts only when the sequence
            // reaches this step.
            actions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(true)));
            foreach (var upgradeInfo in upgradeInfos)
            {
                var activatorEntity = _reelEngine.GetReelStopedEntities(upgradeInfo.ActivatorPosition).FirstOrDefault();
                var animNode = activatorEntity.Get<Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                for (var p = 0; p < upgradeInfo.PrizePositions.Count; p++)
                {
                    // Copies of the loop variables for the closures. Without pp every deferred
                    // step would read the final value of p and index past the per-position lists.
                    var pp = p;
                    var prizePos = upgradeInfo.PrizePositions[p];
                    // Picks one of the animations stop_2, stop_3 or stop_4; the same id is used
                    // for the timed wait below.
                    var stopId = _rnd.Next(2, 5);
                    var node = animNode;
                    var entity = activatorEntity;
                    var prizeEntity = _reelEngine.GetReelStopedEntities(prizePos).FirstOrDefault();
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        // Next(13) gives a start of 0 to 12, and start plus 4 stays within the 18
                        // entries.
                        var betPrizeStart = _rnd.Next(possibleBetPrizes.Count - 5);
                        var multPrizeStart = _rnd.Next(possibleMultPrizes.Count - 5);
                        // Rerolls when the decoy in slot 4 equals the real prize. For example,
                        // with start 3 and a bet of 10, entry 7 gives 3 times 10, which is 30, so
                        // a real prize of 30 forces a new start.
                        while (possibleBetPrizes[betPrizeStart + 4] * _slotSession.CurrentBet.Bet ==
                               upgradeInfo.ActivatorPrizes[pp])
                        {
                            betPrizeStart = _rnd.Next(possibleBetPrizes.Count - 5);
                        }

                        while (possibleMultPrizes[multPrizeStart + 4] == upgradeInfo.ActivatorPrizes[pp])
                        {
                            multPrizeStart =
                                _rnd.Next(possibleBetPrizes
                                              .Count - 5);
                        }

                        // Slots 1 to 4 each randomly show either a multiplier as "X" plus the
                        // value or a bet-scaled coin amount. The text_option node state is
                        // switched to match.
                        for (var g = 1; g < 5; g++)
                        {
                            var mult = _rnd.Next(2) == 1;
                            var prizes = node.FindAllById<BitmapTextNode>("prize_txt_" + g);
                            foreach (var prizeNode in prizes)
                            {
                                prizeNode.Text = mult
                                    ? "X" + possibleMultPrizes[multPrizeStart + g]
                                    : NumberFormatter.FormatLongCoins1K(
                                        possibleBetPrizes[betPrizeStart + g] * _slotSession.CurrentBet.Bet, false,
                                        0);
                            }

                            var state = mult ? "Mult" : "Bet";
                            node.FindById("text_option_" + g).StateMachine.SwitchToState(state);
                        }

                        // Slot 0 holds the real prize: coin-formatted for "Bet", otherwise the raw
                        // number. Its option state is the win type string itself.
                        var fPrizes = node.FindAllById<BitmapTextNode>("prize_txt_0");
                        foreach (var prizeNode in fPrizes)
                        {
                            prizeNode.Text = upgradeInfo.WinTypes[pp] == "Bet"
                                ? NumberFormatter.FormatLongCoins1K(upgradeInfo.ActivatorPrizes[pp], false, 0)
                                : upgradeInfo.ActivatorPrizes[pp].ToString();
                        }

                        node.FindById("text_option_0").StateMachine.SwitchToState(upgradeInfo.WinTypes[pp]);
                        _reelEngine.StartAnimation(entity, "stop_" + stopId);
                        _reelEngine.StartAnimation(prizeEntity, "default");
                    }));
                    // Waits out the chosen stop animation and then the final_stop animation plus
                    // 300 ms before the fly begins.
                    actions.Add(new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "stop_" + stopId)));
                    actions.Add(new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "final_stop") + 300));
                    var reelPosition = upgradeInfo.ActivatorPosition;
                    int reel1Index = _reelEngine.GetReelByPosition(reelPosition),
                        reel2Index = _reelEngine.GetReelByPosition(prizePos);
                    int line1Index = _reelEngine.GetLineByPosition(reelPosition),
                        line2Index = _reelEngine.GetLineByPosition(prizePos);
                    // Grid distance in cells between activator and prize drives the fly time.
                    var reelDifference = Math.Abs(reel2Index - reel1Index);
                    var lineDifference = Math.Abs(line2Index - line1Index);
                    // Euclidean cell distance times 200 ms. For example, 3 reels and 4 lines apart
                    // gives 5 cells, so 1000 ms, and the same cell gives 0.
                    var flyActionDuration =
                        (int) (Math.Sqrt(Math.Pow(reelDifference, 2) + Math.Pow(lineDifference, 2)) * 200);
                    var startMovingPosition = _flyActionHelper.GetStartMovingScenePosition(prizePos,
                        _flyActionHelper.GetIconCenterPossitionOffset());
                    Tuple<AbstractAction, AbstractAction> action;

                    // The two fly calls differ only in the state name shown ("Bet" or "Mult") and
                    // one flag argument. Both return a pair of actions that are queued in order.
                    if (upgradeInfo.WinTypes[pp] == "Bet")
                    {
                        action = _flyActionHelper.CollectFromIconToMachineHolder(
                            upgradeInfo.ActivatorPosition, startMovingPosition, 0, true, false,
                            "feature_multipliers.scene", "icon_txt", "Bet",
                            NumberFormatter.FormatLongCoins1K(upgradeInfo.ActivatorPrizes[pp], false, 0), true,
                            true, true, default(Vector2D), default(Vector2D), flyActionDuration, drawOrder: 100000);
                    }
                    else
                    {

                        action = _flyActionHelper.CollectFromIconToMachineHolder(
                            upgradeInfo.ActivatorPosition, startMovingPosition, 0, true, true,
                            "feature_multipliers.scene", "icon_txt", "Mult",
                            NumberFormatter.FormatLongCoins1K(upgradeInfo.ActivatorPrizes[pp], false, 0), true,
                            true, true, default(Vector2D), default(Vector2D), flyActionDuration, drawOrder: 100000);
                    }
                    // The value the prize icon shows after upgrading, always tagged as "Credit"
                    // below.
                    var win = upgradeInfo.FinalWins[pp];

                    // Runs while the sequence is being built, not when it plays, so the activator
                    // is already in its default state before the roulette starts.
                    _reelEngine.SwitchIconToState(entity, "default");
                    // Restarts the collect sound from the beginning on each fly, so rapid
                    // successive prizes don't overlap it.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_prize").Stop("");
                        _reelsSoundModel.GetSoundInstance("collect_prize").Play("");
                        _reelEngine.StartAnimation(entity, "default");
                    }));
                    actions.Add(action.Item1);
                    actions.Add(action.Item2);
                    // Sound stops as the fly lands, and the prize icon plays its upgrade animation
                    // while the new value is swapped in 375 ms later.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_prize").Stop("");
                        _reelEngine.StartAnimation(prizeEntity, "upgrade");
                    }));
                    actions.Add(new EmptyIntervalAction(375));
                    // Captured per position so each deferred step writes its own final win.
                    var desc = new MultiSceneIconValueDescription("icon_txt", win, prizePos, "Credit");
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        prizeEntity.AddComponent<MultiSceneIconValueDescription>("IconValue", desc);
                        prizeEntity.AddComponent("NeedUpdate", true);
                    }));
                    actions.Add(
                        new EmptyIntervalAction(
                            _reelEngine.IconAnimationHelper.GetEntityAnimDuration(prizeEntity, "upgrade")));
                    actions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(prizeEntity, "upgrade"); }));
                }

                // Ends the activator's default animation after all of its prize positions have
                // been processed.
                actions.Add(new FuncIntervalAction(() => { _reelEngine.StopAnimation(activatorEntity, "default"); }));
            }

            // Fade is removed as the last step, after every upgrade animation has been stopped.
            actions.Add(new FuncIntervalAction(() => _fadeReelsProvider.EnableFade(false)));
            var sequenceAction = new SequenceAction(actions);
            return sequenceAction;
        }

        /// <summary>
        /// Returns a zero-length action unless the response reports free spins "finished" and has
        /// at least one SymbolPrice group. This assumes FreeSpinsInfo is not null.
        /// </summary>
        public AbstractAction CollectRespinPrizes()
        {

            var finalResponse = _gameStateMachine.CurrentResponse;
            // SpecialSymbolGroups is null-checked before Any, so a finished round with no groups
            // falls through to the empty action.
            if ((finalResponse.FreeSpinsInfo.Event == "finished" && finalResponse.SpecialSymbolGroups != null) && finalResponse.SpecialSymbolGroups.Any(g=>g.Type=="SymbolPrice"))
            {
                var footerProvider = _container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider;
                var footer = footerProvider.Footer;
                var animNode = footer.FindById("glowAnimation");
                var totalWinHolder = footer.FindById("TotalWinHolder");
                var actions = new List<AbstractAction>();
                actions.Add(new EmptyIntervalAction(0));
                // Only SymbolPrice groups are collected, each by the first entry of its Positions.
                var prizeGroups = finalResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice").ToList();
                // Orders prizes reel by reel, top to bottom, using position mod ReelCount as the
                // column and position divided by ReelCount as the row. With 5 reels, position 7
                // (column 2, row 1) comes before position 3 (column 3, row 0).
                prizeGroups.Sort((x, y) =>
                {
                    long xPos = (x.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount).Value;
                    long xLine = (x.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount).Value;
                    long yPos = (y.Positions.FirstOrDefault() % _reelEngine.ReelConfig.ReelCount).Value;
                    long yLine = (y.Positions.FirstOrDefault() / _reelEngine.ReelConfig.ReelCount).Value;
                    if (xPos > yPos)
                        return 1;
                    else if (xPos < yPos)
                        return -1;
                    else if (xPos == yPos)
                    {
                        if (xLine > yLine) 
                            return 1;
                        else if (xLine < yLine) 
                            return -1;
                        else  return 0;
                    }
                    return 0;
                });

                // With a jackpot the running total starts from the jackpot amount, so each prize's
                // AddTotalWin shows the combined sum.
                var hasJackpot = _gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "JackPotWin");
                var totalWin = hasJackpot ? _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "JackPotWin").TotalJackPotWin.Value : 0;
                if (hasJackpot)
                {
                    // Extra pause before the first prize when a jackpot is present.
                    actions.Add(new EmptyIntervalAction(900));
                }

                var curWin = 0.0;
                foreach (var prizeGroup in prizeGroups)
                {
                    var pos = prizeGroup.Positions.FirstOrDefault();
                    // A prize group without an amount adds zero but still plays its animation.
                    var iconWin = prizeGroup.TotalJackPotWin ?? 0;
                    // Same column and row split as the sort; the index pair selects the stopped
                    // entities at that cell.
                    int reelIndex = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                    int lineIndex = (int)(pos / _reelEngine.ReelConfig.ReelCount);
                    var entities = _reelEngine.GetStopedEntities(reelIndex, lineIndex);
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Stop("");
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Play("");
                        foreach (var entity in entities)
                        {
                            _reelEngine.StartAnimation(entity, "win");
                        }
                    }));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _scene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                    var initPos = _reelEngine.InternalConfig.ReelsOffset[reelIndex];
                    var flyTime = 350;
                    var entity_ = _reelEngine.GetStopedEntities(reelIndex, lineIndex).FirstOrDefault();
                    // Start point is the icon's position plus half a symbol, giving its centre,
                    // offset by the animation icon holder.
                    var initScenePos = entity_.Get<Vector2D>(_reelEngine.EntityEngine.GetComponentIndex("Position")) +
                            new Vector2D(_reelEngine.ReelConfig.SymbolSize.X / 2, _reelEngine.ReelConfig.SymbolSize.Y / 2) +
                            _gameResourceProvider.AnimIconsHolder.TransformModel.Position;
                    // Converted to scene space by the slot root's first child scale and position.
                    // This runs at build time, so later layout changes don't affect it.
                    initScenePos = new Vector2D(initScenePos.X *
                                                _root.Children.First().TransformModel.Scale.X, initScenePos.Y *
                                                _root.Children.First().TransformModel.Scale.Y) +
                                   _gameResourceProvider.SlotNode.Children.First().TransformModel.Position;
                    _scene.TransformModel.Position = initScenePos;
                    var endScenePos = totalWinHolder.GetWorldPosition();
                    var action =
                        new InterpolateIntervalAction<Vector2D>
                        {
                            Duration = flyTime,
                            StartValue = initScenePos,
                            EndValue = endScenePos,
                            InterpolateFunction = Vector2D.LinearInterpolation
                        };
                    // The overlay is shown on the first interpolation tick and follows each step
                    // of the 350 ms flight toward the footer's total-win holder.
                    action.ValueChange += scenePos =>
                    {
                        _scene.Visible = true;
                        _scene.TransformModel.Position = scenePos;
                    };
                    actions.Add(action);
                    // On arrival the running total is updated. The total is captured by reference,
                    // so with a jackpot of 1000 and prizes of 50 and 20 the calls show 1050 then
                    // 1070.
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _scene.Visible = false;
                        curWin += iconWin;
                        totalWin += iconWin;
                        var p = iconWin;
                        TotalWinController.AddTotalWin(totalWin,p,600);
                        animNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    }));
                    // Waits half the win animation of the first entity at the cell before stopping
                    // the sound and all win animations.
                    actions.Add(new EmptyIntervalAction(
                        _reelEngine.IconAnimationHelper.GetEntityAnimDuration(entities.FirstOrDefault(),
                            "win") / 2));
                    actions.Add(new FuncIntervalAction(() =>
                    {
                        _reelsSoundModel.GetSoundInstance("collect_eagle").Stop("");
                        foreach (var entity in entities)
                        {
                            _reelEngine.StopAnimation(entity, "win");
                        }
                    }));
                    actions.Add(new FuncIntervalAction(() => { _scene.StateMachine.SendEvent(new ParamEvent<string>("default")); }));
                    actions.Add(new EmptyIntervalAction(50));
                }

                // Final pause lets the last count-up and glow play before the sequence reports
                // done.
                actions.Add(new EmptyIntervalAction(600));
                var sequenceAction = new SequenceAction(actions);
                return sequenceAction;
            }
            else
            {
                // Zero-length action so callers can sequence it unconditionally.
                return new EmptyIntervalAction(0);
            }
        }
    }
}
