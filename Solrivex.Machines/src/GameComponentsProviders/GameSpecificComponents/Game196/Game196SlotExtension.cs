/*
 * Sets up slot Game196 mostly from Game158 components, as factories keyed by service type that
 * take the service container. Game196 supplies its own collect controller, its respin panel,
 * element-state rules for "table" and "reel_bg", and a jackpot popup loaded from "jackpot.zip".
 * The rules key on free-spin name and event in the current response. One extra state-machine
 * transition is registered, from EndShortWinLines to BeginBonus, through StopToBeginBonus.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using Pulse;
using Pulse.Content;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine;
using Pulse.Fsm;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game196
{
	public class Game196SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
	{
		private readonly IHierarchicContentManager _contentManager;
		private readonly ExtendedSlotGameParams _slotGameParams;

		public Game196SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams)
		{
			_slotGameParams = slotGameParams;
			_contentManager = contentManager;
		}

		/// <summary>
		/// Returns the seven types the extension asks for at start; each has a matching factory in
		/// GetExtensionComponents.
		/// </summary>
		public Type[] GetInitialRequiredTypes()
		{
			return new[] {
				typeof(IGame158CollectController),
				typeof(IGame158StickyActivatorController),
				typeof(Game158SlotController),
				typeof(MultiSceneIconWithValuesProvider),
				typeof(Game196RespinPanelController),
				typeof(Game158IconsHelperProvider),
				typeof(SingleSceneIconStopBehaviourProvider)
			};
		}

		public ReusableComponent[] GetExtensionComponents()
		{
			// Some keys are Game158 interfaces or base types bound to Game196 or Game158-derived
			// classes, such as IGame158CollectController bound to Game196CollectController.
			return new[]
			{
				new ReusableComponent(typeof(IResponseProvider<ReelEngine.NetAPI.ISlotMachineInfo>),
									  c => new StartGameResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _slotGameParams, c.GetService<Solrivex.Common.Services.ISlotsApiService>())),
				new ReusableComponent(typeof(IGame158CollectController), c => new Game196CollectController(c)),
				new ReusableComponent(typeof(IGame158StickyActivatorController),
									  c => new Game158StickyActivatorController(c)),
				new ReusableComponent(typeof(Game158SlotController),
									  c => new Game158SlotController(c)),
				new ReusableComponent(typeof(MultiSceneIconWithValuesProvider),
									  c => new Game158ExtendedMultiSceneIconWithValuesProvider(c)),
				new ReusableComponent(typeof(Game196RespinPanelController),
										c => new Game196RespinPanelController(c,"respin","respin_text")),

				new ReusableComponent(typeof(ITotalWinControllerProvider),
					c => new Game158TotalWinControllerProvider(c, 0)),
				new ReusableComponent(typeof(Game158IconsHelperProvider),
									  c => new Game158IconsHelperProvider(c)),
				new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
					c => new Game158SingleSceneIconStopBehaviourProvider(c)),
				new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c, new List<ElementControllingEntry>()
				{
					new ElementControllingEntry(new List<string>() {"accelerate"}, new List<string> {"table", "reel_bg"}, new List<string>() {"regular", "default"}, null, condition: () =>
					{
						// Entries whose condition returns true apply their state lists to
						// "table" and "reel_bg" when the listed screen state is entered.
						var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
						// FreeSpinsInfo is read only when IsFreeSpins is true, because || stops at
						// the first true operand.
						return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";

					}),
					new ElementControllingEntry(new List<string>() {"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"}, new List<string> {"table", "reel_bg"}, null, new List<string>() {"fs"}, condition: () =>
					{
						// This entry and the next share the same three screen states and differ
						// only by free-spin name: "free" gives "fs", "freeRespin" gives "default".
						var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
						return response.FreeSpinsInfo.Name == "free";

					}),
					new ElementControllingEntry(new List<string>() {"beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"}, new List<string> {"table", "reel_bg"}, null, new List<string>() {"default"}, condition: () =>
					{
						var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
						return response.FreeSpinsInfo.Name == "freeRespin";

					}),

					new ElementControllingEntry(new List<string>() {"endFreeSpinsPopup"}, new List<string> {"table", "reel_bg"}, null, new List<string>() {"default"}, condition: () =>
					{
						// On "endFreeSpinsPopup", a finished event restores "default", while
						// "groupSwitched" keeps "fs".
						var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
						return response.FreeSpinsInfo.Event == "finished";

					}),
					new ElementControllingEntry(new List<string>() {"endFreeSpinsPopup"}, new List<string> {"table", "reel_bg"}, null, new List<string>() {"fs"}, condition: () =>
					{
						var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
						return response.FreeSpinsInfo.Event == "groupSwitched";

					})
		})),

				new ReusableComponent(typeof(ISelectiveJackPotPopupProvider),
					c => new Game158SelectiveJackPotPopupProvider(c,  c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", true, true, 0, 2000, 15, "jackpot", false, true)),
				new ReusableComponent(typeof(ICustomUpdateBalanceConditionComponent),
					c => new Game158CustomUpdateBalanceConditionComponent())

			};
		}

		/// <summary>
		/// The transition receives the current state and response and builds a StopToBeginBonus
		/// anchored at the machine's root state.
		/// </summary>
		public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
			ExtendedGameStateMachine<ISpinResponse> stateMachine)
		{
			return new List<StateMachineTransition<ISpinResponse>>
			{
				new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines, stateMachine.BeginBonus,
					(s, r) =>
						new StopToBeginBonus<ISpinResponse>(s, stateMachine.RootState,
							r))
			};
		}
	}
}
