/*
 * Plugs Game190 into the slot framework by adding two state-machine transitions, naming the
 * component types to initialize first, and supplying a factory for each reusable component the
 * game uses. Some factories register Game190 classes under Game188 service types, such as the wild
 * multiplier generator and the wild factory. Two factories carry game logic. The
 * ElementsStateController entries choose states for the "table" and "reel_bg" elements from the
 * current response. The GameConfigController lambda builds a static config name from the
 * response's symbol groups, reel id and free-spin info.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.FreeSpinsPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Map;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.StartFreeSpinsPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.TotalWin;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Wild;
using Solrivex.Machines.Slots.SlotGameExtensions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse.Fsm;
using System.Collections.Generic;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Content;
using ReelEngine.GameComponents;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Jackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188;
using Solrivex.Machines.Slots.GameComponentsProviders.AnticipationComponentProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    /// <summary>
    /// Слот Печки-лавочки
    /// </summary>	
    public class Game190SlotExtension : ISlotGameExtension,
        ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// This loads slot/map.zip for the map component's factory.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// The constructor only stores its dependencies; content is loaded later, inside the
        /// factories.
        /// </summary>
        public Game190SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// переходы в FreeSpinе
        /// </summary>
        /// <param name="stateMachine"></param>
        /// <returns></returns>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // Both transitions use Game190SmallStepSwitchToEndFreeSpins, whose ResponseEventTest
            // decides whether they apply. One leads from EndShortWinLines to EndFreeSpins, and the
            // other from EndFreeSpinsPopup to BeginFreeSpins. Each factory receives the source
            // state and the response holder and adds the machine's root state.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                // small: FG0, FG1, FG2, FG01, FG02, FG12, FG012
                new StateMachineTransition<ISpinResponse>
                (
                    stateMachine.EndShortWinLines,
                    stateMachine.EndFreeSpins,
                    (s, r) => new Game190SmallStepSwitchToEndFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
                ),

                new StateMachineTransition<ISpinResponse>
                (
                    stateMachine.EndFreeSpinsPopup,
                    stateMachine.BeginFreeSpins,
                    (s, r) => new Game190SmallStepSwitchToEndFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
                )
            };
        }

        /// <summary>
        /// составляющие компоненты, которые инициализируется этим расширением при старте игры (при вызове выбранного слота).
        /// Возвращают тип возвращаемого компонента, порядок в массиве определяет порядок инициализации компонентов.
        /// Например, если компонент А зависит от компонента B, то вы должны вернуть массив Type[]{typeof(B), typeof(A)} в этом методе.
        /// </summary>
        /// <returns></returns>
        public Type[] GetInitialRequiredTypes()
        {
            // Each of these seven types has a factory in GetExtensionComponents, including the
            // IStopSlotActionProvider interface, whose factory builds an
            // AnticipationStopSlotActionProvider.
            return new[]
            {
                typeof(Game190SlotController),
                typeof (Game190JumpingPrize),
                typeof (Game190MapComponent),                            
                typeof(Game188TravelingWildReelController),
                typeof (Game190SingleSceneIconStopBehaviourProvider),
                typeof (Game190TopPanelUIController),
                typeof (IStopSlotActionProvider),
            };
        }

        /// <summary>
        ///  Этот список компонентов инициализируется после первого перехода в игру и сохраняется на весь период жизни слота
        ///  (в рамках одной игровой сессии).           
        /// </summary>
        /// <returns></returns>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each entry pairs a service type with a factory that takes the container. The
            // traveling wild controller gets the list {0}, true, and a lambda that adds one to the
            // final multiplier, so 2 becomes 3. The map reads slot/map.zip and the jackpot popup
            // reads slot/jackpot.zip through content managers when their factories run. The
            // end-of-free-spins popup receives "small" and the names "free" and "FG0" through
            // "FG012" as separate arrays.
            return new[]
            {
                // Контроллер Трэвелинг Wild
                new ReusableComponent
                (
                    typeof (Game188TravelingWildReelController),
                    c => new Game188TravelingWildReelController
                    (
                        c,
                        new List<int>() { 0},
                        true,
                        (finalMul) => finalMul + 1
                    )
                ),                                      

                // Вайлд генератор
                new ReusableComponent
                (
                    typeof(Game188WildMultGenerator),
                    c => new Game190WildMultGenerator(c)
                ),
                // Фабрика вайлдов
                new ReusableComponent
                (
                    typeof(Game188WildFactory),
                    c => new Game190WildFactory(c)
                ),

                // ITotalWinControllerProvider
                new ReusableComponent
                (
                    typeof (ITotalWinControllerProvider),
                    c => new Game190TotalWinControllerProvider(c)
                ),

                // порядок добавления символов для отрисовки
                new ReusableComponent
                (
                    typeof(IIconDrawOrderCalculator),
                    c => new Game190IconDrawOrderCalculator()
                ),                

                //Контроллер сбора
                new ReusableComponent
                (
                    typeof (Game190CollectComponent),
                    c => new Game190CollectComponent(c)
                ),                
    

                new ReusableComponent
                (
                    typeof (IStopSlotActionProvider),
                    c => new AnticipationStopSlotActionProvider(c, true, false)
                ),

                new ReusableComponent
                (
                    typeof (Game190MapComponent),
                    c => new Game190MapComponent
                    (
                        c,
                        _contentManager.GetByPath("slot/map.zip")
                    )
                ),                             

                // основной класс игры                
                new ReusableComponent(typeof (Game190SlotController), c => new Game190SlotController(c)),

                // прогресс прыгающих призов
                new ReusableComponent(typeof (Game190JumpingPrize), c => new Game190JumpingPrize(c)),

                //  Апи слота Game190
                new ReusableComponent(typeof(IGame190SlotAPI), c => new Game190SlotAPI(c)),

                // Глобальный верхний прогресс коллекции
                new ReusableComponent(typeof (Game190TopPanelUIController), c => new Game190TopPanelUIController(c)),

                // контроллер состояния слота - какие элементы слота запрашивают какой стейт, контроллируем
                new ReusableComponent
                (
                    typeof (ElementsStateController),
                    c => new ElementsStateController
                    (
                        c,
                        new List<ElementControllingEntry>
                        {
                            new ElementControllingEntry
                            (
                                new List<string> { "endFreeSpinsPopup" },
                                new List<string> { "table", "reel_bg" },
                                new List<string> { "regular", "default" }, // какой стейт выставлять на панель
                                null,
                                () =>
                                {
                                    // Each predicate resolves the state machine through the
                                    // container when called, so it sees the response of that
                                    // moment rather than one captured at registration.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // This is true for a normal spin or a finished series: event
                                    // "finished" gives true and event "started" gives false. This
                                    // entry is keyed on "endFreeSpinsPopup" and names "regular"
                                    // and "default".
                                    return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                                },
                                true,
                                null,
                                400
                            ),
                            new ElementControllingEntry
                            (
                                new List<string> { "beginFreeSpinsPopup" },
                                new List<string> { "table", "reel_bg" },
                                new List<string> { "fs" },
                                null,
                                () =>
                                {
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // This is true only inside free spins not named "small", so a
                                    // "small" series fails this entry's condition. The && order
                                    // reads FreeSpinsInfo only when IsFreeSpins is true.
                                    return response.IsFreeSpins && response.FreeSpinsInfo.Name != "small";
                                },
                                false,
                                null,
                                400
                            ),
                            new ElementControllingEntry
                            (
                                new List<string> { "freeSpinRecovery" },
                                new List<string> { "table", "reel_bg" },
                                null,
                                new List<string> { "fs" },
                                () =>
                                {
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // The condition is the same as the beginFreeSpinsPopup entry.
                                    // This entry differs in passing "fs" as the fourth argument
                                    // instead of the third and in using 0 rather than 400 for the
                                    // last one.
                                    return response.IsFreeSpins && response.FreeSpinsInfo.Name != "small";
                                },
                                false,
                                null,
                                0
                            )
                        },
                        null
                    )
                ),

                // конфигуратор спина - меняет спины на статики в зависимости от флоу игры
                new ReusableComponent
                (
                    typeof(GameConfigController),
                    c => new GameConfigController
                    (
                        c,
                        freeSpinName =>
                        {
                            // The state machine is resolved on each call, so the checks below use
                            // the response current at that call.
                            var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;

                            var configName = "staticConfig";
                            // A "NumberOfGold" group selects the FG branch.
                            // EndFreeSpinsPopupActions removes that group from the response, and
                            // after that this lookup falls through to the reel-id branch.
                            var specGroup = stateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "NumberOfGold");
                            if (specGroup != null)
                            {
                                // SymbolId 5 gives "_FG2", and after the prefix the name is
                                // "staticConfig_FG2"; SymbolId 7 gives "_FG0".
                                configName = "_FG" + (7 - specGroup.SymbolId);
                            }
                            else
                            {
                                // Without that group the reel id is used, so "MapSmall" gives
                                // "_MapSmall".
                                configName = "_" + stateMachine.CurrentResponse.SpinningReelId;
                            }

                            // восстановление из микропереходов в главный FreeSpin
                            if (stateMachine.CurrentResponse.FreeSpinsInfo != null &&
                                stateMachine.CurrentResponse.SpinningReelId == "MapSmall" &&
                                stateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
                                configName = "";

                            // восстановление из Seed
                            if (stateMachine.CurrentResponse.FreeSpinsInfo != null &&
                                stateMachine.CurrentResponse.FreeSpinsInfo.Name == "small" &&
                                stateMachine.CurrentResponse.FreeSpinsInfo.Event == "started"
                                )
                                configName = "_MapSmall";

                            // Before this return, two checks may override the name, and the later
                            // one wins. A "MapSmall" reel whose event isn't "started" clears the
                            // name, giving plain "staticConfig". A "small" series whose event is
                            // "started" forces "_MapSmall" whatever the reel id. Both checks test
                            // FreeSpinsInfo for null first. The result is fetched as a fake config
                            // from IGameConfigProvider.
                            return c.GetService<IGameConfigProvider>().GameConfig.GetFakeConfig("staticConfig" + configName);
                        },
                        false
                    )
                ),

                // генератор статичных  спинов для Lines
                new ReusableComponent
                (
                    typeof(Game190SingleSceneIconStopBehaviourProvider),
                    c => new Game190SingleSceneIconStopBehaviourProvider(c, null)
                ),

                // окно конца FS
                new ReusableComponent
                (
                    typeof(EndFreeSpinsPopupProvider),
                    c => new Game190ExtendedEndFreeSpinsPopupProvider
                    (
                        c,
                        c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(),
                        "scene_mobile.scene",
                        true,
                        true,
                        false,
                        new[] { "small" },
                        new[] { "free", "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012" },
                        false,
                        false
                    )
                ),

                // окно старта FS
                new ReusableComponent
                (
                    typeof(StartFreeSpinsPopupProvider),
                    c => new Game190ExtendedStartFreeSpinsPopupProvider
                    (
                        c,
                        c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(),
                        "scene_mobile.scene",
                        true,
                        false,
                        false,
                        true,
                        false
                    )
                ),

                // попап джекпота
                new ReusableComponent
                (
                    typeof(ISelectiveJackPotPopupProvider),
                    c => new SelectiveMultiJackPotPopupProvider
                    (
                        c,
                        c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"),
                        "scene_mobile.scene",
                        true,
                        true,
                        0,
                        2000,
                        null,
                        "jackpot",
                        false,
                        true
                    )
                ),

                new ReusableComponent
                (
                    typeof(Game190IconsReplacer),
                    c => new Game190IconsReplacer(c)
                ),                
            };
        }
    }
}
