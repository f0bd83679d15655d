/*
 * Adds this game's behaviour to a slot game's state machine by wrapping state enter actions with
 * extra actions and by subscribing to state enter and exit events. Each hook builds its list of
 * actions from SlotApi data and the current spin response. It returns either a SequenceAction of
 * those actions or a zero-length EmptyIntervalAction when there is nothing to do. The base game,
 * free game and respin components are resolved from the service container once, in the
 * constructor, and shared by every hook. Several transitions rename the "free_super" free spins
 * group to "free", and one handler turns win positions into win lines.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.RespinComponents;
using Solrivex.Machines.Slots.ReelsEngine;
using JetBrains.Annotations;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156;

[UsedImplicitly]
public class Game156SlotController : SlotGameController<IGame156SlotAPI>
{
    #region Injections

    /// <summary>
    /// Obtained with an `as` cast in the constructor, so it holds null when the engine provider's
    /// engine is of another type.
    /// </summary>
    private readonly MultiSceneReelsEngine _reelEngine;

    private readonly IGame156BaseGameComponents _baseGameComponents;
    /// <summary>
    /// Nullable field, and every use below applies the null-forgiving operator to it.
    /// </summary>
    private readonly IGame156FreeGameComponent? _freeGameComponent;
    /// <summary>
    /// Nullable like the free game component, and each use below also applies the null-forgiving
    /// operator.
    /// </summary>
    private readonly Game156RespinComponent? _respinComponent;
    private readonly IDelayedActionHolder _delayedActionHolder;

    #endregion

    public Game156SlotController(ServiceContainer container)
        : base(container)
    {
        _delayedActionHolder = container.GetService<IDelayedActionHolder>();
        _baseGameComponents = container.GetService<IGame156BaseGameComponents>();
        _freeGameComponent = container.GetService<IGame156FreeGameComponent>();
        _respinComponent = container.GetService<Game156RespinComponent>();
        _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
    }

    protected override void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
    {
        // Each hook is passed as a delegate rather than called here, so its actions are built when
        // the lazy action is reached, from the response current at that time. For these states the
        // existing enter action runs first and the game actions follow.
        gameStateMachine.Init.EnterAction = new SequenceAction(gameStateMachine.Init.EnterAction, new LazyAction(InitActions));
        gameStateMachine.Stop.EnterAction = new SequenceAction(gameStateMachine.Stop.EnterAction, new LazyAction(StopActions));
        gameStateMachine.EndShortWinLines.EnterAction = new SequenceAction(gameStateMachine.EndShortWinLines.EnterAction, new LazyAction(AfterEndShortWinLinesAction));
        gameStateMachine.Animation.EnterAction = new SequenceAction(gameStateMachine.Animation.EnterAction, new LazyAction(BeforeShortWinLinesAction));
        gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(gameStateMachine.ShortWinLines.EnterAction, new LazyAction(AfterShortWinLinesAction));
        gameStateMachine.FreeSpins.EnterAction = new SequenceAction(gameStateMachine.FreeSpins.EnterAction, new LazyAction(BeginFreeSpinsActions));
        // An EmptyIntervalAction of 1000 sits between the state's own enter action and the popup
        // actions, so they start only after that interval.
        gameStateMachine.BeginFreeSpinsPopup.EnterAction = new SequenceAction(gameStateMachine.BeginFreeSpinsPopup.EnterAction, new EmptyIntervalAction(1000), new LazyAction(BeginFreeSpinsPopupActions));
        gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(gameStateMachine.EndFreeSpinsPopup.EnterAction, new LazyAction(EndFreeSpinsPopupActions));

        // Here the order is reversed: the game's accelerate actions run before the state's
        // existing enter action.
        gameStateMachine.Accelerate.EnterAction = new SequenceAction(new LazyAction(AccelerateActions), gameStateMachine.Accelerate.EnterAction);
        // Once Accelerate is left, entities matching the "EagleTransform" filter are removed from
        // the reel engine.
        gameStateMachine.Accelerate.Exited += () => { _reelEngine.RemoveEntitiesByFilter("EagleTransform"); };

        gameStateMachine.WaitRequest.Exited += () =>
        {
            // IsFreeSpins is tested first, so FreeSpinsInfo is only read for free spin responses.
            // The same rename is repeated on EndBonus exit, EndScatter exit and Init entry, so
            // each of those transitions ends with the group named "free".
            if (gameStateMachine.CurrentResponse.IsFreeSpins && gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free_super")
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "free";
            }

            // Conversion runs only when a "MultipliedTotalWin" special group exists and at least
            // one win position covers more than two cells. Once inside, every win position is
            // converted, including any with two or fewer cells.
            if (gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                && gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "MultipliedTotalWin")
                && gameStateMachine.CurrentResponse.WinPositions != null
                && gameStateMachine.CurrentResponse.WinPositions.Any(p => p.Positions.Count > 2))
            {
                // Records whether the response had no win lines before conversion, because the
                // lines are about to be appended.
                bool isLinesCleared = false;
                if (!gameStateMachine.CurrentResponse.WinLines.Any())
                {
                    isLinesCleared = true;
                }

                foreach (var winReelPosition in gameStateMachine.CurrentResponse.WinPositions)
                {
                    // Example: a win position with cells [0, 5, 10] and symbol 7 becomes a Line
                    // with IconsIndexes [0, 5, 10] and SymbolId 7.
                    var lnm = new Line();
                    lnm.IconsIndexes = new List<int>();
                    foreach (var position in winReelPosition.Positions)
                    {
                        lnm.IconsIndexes.Add(position);
                    }

                    lnm.SymbolId = winReelPosition.SymbolId;
                    gameStateMachine.CurrentResponse.WinLines.Add(lnm);
                }

                // Positions are cleared only when the lines list started empty. In that case the
                // lines now carry all the win data; otherwise the positions and lines are both
                // kept.
                if (isLinesCleared)
                {
                    gameStateMachine.CurrentResponse.WinPositions.Clear();
                }
            }
        };

        gameStateMachine.EndBonus.Exited += () =>
        {
            if (gameStateMachine.CurrentResponse.IsFreeSpins && gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free_super")
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "free";
            }
        };

        gameStateMachine.EndScatter.Exited += () =>
        {
            if (gameStateMachine.CurrentResponse.IsFreeSpins && gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free_super")
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "free";
            }
        };

        gameStateMachine.Init.Entered += () =>
        {
            if (gameStateMachine.CurrentResponse.IsFreeSpins && gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name == "free_super")
            {
                gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Name = "free";
            }
        };
    }

    /// <summary>
    /// Runs on Animation entry. It shows multipliers on wilds only when SlotApi returns a
    /// multiplier group; otherwise it yields a zero-length interval.
    /// </summary>
    private AbstractAction BeforeShortWinLinesAction()
    {
        List<AbstractAction> actions = [];
        var mulGroup = SlotApi.GetWildMultipliers();
        if (mulGroup != null)
        {
            actions.Add(_freeGameComponent!.ShowMultipliersOnWilds(mulGroup));
        }

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Runs on EndShortWinLines entry. TryFinishQuest checks the completion flag again and may
    /// still return an empty interval.
    /// </summary>
    private AbstractAction AfterEndShortWinLinesAction()
    {
        List<AbstractAction> actions = [];

        if (SlotApi.IsQuestCompleted)
            actions.Add(TryFinishQuest());

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Runs on ShortWinLines entry and collects the same wild multiplier group that
    /// BeforeShortWinLinesAction showed.
    /// </summary>
    private AbstractAction AfterShortWinLinesAction()
    {
        List<AbstractAction> actions = [];

        var mulGroup = SlotApi.GetWildMultipliers();
        if (mulGroup != null)
        {
            actions.Add(_freeGameComponent!.CollectMultipliersOnWilds(mulGroup));
        }

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Hides wild multipliers first, then transforms animals. The replace info is fetched inside a
    /// lazy action, so it is read only after the hide step is reached.
    /// </summary>
    private AbstractAction AccelerateActions()
    {
        List<AbstractAction> actions = [];

        var mulGroup = SlotApi.GetWildMultipliers();
        if (mulGroup != null)
        {
            actions.Add(_freeGameComponent!.HideMultipliersOnWilds(mulGroup));
        }

        actions.Add(new LazyAction(() => _freeGameComponent!.TransformAnimals(SlotApi.GetCollectionWithIconReplaceInfo())));

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Restores free game and quest progress, then switches the panel off with "base_ui", in that
    /// order.
    /// </summary>
    private AbstractAction EndFreeSpinsPopupActions()
    {
        List<AbstractAction> actions = [];
        actions.Add(_freeGameComponent!.RecoveryProgress(SlotApi.GetCollectionWithIconReplaceInfo()));
        actions.Add(_baseGameComponents.RecoveryProgress(SlotApi.GetCurrentQuestInfo()));
        actions.Add(_freeGameComponent!.SwitchToFreeSpinsPanel(false, "base_ui"));
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Does anything only on the response where free spins have just started. The leading zero
    /// interval keeps the sequence non-empty when no respin replacement is added.
    /// </summary>
    private AbstractAction BeginFreeSpinsPopupActions()
    {
        if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "started")
        {
            return new EmptyIntervalAction(0);
        }

        List<AbstractAction> actions = [];

        actions.Add(new EmptyIntervalAction(0));
        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
        {
            actions.Add(_respinComponent!.ReplaceIcons(SlotApi.GetRandomPrizeInfo()));
        }

        return new SequenceAction(actions);
    }

    /// <summary>
    /// Runs on FreeSpins entry, and only for a response whose free spins event is "started".
    /// </summary>
    private AbstractAction BeginFreeSpinsActions()
    {
        if (!CurrentResponse.IsFreeSpins || CurrentResponse.FreeSpinsInfo.Event != "started")
        {
            return new EmptyIntervalAction(0);
        }

        List<AbstractAction> actions = [];
        if (CurrentResponse.IsFreeSpins)
        {
            var collectReplaceGroup = SlotApi.GetCollectionWithIconReplaceInfo();

            // Panel choice, in priority order: a collection group with CollectCount 0 gives
            // "final_ui_r"; otherwise a group named "free" gives "fs_ui"; otherwise a "Super"
            // special group gives "super_respin_ui"; otherwise "respin_ui". For example, a
            // "freeRespin" group with CollectCount 3 and no Super group selects "respin_ui".
            var ui = collectReplaceGroup != null && collectReplaceGroup.CollectCount == 0
                ? "final_ui_r"
                : CurrentResponse.FreeSpinsInfo.Name == "free"
                    ? "fs_ui"
                    : CurrentResponse.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Super")
                        ? "super_respin_ui"
                        : "respin_ui";

            actions.Add(_freeGameComponent!.SwitchToFreeSpinsPanel(true, ui));

            actions.Add(_freeGameComponent!.RecoveryProgress(collectReplaceGroup));
        }


        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
        {
            actions.Add(_respinComponent!.ReplaceIcons(SlotApi.GetRandomPrizeInfo()));
            // Upgrade info is read lazily, after the icons have been replaced. A null or empty
            // list yields a zero-length interval.
            actions.Add(new LazyAction(() =>
            {
                var upgrades = SlotApi.GetUpgradeInfo();

                if (upgrades != null && upgrades.Any())
                {
                    return _respinComponent!.UpgradePrizes(upgrades);
                }

                return new EmptyIntervalAction(0);
            }));
        }


        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Restores the visual state on Init entry, using the same panel choice as
    /// BeginFreeSpinsActions. Free game and quest progress are restored whether or not free spins
    /// are active. Respin icons are replaced without applying upgrades.
    /// </summary>
    private AbstractAction InitActions()
    {
        List<AbstractAction> actions = [];

        CollectionWithIconReplaceGroup collectReplaceGroup = SlotApi.GetCollectionWithIconReplaceInfo();

        if (CurrentResponse.IsFreeSpins)
        {
            var ui = collectReplaceGroup != null && collectReplaceGroup.CollectCount == 0
                ? "final_ui_r"
                : CurrentResponse.FreeSpinsInfo.Name == "free"
                    ? "fs_ui"
                    : CurrentResponse.SpecialSymbolGroups != null && CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "Super")
                        ? "super_respin_ui"
                        : "respin_ui";

            actions.Add(_freeGameComponent!.SwitchToFreeSpinsPanel(true, ui));
        }

        actions.Add(_freeGameComponent!.RecoveryProgress(collectReplaceGroup));

        actions.Add(_baseGameComponents.RecoveryProgress(SlotApi.GetCurrentQuestInfo()));

        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Name == "freeRespin")
        {
            actions.Add(_respinComponent!.ReplaceIcons(SlotApi.GetRandomPrizeInfo()));
        }

        return new SequenceAction(actions);
    }


    private AbstractAction StopActions()
    {
        List<AbstractAction> actions = new List<AbstractAction>();

        // The base game progress call is made directly while this list is built. It is not part of
        // the returned sequence, so nothing below waits for it.
        var quests = SlotApi.GetCurrentSpinCollections()?.ToList();
        _baseGameComponents.CollectBaseGameProgressAsync(quests);

        actions.Add(new LazyAction(() => _freeGameComponent!.UpdateProgress(SlotApi.GetCollectionWithIconReplaceInfo())));
        // Respin prizes are collected only on free spins after the starting response. Upgrade info
        // is fetched now, when StopActions is built, while the prize collection is deferred until
        // its lazy action runs.
        if (CurrentResponse.IsFreeSpins && CurrentResponse.FreeSpinsInfo.Event != "started")
        {
            actions.Add(new LazyAction(() => _respinComponent!.CollectRespinPrizes()));

            var upgradeInfos = SlotApi.GetUpgradeInfo();

            if (upgradeInfos != null && upgradeInfos.Any())
            {
                actions.Add(new LazyAction(() => _respinComponent!.UpgradePrizes(upgradeInfos)));
            }
        }

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }

    /// <summary>
    /// Public entry that returns an empty interval unless the quest is completed and SlotApi has a
    /// next quest. Otherwise it updates the base game progress with that quest and a true flag when
    /// the lazy action runs.
    /// </summary>
    [PublicAPI]
    public AbstractAction TryFinishQuest()
    {
        if (!SlotApi.IsQuestCompleted) return new EmptyIntervalAction(0);
        List<AbstractAction> actions = [];

        var nextQuestInfo = SlotApi.GetNextQuestInfo();

        if (nextQuestInfo != null)
        {
            actions.Add(new LazyAction(() => _baseGameComponents.UpdateProgress(nextQuestInfo, true)));
        }

        if (actions.Count == 0) return new EmptyIntervalAction(0);
        return new SequenceAction(actions);
    }
}
