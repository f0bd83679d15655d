/*
 * Plugs the Game158 slot variant into the reel engine. It lists the component types needed at
 * start, supplies factories that bind service types to Game158 implementations, and adds one extra
 * state machine transition. Each ReusableComponent pairs a service type with a lambda that
 * receives the service container, so dependencies such as the API service, content managers or the
 * current response come from that container when the component is built. The
 * ElementsStateController entries switch the table and reel_bg elements between looks, based on
 * state names and on the free spin info of the current response.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Fsm;
using reelengine.pcl;
using reelengine.pcl.src.GameStateMachine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158
{
    public class Game158SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Passed into the start game response provider factory, together with the slots API
        /// service resolved from the container.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotGameParams;

        public Game158SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
        }

        /// <summary>
        /// Each of the seven types listed here is also bound to a factory in
        /// GetExtensionComponents. Some are bound to Game158 subclasses: for example,
        /// MultiSceneIconWithValuesProvider is built as
        /// Game158ExtendedMultiSceneIconWithValuesProvider, and
        /// SingleSceneIconStopBehaviourProvider as Game158SingleSceneIconStopBehaviourProvider.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(IGame158CollectController),
                typeof(IGame158StickyActivatorController),
                typeof(Game158RespinPanelController),
                typeof(Game158SlotController),
                typeof(MultiSceneIconWithValuesProvider),
                typeof(Game158IconsHelperProvider),
                typeof(SingleSceneIconStopBehaviourProvider)
            };
        }

        /// <summary>
        /// Every factory receives the container as c and resolves its services only when it runs.
        /// The jackpot popup takes its content from slot/jackpot.zip in the root content manager
        /// and uses scene_mobile.scene. The respin panel is tied to the respin and respin_text
        /// nodes.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>),
                    c => new StartGameResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _slotGameParams,
                        c.GetService<ISlotsApiService>())
                ),
                new ReusableComponent(typeof(IGame158CollectController),
                    c => new Game158CollectController(c)
                ), 
                new ReusableComponent(typeof(IGame158StickyActivatorController),
                    c => new Game158StickyActivatorController(c)
                ),
                new ReusableComponent(typeof(Game158SlotController),
                    c => new Game158SlotController(c)
                ),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider),
                    c => new Game158ExtendedMultiSceneIconWithValuesProvider(c)
                ), 
                
                new ReusableComponent(typeof(Game158RespinPanelController),
                    c => new Game158RespinPanelController(c, "respin", "respin_text")
                ),
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    c => new Game158TotalWinControllerProvider(c,0)
                ),
                new ReusableComponent(typeof(Game158IconsHelperProvider),
                    c => new Game158IconsHelperProvider(c)
                ),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game158SingleSceneIconStopBehaviourProvider(c, null, false)
                ),
                
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c, new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "accelerate"
                            },
                            new List<string>
                            {
                                "table", "reel_bg"
                            },
                            new List<string>
                            {
                                "regular", "default"
                            },
                            null,
                            () => {
                                // The current response is read when the condition is evaluated,
                                // not when the factory runs, so the check always sees the latest
                                // spin.
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // True in the base game, or on a free spin whose event is
                                // finished. For example, IsFreeSpins true with Event groupSwitched
                                // gives false, so this accelerate entry does not apply while a
                                // free spin round is still running.
                                return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                            }),
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"
                            },
                            new List<string>
                            {
                                "table", "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "fs"
                            },
                            () => {
                                // This entry and the next share the same states and elements, and
                                // differ only by the free spins name.
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // A round named free selects fs for table and reel_bg, and
                                // freeRespin selects default. Any other name matches neither
                                // entry, so the elements keep their current look.
                                return response.FreeSpinsInfo.Name == "free";
                            }),
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"
                            },
                            new List<string>
                            {
                                "table", "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "default"
                            },
                            ()=> {
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Same states as the previous entry. Only the freeRespin name
                                // selects default here.
                                return response.FreeSpinsInfo.Name == "freeRespin";
                            }), 
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "endFreeSpinsPopup"
                            },
                            new List<string>
                            {
                                "table", "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "default"
                            },
                            () => {
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // When the end popup appears and the round has finished, table and
                                // reel_bg go back to default.
                                return response.FreeSpinsInfo.Event == "finished";
                            }),
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "endFreeSpinsPopup"
                            },
                            new List<string>
                            {
                                "table", "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "fs"
                            },
                            ()=> {
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // When the end popup appears only because the round switched to
                                // another group, the fs look is selected instead of default.
                                return response.FreeSpinsInfo.Event == "groupSwitched";
                            }),
                    }, null)),
                new ReusableComponent(typeof(ISelectiveJackPotPopupProvider),
                    c => new Game158SelectiveJackPotPopupProvider(c,
                        c.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>()
                            .GetRootContentManager()
                            .GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", true, true, 0, 2000,
                        15, "jackpot", false, true)
                ),
                new ReusableComponent(typeof(ICustomUpdateBalanceConditionComponent),
                    c => new Game158CustomUpdateBalanceConditionComponent()
                )
            };
        }

        /// <summary>
        /// Adds one transition from EndShortWinLines to BeginBonus. Its StopToBeginBonus step is
        /// built from the two lambda arguments plus the machine's root state.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndShortWinLines,
                    stateMachine.BeginBonus,
                    (s, r) => new StopToBeginBonus<ISpinResponse>(s, stateMachine.RootState, r)
                ),
            };
        }

        
    }
}
