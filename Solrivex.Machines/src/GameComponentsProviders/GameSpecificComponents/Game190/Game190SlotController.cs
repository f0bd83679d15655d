/*
 * Adds Game190's own steps to the slot state machine by replacing each state's enter action with a
 * sequence or parallel that still runs the previous action. Init restores the top-panel collection
 * and the quest map, and Stop updates both progresses and credits base-game collection. The short
 * win lines are preceded by free-spin collection, run alongside free-game collection, and are
 * followed by quest, jumping-prize and second collection steps. The free-spin popups switch the
 * top panel in and out of its free-spin state, replace reel icons, and strip collection symbol
 * groups from the response. The five components are resolved once, and handlers read SlotApi and
 * CurrentResponse only when they run.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Map;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using System.Linq;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    /// <summary>
    /// Класс игры
    /// </summary>
    internal class Game190SlotController : SlotGameController<IGame190SlotAPI>
    {
        /// <summary>
        /// These come from the container in the constructor, and the extension registers a factory
        /// for each one; every handler below builds its actions by calling into them.
        /// </summary>
        private readonly Game190TopPanelUIController _topPanelComponent;
        private readonly Game190MapComponent _mapComponent;
        private readonly Game190CollectComponent _collectComponent;
        private readonly Game190IconsReplacer _iconsReplacer;
        private readonly Game190JumpingPrize _jumpingPrize;

        public Game190SlotController(ServiceContainer container)
            : base(container)
        {
            _jumpingPrize = container.GetService<Game190JumpingPrize>();
            _topPanelComponent = container.GetService<Game190TopPanelUIController>();
            _mapComponent = container.GetService<Game190MapComponent>();
            _collectComponent = container.GetService<Game190CollectComponent>();
            _iconsReplacer = container.GetService<Game190IconsReplacer>();
        }

        #region override

        /// <summary>
        /// / Создание подписок на события FSM в Action-ах
        /// </summary>
        /// <param name="gameStateMachine"></param>
        protected override void CreateStateMachineSubscriptions(ExtendedGameStateMachine<ISpinResponse> gameStateMachine)
        {
            // инициализация
            gameStateMachine.Init.EnterAction =
                new SequenceAction
                (
                    gameStateMachine.Init.EnterAction, // без задержки на первом init

                    new LazyAction(() => InitActions())
                );
            // остановка барабана
            gameStateMachine.Stop.EnterAction =
                new SequenceAction
                (
                    gameStateMachine.Stop.EnterAction,
                    new LazyAction(() => StopActions())
                );
            // проигрывание коротких линий
            gameStateMachine.ShortWinLines.EnterAction =
                new SequenceAction
                (
                    new LazyAction(() => BeforeShortWinLinesActions()),
                    new ParallelAction // линии вместе с бонусами FG
                    (
                        gameStateMachine.ShortWinLines.EnterAction,
                        new LazyAction(() => DuringWinLinesActions())
                    ),
                    new LazyAction(() => AfterShortWinLinesActions())
                );
            // старт FS
            gameStateMachine.FreeSpins.EnterAction =
                new SequenceAction
                (
                    gameStateMachine.FreeSpins.EnterAction,
                    new LazyAction(() => BeginFreeSpinsActions())
                );
            // конец FS
            gameStateMachine.EndFreeSpinsPopup.EnterAction =
                new SequenceAction
                (
                    gameStateMachine.EndFreeSpinsPopup.EnterAction,
                    new LazyAction(() => EndFreeSpinsPopupActions())
                );
            // открытие окошка, + 0,4с
            gameStateMachine.BeginFreeSpinsPopup.EnterAction =
                new ParallelAction
                (
                    gameStateMachine.BeginFreeSpinsPopup.EnterAction,
                    new SequenceAction   // задержка перед показом окна
                    (
                        new EmptyIntervalAction(400),
                        new LazyAction(() => BeginFreeSpinsPopupAction())
                    )
                );
            // ускорение барабанов
            gameStateMachine.Accelerate.EnterAction =
              new ParallelAction
              (
                  gameStateMachine.Accelerate.EnterAction, // ускорение
                  new LazyAction(() =>
                  {
                      // The lambda reads the response current when it runs. Only a response
                      // starting the "small" free-spin series gets a 2500 ms interval beside
                      // acceleration, and any other spin gets 0 ms. The && order means
                      // FreeSpinsInfo is read only when IsFreeSpins is true.
                      if (gameStateMachine.CurrentResponse.IsFreeSpins &&
                          gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "small" &&
                          gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                      {
                          return new EmptyIntervalAction(2500);
                      }
                      else
                          return new EmptyIntervalAction(0);
                  })
              );
        }

        /// <summary>
        /// Действия во время проигрывания выигрышных линий
        /// </summary>
        /// <returns></returns>
        private AbstractAction DuringWinLinesActions()
        {
            // This runs in parallel with the framework's win-line playback. Free games picked up
            // on the lines are applied first, wrapped by AddDelayAfterIfNotEmpty with 600 ms, and
            // then the final free-game win is credited.
            AbstractAction action = new SequenceAction
            (
                // проигрывание выигрышей линий и подбор FG
                    new AddDelayAfterIfNotEmpty(_collectComponent.ApplyWinLinesFG(), 600),
                    // список FG, анимация их зачисления  
                    _collectComponent.ApplyFGFinalWin()
            );
            return action;
        }

        /// <summary>
        /// Действия при показе окна старта серии FS
        /// </summary>
        /// <returns></returns>
        private AbstractAction BeginFreeSpinsPopupAction()
        {
            // Actions run in the order they are added: panel switch, progress recovery, then icon
            // replacement. Icon replacement is added for every response, including "added" events
            // and non-free-spin ones.
            var actions = new List<AbstractAction>();

            // переключить на показ FS панели и прогресса
            if (CurrentResponse.IsFreeSpins &&
                CurrentResponse.FreeSpinsInfo.Event != "added")
            {
                var collectionWithIconReplaceInfo = SlotApi.GetCollectionWithIconReplaceInfo();

                // An info with a CollectCount of 0 or less selects "final_free_ui_r". Otherwise,
                // including when the info is null, the series name plus "_UI" is used, so "small"
                // gives "small_UI". InitActions repeats this choice, so both places need to change
                // together.
                string statePanel;
                if (collectionWithIconReplaceInfo != null && collectionWithIconReplaceInfo.CollectCount <= 0)
                    statePanel = "final_free_ui_r";
                else
                    statePanel = CurrentResponse.FreeSpinsInfo.Name + "_UI";

                actions.Add(_topPanelComponent.SwitchToFreeSpinsPanel(true, statePanel));
                // This call passes false, whereas InitActions passes true for the same recovery
                // call.
                actions.Add(_topPanelComponent.RecoveryProgress(collectionWithIconReplaceInfo, false));
            }

            // замена иконок в барабанах
            actions.Add(_iconsReplacer.ReplaceIconsOnBeginRespins());

            return new SequenceAction(actions); // дополнительные действия перед стартом роспина
        }

        /// <summary>
        /// Действия при инициализации игры
        /// </summary>
        /// <returns></returns>
        private AbstractAction InitActions()
        {
            var actions = new List<AbstractAction>();
            // Both infos are fetched once, before any action runs, and are reused by the actions
            // built below.
            var collectionWithIconReplaceInfo = SlotApi.GetCollectionWithIconReplaceInfo();
            var questInfoGroup = SlotApi.GetCurrentQuestInfo();

            // восстановление состояния если игра в FreeSpins
            if (CurrentResponse.IsFreeSpins)
            {

                string statePanel;
                if (collectionWithIconReplaceInfo != null && collectionWithIconReplaceInfo.CollectCount <= 0)
                    statePanel = "final_free_ui_r";
                else
                    statePanel = CurrentResponse.FreeSpinsInfo.Name + "_UI";

                // Only a free-spin response switches the panel on init. A normal spin leaves the
                // panel as it is and goes straight to progress recovery.
                actions.Add(_topPanelComponent.SwitchToFreeSpinsPanel(true, statePanel));
            }

            // восстановление состояния
            actions.Add(_topPanelComponent.RecoveryProgress(collectionWithIconReplaceInfo, true));
            // Map recovery follows top-panel recovery and is added on every init, free spins or
            // not.
            actions.Add(_mapComponent.RecoveryProgress(questInfoGroup));

            return new SequenceAction(actions);
        }


        /// <summary>
        /// перед выигрышами линий
        /// </summary>
        /// <returns></returns>
        private AbstractAction BeforeShortWinLinesActions()
        {
            // This is the first step of the ShortWinLines enter sequence and runs before the win
            // lines and DuringWinLinesActions.
            return _collectComponent.CollectFreeSpins();
        }

        /// <summary>
        /// после выигрышев Линий
        /// </summary>
        /// <returns></returns>
        private AbstractAction AfterShortWinLinesActions()
        {
            // анимация прогресса квеста
            var actions = new List<AbstractAction>();
            // IsQuestCompleted is read after the win lines have played. Only then is the map
            // finished with the next quest's info, ahead of the jumping prize and CollectFG2,
            // which are added on every call.
            if (SlotApi.IsQuestCompleted)
            {
                actions.Add(_mapComponent.FinishQuest(SlotApi.GetNextQuestInfo()));
            }

            actions.Add(_jumpingPrize.JumpingAction());

            actions.Add(_collectComponent.CollectFG2());

            return new SequenceAction(actions);
        }
        /// <summary>
        /// Действия перед стартом серии FS
        /// </summary>
        /// <returns></returns>
        private AbstractAction BeginFreeSpinsActions()
        {
            // обычный спин
            if (!CurrentResponse.IsFreeSpins ||
                CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                // Normal spins, and any free-spin event other than "started", get a zero-length
                // interval, so the FreeSpins enter sequence continues at once.
                return new EmptyIntervalAction(0);
            }
            var actons = new List<AbstractAction>();
            if (actons.Count == 0)
            {
                return new EmptyIntervalAction(0);
            }
            return new SequenceAction(actons);
        }
        /// <summary>
        /// Действия перед выходом из FS
        /// </summary>
        /// <returns></returns>
        private AbstractAction EndFreeSpinsPopupActions()
        {
            // After a 1000 ms wait, the top panel recovers progress, switches back to the
            // "default" panel and resets progress, in that order. The collection info passed to
            // recovery is fetched now, while the list is built.
            var actons = new List<AbstractAction>
            {
                new EmptyIntervalAction(1000),

                _topPanelComponent.RecoveryProgress(SlotApi.GetCollectionWithIconReplaceInfo(), false),
                _topPanelComponent.SwitchToFreeSpinsPanel(false, "default"),
                _topPanelComponent.ResetProgress(),
            };
            // чистим спин от агрегаторских коллекций - иначе доиграется очередной роспин
            CurrentResponse.SpecialSymbolGroups.Remove(CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldCollected"));
            // Like the line above, these removals run at once while the list is built, before any
            // queued action plays. Only the first group of each type is removed; when none exists,
            // FirstOrDefault yields null and that null is what Remove receives. Dropping
            // "NumberOfGold" also changes the extension's config choice, which then falls back to
            // SpinningReelId.
            CurrentResponse.SpecialSymbolGroups.Remove(CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "GoldIcons"));
            CurrentResponse.SpecialSymbolGroups.Remove(CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold"));
            // анимация прогресса квеста
            actons.Add(_mapComponent.RecoveryProgress(SlotApi.GetCurrentQuestInfo()));


            return new SequenceAction(actons);
        }

        /// <summary>
        /// Действия после остановки барабанов (до Win Lines)
        /// </summary>
        /// <returns></returns>
        private AbstractAction StopActions()
        {
            // UpdateProgress on the map is called here as the list is built, so quest info and
            // IsQuestCompleted are read now. The top-panel and base-game steps are wrapped in
            // LazyAction, so their calls and SlotApi reads wait until those lambdas run.
            var actions = new List<AbstractAction>
            {

                _mapComponent.UpdateProgress(SlotApi.GetCurrentQuestInfo(), SlotApi.IsQuestCompleted),

                // Коллекционер 
                new LazyAction(() => _topPanelComponent.UpdateProgress(SlotApi.GetCollectionWithIconReplaceInfo())),

                // Зачисление выигрыша без линий
                new LazyAction(() => _collectComponent.CollectBaseGame()),

            };
            if (actions.Count == 0)
                return new EmptyIntervalAction(0);
            else
                return new SequenceAction(actions);
        }
        #endregion
    }
}
