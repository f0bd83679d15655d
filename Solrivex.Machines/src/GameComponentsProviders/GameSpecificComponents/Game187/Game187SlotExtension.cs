/*
 * Plugs the game into the slot framework. It lists the types that must be created at start,
 * supplies a factory for each component type to replace the defaults with game-specific ones, and
 * adds a state machine transition from the end of a bonus into free spins. The free spins popup
 * updater switches the popup node to the state named by the response's free spins info.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game187
{
    public class Game187SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        private ILobbyFacade _lobbyFacade;

        public Game187SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// Types resolved when the slot starts, before other components.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game187SlotController),
                typeof(Game187FlashCashComponent),
                typeof(Game187ProgressComponent),
                typeof(ISelectiveJackPotPopupWithCustomSubscriptionsProvider)
            };
        }

        /// <summary>
        /// Each entry pairs a service type with a factory that receives the service container.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(BaseSlotSoundController), c => new Game187BaseSlotSoundController(c, new List<SlotSoundConfigEntry>
                {
                    new SlotSoundConfigEntry
                    {
                        SoundType = SlotSoundType.Background,
                        SoundState = SoundState.Playing,
                        Trigger = "show",
                    },
                    new SlotSoundConfigEntry
                    {
                        SoundType = SlotSoundType.Background,
                        SoundState = SoundState.Stopped,
                        Trigger = "hide",
                    },
                    new SlotSoundConfigEntry
                    {
                        SoundType = SlotSoundType.Background,
                        SoundState = SoundState.Paused,
                        Trigger = "pause",
                    }
                })),
                new ReusableComponent(typeof(IBonusExternalEventAsyncProcessor), c => new Game187BonusFreeSpinsPopupProcessor(c)),
                new ReusableComponent(typeof(AnticipationAnimationProvider), c => new Game187NoStbAnticipationProviderWithFSSupport(c, ContentExtensions.GetByPath(_contentManager, "slot/additional.zip"), true, true, false, new Dictionary<int, int>()
                {
                    { 11, 11 },
                    { 12, 11 },
                    { 13, 11 },
                    { 14, 11 },
                    { 15, 11 },
                    { 16, 11 },
                    { 17, 11 },
                })),
                new ReusableComponent(typeof(Game187SlotController), c => new Game187SlotController(c)),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups, null)),
                new ReusableComponent(typeof(BonusGameProvider), c => new Game187NewBonusGameProvider(c, false, false, new List<string>{ "pickGame", "wheelAct" }, null, new Dictionary<string, string> { { "pickGame", "0" }, { "wheelAct", "1" } }, true, true, false, "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012", "FSP")),
                new ReusableComponent(typeof(Game187FlashCashComponent), c => new Game187FlashCashComponent(c, ContentExtensions.GetByPath(_contentManager, "slot/falling_icons.zip"))),
                new ReusableComponent(typeof(Game187ProgressComponent), c => new Game187ProgressComponent(c, ContentExtensions.GetByPath(_contentManager, "slot/map.zip"))),
                new ReusableComponent(typeof(ISelectiveJackPotPopupWithCustomSubscriptionsProvider), c => new Game187SelectiveJackPotPopupProviderWithCustomSubscriptions(c, _contentManager.GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", true, true, 0, 2000, default, "jackpot", true, true)),
                new ReusableComponent(typeof(EpicWinPopupProvider), c => new Game187ExtendedEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene", true, true, new List<string>{ "Activated" }, false))
            };
        }
        
        /// <summary>
        /// Initializes the node on first use; a missing "fs_popups" child skips the switch, and
        /// FreeSpinsInfo must be non-null.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            if(!freeSpinsNode.IsInitialized)
            {
                freeSpinsNode.Initialize();
            }

            var fsPopups = freeSpinsNode.FindById("fs_popups");

            if(fsPopups != null)
            {
                fsPopups.StateMachine.SwitchToState(spinResponse.FreeSpinsInfo.Name);
            }
        }

        /// <summary>
        /// Lets a finished bonus go straight into free spins through BonusToBeginCustomFreeSpins,
        /// built from the root state and the response.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(stateMachine.EndBonus, stateMachine.FreeSpins,
                    (s, r) => new BonusToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r))
            };
        }
    }
}
