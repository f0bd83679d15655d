/*
 * Drives a slot bonus mini-game during tests: it reads the button template of the current bonus
 * round, clicks the matching button through SlotClickActions and takes a screenshot at each step.
 * Predefined bonus rounds from the slot API service are replayed in order, and waits use fixed
 * delays or a one-shot RoundChanged subscription. AnalyseEvent runs the whole sequence and logs
 * whether the bonus started and ended; Initialize must have run first so SlotGame, BonusGame, Game
 * and Manager are set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using Pulse;
using SlotTestEngine.Actions;
using SlotTestEngine.services;
using reelengine.pcl;

namespace SlotTestEngine.SlotProcessors
{
    public class SlotBonusProcessor : EmptySlotBonusProcessor
    {
        public static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<SlotBonusProcessor>();

        private Pulse.ServiceContainer _container;
        /// <summary>
        /// Cached on first read from SlotGame, so SlotGame must be set before the first access.
        /// </summary>
        public override ServiceContainer Container
        {
            get
            {
                if (_container == null) { _container = SlotGame.SlotServiceContainer; }
                return _container;
            }
        }

        /// <summary>
        /// When no service was injected, the container's ISlotsApiService is used if it implements
        /// IPredefinedSlotApiService; otherwise this stays null and the lookup is repeated on the
        /// next read.
        /// </summary>
        public IPredefinedSlotApiService SlotApiService
        {
            get
            {
                if (PredefinedSlotApiService == null)
                {
                    var apiService = Container.GetService<ISlotsApiService>();
                    PredefinedSlotApiService = apiService as IPredefinedSlotApiService;
                }

                return PredefinedSlotApiService;
            }
        }

        private readonly SlotClickActions _slotClick = new SlotClickActions();


        /// <summary>
        /// Loops until the current round's template is "back_to_game": the fixed templates start,
        /// next and back_to_game are clicked by name, and any other template is treated as a pick
        /// round answered with the next predefined bonus round. Because the method is async void,
        /// callers cannot await its completion.
        /// </summary>
        public override async void AnalyseEvent(ServiceContainer container)
        {
            bool start = false;
            bool end = false;
            string sendValue;
            // The predefined rounds list is read once; gameBonusCount is the index of the next
            // round to replay from it.
            var gameBonus = SlotApiService.CurrentBonusRoundsList;
            var gameBonusCount = 0;
            var gameID = Container.GetService<SlotSession>().GameId;

            await Task.Delay(4000).ConfigureAwait(false); // wait for freeSpins
            TakeScreenshot(gameID, "bonus_before_start");

            do
            {
                sendValue = GetButtonTemplate();
                switch (sendValue)
                {
                    case "start":
                        TakeScreenshot(gameID, "bonus_start");
                        _slotClick.ClickButton(container, sendValue);

                        await Task.Delay(2000).ConfigureAwait(false); // wait for gambble

                        start = true;
                        break;
                    case "back_to_game":
                        TakeScreenshot(gameID, "bonus_back_to_game");

                        await Task.Delay(1000).ConfigureAwait(false); // wait for gambble
                        _slotClick.ClickButton(container, sendValue);

                        end = true;
                        break;
                    case "next":
                        TakeScreenshot(gameID, "bonus_next");
                        _slotClick.ClickButton(container, sendValue);

                        await Task.Delay(2000).ConfigureAwait(false); // wait for gambble
                        break;
                    default:
                        // All predefined rounds are used up, so wait for the scene to change round
                        // and read the template again without advancing the counter.
                        if (gameBonus.Count == gameBonusCount)
                        {
                            await GetRoundTask();
                            await Task.Delay(1000).ConfigureAwait(false); // wait for gambble
                            break;
                        }

                        var currentGameBonus = gameBonus.ElementAt(gameBonusCount);
                        // Only the first selected button of the round is replayed; ElementAt(0)
                        // throws if the round has none.
                        var index = currentGameBonus.CurrentRound.SelectedButtons.ElementAt(0).Index;

                        // Game "15" picks the button set by round position via
                        // GetButtonTemplateExtra instead of the general template.
                        if (gameID == "15")
                        {
                            TakeScreenshot(gameID, "bonus_running_Extravaganza");

                            sendValue = GetButtonTemplateExtra(gameBonusCount);

                            if (index.HasValue)
                            {
                                int btnIndex = index.Value;
                                _slotClick.ClickButton(container, sendValue, btnIndex);

                            }
                        }
                        else if (index == 12 && index != null && gameID == "13")
                        {
                            TakeScreenshot(gameID, "bonus_running_Hawaii");

                            sendValue = GetButtonTemplateHawaii();

                            int btnIndex = index.Value;
                            _slotClick.ClickButton(container, sendValue, btnIndex);
                        }
                        else if (index.HasValue)
                        {
                            TakeScreenshot(gameID, "bonus_running_new");

                            int btnIndex = index.Value;
                            _slotClick.ClickButton(container, sendValue, btnIndex);
                        }

                        // Wait for the scene to switch rounds before the next pick, except when
                        // the next round is "infinite" or the game is "15".
                        if (currentGameBonus.NextRound != null && currentGameBonus.NextRound.RoundType != "infinite" && !gameID.Equals("15"))
                        {
                            await GetRoundTask();

                            await Task.Delay(1000).ConfigureAwait(false); // wait for gambble
                        }
                        // Moving from a round whose type contains "T" into an "infinite" round:
                        // game "27" waits a fixed two seconds, other games wait for RoundChanged.
                        if (currentGameBonus.NextRound != null && currentGameBonus.CurrentRound.RoundType.Contains("T") && currentGameBonus.NextRound.RoundType == "infinite" && gameID.Equals("27"))
                        {
                            await Task.Delay(2000).ConfigureAwait(false); // wait for gambble
                        }
                        else if (currentGameBonus.NextRound != null && currentGameBonus.CurrentRound.RoundType.Contains("T") && currentGameBonus.NextRound.RoundType == "infinite")
                        {
                            await GetRoundTask();
                            await Task.Delay(1000).ConfigureAwait(false); // wait for gambble
                        }
                        if (gameID.Equals("15"))
                        {
                            await Task.Delay(6000).ConfigureAwait(false);
                        }
                        else
                        {
                            await Task.Delay(3000).ConfigureAwait(false); // wait for gambble
                        }
                        // Advance to the next predefined round; e.g. after replaying round 0 of a
                        // three-round list, count 1 selects the second round.
                        gameBonusCount++;
                        break;
                }

            } while (sendValue.Equals("back_to_game") == false);

            // start and end record whether the start and back_to_game buttons were clicked during
            // the loop.
            if (start)
            {
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
                Log.Info("Bonus is started");
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
            }
            else
            {
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
                Log.Info("Bonus isn't started");
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
            }
            if (end)
            {
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
                Log.Info("Bonus is ended");
                Log.Info("-------------ATTENTION ------- GOOD --------------------");
            }
            else
            {
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
                Log.Info("Bonus isn't ended");
                Log.Info("-------------ATTENTION ------- ERROR --------------------");
            }
        }

        /// <summary>
        /// Subscribes at call time, so only a RoundChanged raised afterwards completes the task;
        /// the handler removes itself on the first event and completes with its round value, and
        /// the task stays pending if no event arrives.
        /// </summary>
        private Task<int> GetRoundTask()
        {
            var tcs = new TaskCompletionSource<int>();

            EventHandler<int> handler = null;
            handler = (sender, i) =>
            {
                BonusGame.BonusScene.RoundChanged -= handler;

                tcs.TrySetResult(i);
            };
            BonusGame.BonusScene.RoundChanged += handler;

            return tcs.Task;
        }

        /// <summary>
        /// Looks up the configuration of the scene's current round by RoundIndex and returns the
        /// format of its first ButtonSet component; First throws if the round has no button set.
        /// </summary>
        public override string GetButtonTemplate()
        {
            var buttonClickTemplate = this.BonusGame.BonusScene.Configuration.Rounds.ElementAt(this.BonusGame.BonusScene.RoundIndex())
                .Components.Where(
                    configuration => configuration.Type == MinigameEngine.Enums.ComponentType.ButtonSet)
                .Cast<MinigameEngine.Configuration.Elements.ButtonSetConfiguration>().First();

            return buttonClickTemplate.Template.Format;
        }

        /// <summary>
        /// Any roundIndex of 1 or more is clamped to 1, so round 0 uses the first button set and
        /// every later round the second; e.g. 3 becomes 1.
        /// </summary>
        public string GetButtonTemplateExtra(int roundIndex)
        {
            // hard code after start
            if (roundIndex >= 1)
            {
                roundIndex = 1;
            }

            var buttonClickTemplate = this.BonusGame.BonusScene.Configuration.Rounds.ElementAt(this.BonusGame.BonusScene.RoundIndex())
                .Components.Where(
                    configuration => configuration.Type == MinigameEngine.Enums.ComponentType.ButtonSet)
                .Cast<MinigameEngine.Configuration.Elements.ButtonSetConfiguration>().ElementAt(roundIndex);

            return buttonClickTemplate.Template.Format;
        }

        /// <summary>
        /// Same lookup as GetButtonTemplate, but picks the button set whose SendValue equals 12.
        /// </summary>
        public string GetButtonTemplateHawaii()
        {
            var buttonForTrans = this.BonusGame.BonusScene.Configuration.Rounds.ElementAt(this.BonusGame.BonusScene.RoundIndex())
                .Components.Where(
                    configuration => configuration.Type == MinigameEngine.Enums.ComponentType.ButtonSet)
                .Cast<MinigameEngine.Configuration.Elements.ButtonSetConfiguration>()
                .Where(button => button.SendValue == 12).First();

            return buttonForTrans.Template.Format;
        }

        /// <summary>
        /// Runs the capture via ContextMarshaller with the Game; the task returned by CaptureAsync
        /// is not awaited.
        /// </summary>
        protected void TakeScreenshot(string gameId, string name)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Manager.CaptureAsync(Game, gameId, name);
            });
        }
    }
}
