/*
 * Plays the prize-collection sequence after a spin stops, but only when symbol id 5 appears in the
 * view reels. The constructor appends ShowPrize to the stop state's enter action, so the prize
 * actions are built from the response of the spin that just stopped. ShowPrize sorts the
 * response's "SymbolPrice" groups by reel and then line. It animates them in three passes: bet
 * prizes run in parallel and show one summed total on the prize node, jackpot prizes run one at a
 * time with a popup each, and free-spin prizes run one at a time. Each jackpot popup holds the
 * sequence until a close button completes the shared task source.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game113
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.Common.Footer;
    using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using reelengine.pcl;
    using reelengine.pcl.src.GameComponentsProviders;

    class Game113PrizeWinComponent
    {
        /// <summary>
        /// Maps a jackpot group's SubType to the index passed to ResetJackpotValue after its popup.
        /// Only these four names pass the jackpot filter, so the lookup always finds a key.
        /// </summary>
        private Dictionary<string, int> _jpIds = new Dictionary<string, int>()
        {
            { "mini", 0 },
            { "minor", 1 },
            { "major", 2 },
            { "grand", 3 },
        };

        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

        private readonly MultiSceneReelsEngine _reelsEngine;

        /// <summary>
        /// Prize node whose state machine receives "Bets", a jackpot SubType or "default" events to
        /// switch what it shows. It is also the search root for popup close buttons.
        /// </summary>
        private Node _prize;

        /// <summary>
        /// Every text node with id prize_txt. All of them get the same formatted amount before the
        /// prize node changes state.
        /// </summary>
        private List<BitmapTextNode> _prize_txts;

        private PersonalJackpotCounterProvider _jackpotCounterProvider;

        private readonly IHudCoordinator _hudCoordinator;
        protected readonly BaseSlotSoundController _slotSoundController;
        protected readonly IIconsSoundModel _iconSoundModel;
        /// <summary>
        /// Completion source that the popup action awaits. BuildPopupAction replaces it, and
        /// OnPopupClosing replaces it again after completing it.
        /// </summary>
        private TaskCompletionSource<object> _task;

        public Game113PrizeWinComponent(ServiceContainer container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            _hudCoordinator = container.GetService<IHudCoordinator>();
            var rootNode = container.GetService<ISlotGame>().GameNode;
            _prize = rootNode.FindById("prize");
            _prize_txts = rootNode.FindAllById<BitmapTextNode>("prize_txt");

            _slotSoundController = container.GetService<BaseSlotSoundController>();

            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;

            // Chaining keeps the existing stop actions first. ShowPrize is passed as a factory
            // rather than called here, so it reads the response that is current when it is
            // invoked.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction, new LazyAction(ShowPrize));
        }

        private AbstractAction ShowPrize()
        {
            var actions = new List<AbstractAction>();
            // A zero-length placeholder keeps the list non-empty, so the returned sequence always
            // has at least one step.
            actions.Add(new EmptyIntervalAction(0));

            var currentResponse = _gameStateMachine.CurrentResponse;

            // Nothing is shown unless some view reel holds symbol 5. This early return also skips
            // both HUD toggles.
            if (!currentResponse.ViewReels.Any(r => r.Any(s => s == 5)))
            {
                return new EmptyIntervalAction(0);
            }


            int reel = -1;
            int reelForJp = 4;
            int index = -1;
            // During Free3 spins other than the starting one, the activator is taken as row 0 of
            // reel 4 without scanning. Otherwise the loop keeps the last row of reel 4 that holds
            // symbol 5; for example, if rows 0 and 2 both hold it, index ends at 2. With no match,
            // index stays -1.
            if (currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free3" && currentResponse.FreeSpinsInfo.Event != "started")
            {
                reel = 4;
                index = 0;
            }
            else for (int i = 0; i < currentResponse.ViewReels[4].Count; i++)
            {
                if (currentResponse.ViewReels[4][i] == 5)
                {
                    reel = _reelsEngine.GetPosition(4, i);
                    index = i;
                }
            }

            // During auto spins, a free-spins round that finishes in this response leaves the HUD
            // untouched, both before and after the prize steps.
            var isThereFreeFinishedPopup = _gameStateMachine.IsAutoSpins && _gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished";

            if (!isThereFreeFinishedPopup)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _hudCoordinator.DisableHud();
                }));
            }

            var colectedJp = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice").ToList();
            colectedJp.Sort((a, b) => {
                if (_reelsEngine.GetReelByPosition(a.Positions.FirstOrDefault() ?? 0) > _reelsEngine.GetReelByPosition(b.Positions.FirstOrDefault() ?? 0))
                {
                    return 1;
                }
                if (_reelsEngine.GetReelByPosition(a.Positions.FirstOrDefault() ?? 0) < _reelsEngine.GetReelByPosition(b.Positions.FirstOrDefault() ?? 0))
                {
                    return -1;
                }

                if (_reelsEngine.GetLineByPosition(a.Positions.FirstOrDefault() ?? 0) > _reelsEngine.GetLineByPosition(b.Positions.FirstOrDefault() ?? 0))
                {
                    return 1;
                }
                if (_reelsEngine.GetLineByPosition(a.Positions.FirstOrDefault() ?? 0) < _reelsEngine.GetLineByPosition(b.Positions.FirstOrDefault() ?? 0))
                {
                    return -1;
                }

                return 0;
            });

            var bets = colectedJp.Where(g => g.SubType == "Bets");
            // The activator entity is resolved once and animated alongside every collected prize
            // below.
            var activatorEntity = _reelsEngine.GetReelStopedEntities(reelForJp, index).FirstOrDefault();

            var betActions = new List<AbstractAction>();
            // The closure below captures this total and reads it only when that step runs, after
            // the loop has added every bet group's TotalJackPotWin, with null counted as 0.
            var betWin = 0d;
            foreach (var group in bets)
            {
                var innerActions = new List<AbstractAction>();
                var position = group.Positions.FirstOrDefault() ?? 0;
                var reelID = _reelsEngine.GetReelByPosition(position);
                var lineID = _reelsEngine.GetLineByPosition(position);
                var state = "win";
                lineID = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free4" && reelID == 0 && lineID == 1 ? 0 : lineID;
                var entity = _reelsEngine.GetReelStopedEntities(reelID, lineID).FirstOrDefault();
                innerActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(entity, state);
                    _reelsEngine.StartAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _iconSoundModel.GetIconSound(5).Play();
                }));
                // Waits for the entity's "Bets_anim" duration, then stops the animation and
                // switches the icon to a state named by its SubType.
                innerActions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "Bets_anim")));
                innerActions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(entity, state);
                    _reelsEngine.StopAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _reelsEngine.SwitchIconToState(entity, group.SubType);
                }));
                betWin += group.TotalJackPotWin ?? 0;
                betActions.Add(new SequenceAction(innerActions));
            }

            if (betActions.Count > 0)
            {
                // All bet animations run together. Afterwards the summed total shows on the prize
                // node for 3000 before the node returns to "default".
                actions.Add(new ParallelAction(betActions));
                actions.Add(new FuncIntervalAction(() =>
                {
                    foreach (var item in _prize_txts)
                    {
                        item.Text = NumberFormatter.Format(betWin);
                    }
                    _prize.StateMachine.SendEvent(new ParamEvent<string>("Bets"));
                }));

                actions.Add(new EmptyIntervalAction(3000));
                actions.Add(new FuncIntervalAction(() => _prize.StateMachine.SendEvent(new ParamEvent<string>("default"))));
            }

            // Jackpot groups run one after another. Each one animates, waits on its popup, resumes
            // background sound, resets its jackpot counter by the _jpIds index, returns the prize
            // node to default and then pauses for 500.
            var otherPrizes = colectedJp.Where(g => g.SubType == "minor" || g.SubType == "mini" || g.SubType == "major" || g.SubType == "grand");

            foreach (var group in otherPrizes)
            {
                var position = group.Positions.FirstOrDefault() ?? 0;
                var reelID = _reelsEngine.GetReelByPosition(position);
                var lineID = _reelsEngine.GetLineByPosition(position);
                lineID = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free4" && reelID == 0 && lineID == 1 ? 0 : lineID;
                var entity = _reelsEngine.GetReelStopedEntities(reelID, lineID).FirstOrDefault();
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(entity, "win");
                    _reelsEngine.StartAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _iconSoundModel.GetIconSound(5).Play();
                }));
                actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "Bets_anim")));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _reelsEngine.SwitchIconToState(entity, "default");
                }));
                actions.Add(BuildPopupAction(group));
                actions.Add(new FuncIntervalAction(() => {
                    _slotSoundController.PlayBackgroundSound();
                    _jackpotCounterProvider.ResetJackpotValue(_jpIds[group.SubType]);
                    _prize.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }));

                actions.Add(new EmptyIntervalAction(500));
            }

            // Any SubType containing "Free" counts as a free-spin prize, and its icon ends in a
            // state named by that SubType.
            var freeSpins = colectedJp.Where(g => g.SubType.Contains("Free"));

            foreach (var group in freeSpins)
            {
                var position = group.Positions.FirstOrDefault() ?? 0;
                var reelID = _reelsEngine.GetReelByPosition(position);
                var lineID = _reelsEngine.GetLineByPosition(position);
                var state = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free4" && reelID == 0 && lineID == 1 ? "win" : "anim";
                lineID = currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name == "Free4" && reelID == 0 && lineID == 1 ? 0 : lineID;
                var entity = _reelsEngine.GetReelStopedEntities(reelID, lineID).FirstOrDefault();
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StartAnimation(entity, "win");
                    _reelsEngine.StartAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _iconSoundModel.GetIconSound(5).Play();
                    
                }));
                actions.Add(new EmptyIntervalAction(_reelsEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim")));
                actions.Add(new FuncIntervalAction(() =>
                {
                    _reelsEngine.StopAnimation(entity, state);
                    _reelsEngine.StopAnimation(activatorEntity, "anim");
                    _iconSoundModel.GetIconSound(5).Stop();
                    _reelsEngine.SwitchIconToState(entity, group.SubType);
                }));
            }

            // Mirrors the earlier DisableHud step and closes the sequence.
            if (!isThereFreeFinishedPopup)
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    _hudCoordinator.EnableHud();
                }));
            }

            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Completes the source that the current popup awaits, which lets the sequence continue. It
        /// then installs a fresh, uncompleted source.
        /// </summary>
        protected virtual void OnPopupClosing()
        {
            if (_task != null && _task.Task != null && !_task.Task.IsCompleted)
            {
                _task.SetResult(null);
                _task = new TaskCompletionSource<object>();
            }
        }

        /// <summary>
        /// Hooks the prize node's close buttons to OnPopupClosing. It then builds an action that
        /// writes the amount, pauses background sound, switches the prize node to the group's
        /// SubType state and waits on _task.
        /// </summary>
        protected virtual AbstractAction BuildPopupAction(SpecialSymbolGroup symbol)
        {
            var closeButtons = _prize.FindAllById<AbstractButtonNode>("closeBtn");
            foreach (var btn in closeButtons)
            {
                btn.Clicked += OnPopupClosing;
            }

            if (symbol == null)
            {
                return new EmptyIntervalAction(0);
            }

            // The LazyAction below reads _task only when it runs, so it awaits whichever source is
            // current at that moment.
            _task = new TaskCompletionSource<object>();

            var totalJackpotWin = symbol.TotalJackPotWin ?? 0;
            AbstractAction action = new ParallelAction(
              new SequenceAction(new FuncIntervalAction(() =>
                {
                    foreach (var item in _prize_txts)
                    {
                        item.Text = NumberFormatter.Format(totalJackpotWin);
                    }
                }), new FuncIntervalAction(() =>
                {
                    _slotSoundController.PauseBackgroundSound();
                    _prize.StateMachine.SendEvent(new ParamEvent<string>(symbol.SubType));
                }), new LazyAction(() => new AwaitableAction(_task.Task))));
            return action;
        }
    }
}
