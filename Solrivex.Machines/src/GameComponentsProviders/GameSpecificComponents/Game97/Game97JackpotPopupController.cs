/*
 * Drives this game's jackpot popup by wrapping the game state machine's Animation enter action.
 * When that state is entered, the wrapped sequence first builds the popup action from the current
 * response. That step picks a popup state from the count of "PayingSpecSymbol" win positions and
 * writes the win into the view. The sequence then plays the symbol animations for that win during
 * ongoing free spins, drops the "PayingSpecSymbol" entry from the response, and finally runs
 * whatever enter action was installed before. The view's Showed event switches the jackpot node to
 * the state chosen here, so NameOfState must be set before Display runs.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using System;
    using System.Linq;
    using Solrivex.Machines.Slots.Common.Popups.Controllers;
    using Solrivex.Features.Challenges;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using reelengine.pcl.src.GameComponentsProviders;

    /// <summary>
    /// class for controlling progressive jackpot popup.
    /// </summary>
    internal class Game97JackpotPopupController : BaseSlotPopupController<Game97JackpotPopupView>
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly IIconsSoundModel _iconSoundModel;
        protected readonly ReelsEngine ReelEngine;

        /// <summary>
        /// Initializes a new instance of the <see cref="Game97JackpotPopupController"/> class.
        /// </summary>
        /// <param name="popupView">The <see cref="BaseSlotPopupView{TController}"/> for controller.</param>
        /// <param name="container">The container with services.</param>
        /// <param name="stopBackgroundSoundOnStart">The flag to stop background music after starting popup.</param>
        public Game97JackpotPopupController(Game97JackpotPopupView popupView, ServiceContainer container, bool stopBackgroundSoundOnStart)
            : base(popupView, container, stopBackgroundSoundOnStart)
        {
            ReelEngine = (ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;

            // The existing enter action is captured once here and placed last, so the previously
            // installed Animation behaviour still runs after the jackpot steps. LazyAction defers
            // building each step until the sequence reaches it, so each step reads the response of
            // the spin being animated.
            _gameStateMachine.Animation.EnterAction =
                new SequenceAction(
                    new LazyAction(() => ShowJackpotPopupAction(_gameStateMachine.CurrentResponse)),
                    new LazyAction(() => ShowWinAnimationOnFreeSpins(_gameStateMachine.CurrentResponse)),
                    new FuncIntervalAction(() =>
                    {
                        if (_gameStateMachine.CurrentResponse.WinPositions != null)
                        {
                            // Removing the entry after the popup and animation steps means the
                            // earlier enter action, which runs next, no longer sees this win
                            // position.
                            var position = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault(x => x.Type == "PayingSpecSymbol");
                            if (position != null)
                            {
                                _gameStateMachine.CurrentResponse.WinPositions.Remove(position);
                            }
                        }
                    }, true),
                    _gameStateMachine.Animation.EnterAction ?? new EmptyIntervalAction(0));

            View.Showed += () =>
            {
                // Uses the state picked by ShowJackpotPopupAction, which runs before Display is
                // called.
                View.ChangeState(NameOfState);
            };
        }

        /// <summary>
        /// Gets the name of the jackpot popup state to show.
        /// </summary>
        public string NameOfState { get; private set; }

        private IChallengesSlotController _challengesSlotController;
        /// <summary>
        /// Resolved from the container on first read and cached; assigning null makes the next read
        /// resolve it again.
        /// </summary>
        private IChallengesSlotController challengesSlotController
        {
            get
            {
                if (_challengesSlotController == null)
                {
                    _challengesSlotController = Container.GetService<IChallengesSlotController>();
                }
                return _challengesSlotController;
            }
            set
            {
                _challengesSlotController = value;
            }
        }

        /// <summary>
        /// Returns a zero-length action outside free spins, on the spin whose free-spins event is
        /// "started", when there are no win positions, or when the "PayingSpecSymbol" entry has two
        /// or fewer positions. Otherwise it starts "anim" on every stopped entity at those
        /// positions, restarts icon sound 0, waits, then stops the animations.
        /// </summary>
        private AbstractIntervalAction ShowWinAnimationOnFreeSpins(ISpinResponse currentResponse)
        {
            if (!currentResponse.IsFreeSpins
                || (currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Event == "started"))
            {
                return new EmptyIntervalAction(0);
            }

            if (currentResponse.WinPositions == null)
            {
                return new EmptyIntervalAction(0);
            }

            var position = currentResponse.WinPositions.FirstOrDefault(x => x.Type == "PayingSpecSymbol");
            if (position == null || position.Positions.Count <= 2)
            {
                return new EmptyIntervalAction(0);
            }

            var entities = new System.Collections.Generic.List<AbstractIntervalAction>();
            var entitiesToStopAnim = new System.Collections.Generic.List<Entity>();
            int duration = 0;

            foreach (var pos in position.Positions)
            {
                // Positions are numbered row by row: with 5 reels, position 12 gives reel 2 and
                // row 2.
                var reel = (int)(pos % ReelEngine.ReelConfig.ReelCount);
                var index = (int)(pos / ReelEngine.ReelConfig.ReelCount);

                var stoppedEntities = ReelEngine.GetStopedEntities(reel, index, true);

                foreach (var entity in stoppedEntities)
                {
                    entities.Add(new FuncIntervalAction(() => ReelEngine.StartAnimation(entity, "anim"), true));

                    // Overwritten for each entity, so the wait below uses the duration of the last
                    // entity visited.
                    duration = ReelEngine.IconAnimationHelper.GetEntityAnimDuration(entity, "anim");

                    entitiesToStopAnim.Add(entity);
                }
            }

            entities.Add(new StopSoundAction(_iconSoundModel.GetIconSound(0)));
            entities.Add(new PlaySoundAction(_iconSoundModel.GetIconSound(0)));
            entities.Add(new EmptyIntervalAction(duration));

            foreach (var entity in entitiesToStopAnim)
            {
                entities.Add(new FuncIntervalAction(() => ReelEngine.StopAnimation(entity, "anim"), true));
            }

            // Each stop lambda captured its own entity, so clearing the list does not affect the
            // queued actions.
            entitiesToStopAnim.Clear();

            return new SequenceIntervalAction(entities);
        }

        /// <summary>
        /// Three to ten positions pick "jackpot_1", and 11 to 15 pick "jackpot_2" to "jackpot_6",
        /// e.g. 13 positions give "jackpot_4". Counts above 15 match no case and keep the previous
        /// NameOfState.
        /// </summary>
        private AbstractAction ShowJackpotPopupAction(ISpinResponse currentResponse)
        {
            if (currentResponse.WinPositions == null)
                return new EmptyIntervalAction(0);

            var position = currentResponse.WinPositions.FirstOrDefault(x => x.Type == "PayingSpecSymbol");
            if (position == null)
                return new EmptyIntervalAction(0);

            var positionsCount = position.Positions.Count;

            if (positionsCount <= 2)
            {
                return new EmptyIntervalAction(0);
            }
            else
            {
                if (positionsCount > 2 && positionsCount < 11)
                {
                    NameOfState = "jackpot_1";
                }
                else
                {
                    switch (positionsCount)
                    {
                        case 11:
                            NameOfState = "jackpot_2";
                            break;
                        case 12:
                            NameOfState = "jackpot_3";
                            break;
                        case 13:
                            NameOfState = "jackpot_4";
                            break;
                        case 14:
                            NameOfState = "jackpot_5";
                            break;
                        case 15:
                            NameOfState = "jackpot_6";
                            break;
                    }
                }

                // The win text is written when the action is built, but View.Display, which
                // disables fast spins and shows the popup, only runs once the returned LazyAction
                // is reached.
                View.SetJackpotWin("jackpot_text", position.Win);

                return new LazyAction(() => new SequenceAction(new AwaitableAction(View.Display())));
            }
        }
    }
}
