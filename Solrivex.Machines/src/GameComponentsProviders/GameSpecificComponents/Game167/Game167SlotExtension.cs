/*
 * Plugs the game's components and state-machine transitions into the slot engine.
 * GetInitialRequiredTypes names the services built at start, and GetExtensionComponents supplies a
 * factory for each of them plus replacements for shared services. The element-state entries read
 * the current response each time they are evaluated, so free spins, the "freeRespin" group and
 * mixed group sets each select their own background and table state.
 * RegisterStateMachineExtensionTransitions adds custom exits from short win lines and scatter to
 * the end of free spins, plus the paths through the re-buy popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167
{
	public class Game167SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
	{
		/// <summary>
		/// Used only to load the "slot/wild_active.zip" content passed to the wild feature
		/// component.
		/// </summary>
		private readonly IHierarchicContentManager _contentManager;
		private readonly ExtendedSlotGameParams _slotGameParams;
		private ILobbyFacade _lobbyFacade;


        public Game167SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
		{
			_slotGameParams = slotGameParams;
			_contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
		}

		/// <summary>
		/// Every type listed here has a matching factory in GetExtensionComponents.
		/// RespinPanelController resolves to the game's subclass, so requesting the base type
		/// yields the customised panel.
		/// </summary>
		public Type[] GetInitialRequiredTypes()
		{
			return new[]
			{
                typeof(Game167SlotController),
				typeof(Game167WildFeatureComponent),
                typeof(Game167RespinPrizeComponent),
                typeof(ScatterGameProvider),
                typeof(RespinPanelController),
                typeof(Game167StickyComponent),
			};
		}

		public ReusableComponent[] GetExtensionComponents()
		{
			// Each entry maps a service type to a factory that receives the container. Several
			// register a game subclass under a shared base or interface type: the total-win
			// provider, the respin panel and the end-free-spins popup. ScatterGameProvider counts
			// both "free" and "freeRespin" as free-spin types. Each element entry pairs the names
			// in its first list with the elements in its second list and a target name in its
			// fourth list, gated by its condition.
			return new[]
			{
                new ReusableComponent(typeof(Game167SlotController), c => new Game167SlotController(c)),

                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game167TotalWinControllerWithDynamicWinProvider(c)),

                new ReusableComponent(typeof(RespinPanelController), c => new Game167RespinPanelController(c, "respin", "respin_text")),

                new ReusableComponent(typeof(Game167StickyComponent), c => new Game167StickyComponent(c)),

                new ReusableComponent(
                    typeof(ScatterGameProvider),
                    c => new ScatterGameProvider(
                        c,
                        freeSpinTypes: new List<string>{ "free", "freeRespin" }
                )),

				new ReusableComponent(typeof(EndFreeSpinsPopupProvider),
                c => new Game167ExtendedEndFreeSpinsPopupProvider(c,
                                                                c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(),
                                                               "scene_mobile.scene",
                                                               true,
                                                               true
                                                               )
				                     ),

                new ReusableComponent(typeof(Game167RespinPrizeComponent), c => new Game167RespinPrizeComponent(c)),

                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c,
                    new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(
                            new List<string> { "endFreeSpinsPopup" },
                            new List<string>{"reel_bg"},
                            null,
                            new List<string>{"default"},
                            condition: () =>
                            {
                                // The response is fetched through the container on each call
                                // rather than captured, so the condition reflects whichever
                                // response is current when it is evaluated.
                                var resp = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // "default" applies outside free spins, or once free spins report
                                // "finished".
                                return !resp.IsFreeSpins || resp.FreeSpinsInfo.Event == "finished";
                            }),
                        new ElementControllingEntry(
                            new List<string> { "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                            new List<string>{"table", "reel_bg"}, 
                            null,
                            new List<string>{"fs"}, 
                            condition: () =>
                            {
                                var resp = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // "fs" applies to any free-spins group except "freeRespin", so it
                                // never overlaps the two respin entries below.
                                return resp.IsFreeSpins && resp.FreeSpinsInfo.Name != "freeRespin";
                            }),
                        new ElementControllingEntry(
                            new List<string> { "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" }, 
                            new List<string>{"table", "reel_bg"}, 
                            null,
                            new List<string>{"respin_bg"}, 
                            condition: () =>
                            {
                                var resp = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // "respin_bg" applies when the current group is "freeRespin" and
                                // no other group exists. An empty FreeSpinGroups list also passes,
                                // because Any on an empty list is false.
                                return resp.IsFreeSpins && resp.FreeSpinsInfo.Name == "freeRespin" && !resp.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name != "freeRespin");
                            }),
                        new ElementControllingEntry(
                            new List<string> { "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" },
                            new List<string>{"table", "reel_bg"},
                            null,
                            new List<string>{"respin_fg"},
                            condition: () =>
                            {
                                var resp = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // "respin_fg" applies when a "freeRespin" group coexists with
                                // another group, for example groups "free" and "freeRespin". For a
                                // "freeRespin" response this condition and the previous one are
                                // exact opposites, so exactly one of them holds.
                                return resp.IsFreeSpins && resp.FreeSpinsInfo.Name == "freeRespin" && resp.FreeSpinsInfo.FreeSpinGroups.Any(g => g.Name != "freeRespin");
                            })
                    },null
                    )),
                new ReusableComponent(typeof(Game167WildFeatureComponent), c => new Game167WildFeatureComponent(c, 
                                                                                                     _contentManager.GetByPath("slot/wild_active.zip"))),
            };
		}

        /// <summary>
        /// Each factory receives the source state and the response holder and builds the transition
        /// test against the root state. The last two entries give the re-buy popup two exits: one
        /// to FreeSpins and one to BeginFreeSpins.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
		{
            return new List<StateMachineTransition<ISpinResponse>>
            {
				new StateMachineTransition<ISpinResponse>(
                stateMachine.EndShortWinLines,
                stateMachine.EndFreeSpins,
                (s,r) => new Game167StopToEndCustomFreeSpin<ISpinResponse>(s, stateMachine.RootState, r)
				),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.EndFreeSpins,
                    (s,r) => new Game167ScatterToEndCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
				),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndFreeSpinsPopup,
                    stateMachine.ReBuyFreeSpinsPopup,
                    (s,r) => new ResumeTransition<ISpinResponse>(s,stateMachine.RootState,r)
				),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.ReBuyFreeSpinsPopup,
                    stateMachine.FreeSpins,
                    (s,r) => new ScatterToCustomFreeSpins<ISpinResponse>(s,stateMachine.RootState,r)
				),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.ReBuyFreeSpinsPopup,
                    stateMachine.BeginFreeSpins,
                    (s,r) => new StopToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState,r)
                ),
            };
		}
	}
}
