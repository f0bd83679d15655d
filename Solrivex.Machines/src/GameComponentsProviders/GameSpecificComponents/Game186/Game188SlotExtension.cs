/*
 * Plugs game-specific pieces into the slot: extra state machine transitions into FreeSpins, the
 * component types required at start, and factories that map base or interface types to
 * game-specific implementations. Each ReusableComponent pairs a type key with a lambda taking the
 * container c, so an instance is built only when that lambda is invoked with a container. The
 * transitions use an optional-scatter path, and the scatter key is bound to an optional-scatter
 * provider to match.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game124;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game188.Wild;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Actions;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
	public class Game188SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
	{
		private readonly ExtendedSlotGameParams _slotParams;
		private readonly IHierarchicContentManager _contentManager;
		private readonly ILobbyFacade _lobbyFacade;

		public Game188SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
		{
			_slotParams = slotParams;
			_contentManager = contentManager;
			_lobbyFacade = lobbyFacade;
		}

		/// <summary>
		/// RegularSpins and BeginFreeSpins both reach FreeSpins through
		/// RegularSpinsToFreeSpinsFromOptionalScatter, while EndScatter uses
		/// ScatterToBeginCustomFreeSpins. Each factory receives its two lambda arguments plus the
		/// root state.
		/// </summary>
		public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
		{
			return new List<StateMachineTransition<ISpinResponse>>
			{
				new StateMachineTransition<ISpinResponse>(
					stateMachine.RegularSpins,
					stateMachine.FreeSpins,
					(s, r) => new RegularSpinsToFreeSpinsFromOptionalScatter<ISpinResponse>(s, stateMachine.RootState, r)
				),

				new StateMachineTransition<ISpinResponse>(
					stateMachine.EndScatter,
					stateMachine.FreeSpins,
					(s, r) => new ScatterToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
				),

				new StateMachineTransition<ISpinResponse>(
					stateMachine.BeginFreeSpins,
					stateMachine.FreeSpins,
					(s, r) => new RegularSpinsToFreeSpinsFromOptionalScatter<ISpinResponse>(s, stateMachine.RootState, r)
				),
			};
		}

		/// <summary>
		/// Ten types; each is also a key that GetExtensionComponents registers with a factory.
		/// </summary>
		public Type[] GetInitialRequiredTypes()
		{
			Type[] reusableComponents =
			{
				typeof(Game188BottomProgressController),
				typeof(ScatterGameProvider),
				typeof(Game188TopProgresController),
				typeof(Game188BatsController),
				typeof(Game188WildFrame),
				typeof(Game188TravelingWildReelController),
				typeof(Game188WildFactory),
				typeof(Game188WildMultGenerator),
				typeof(Game188SpecialChangeBetComponent),
				typeof(Game188SlotController),
			};

			return reusableComponents;
		}

		/// <summary>
		/// Several keys are base types or interfaces bound to subclasses or other implementations.
		/// Examples are BaseSlotSoundController, ScatterGameProvider,
		/// FakeMultireelReplacerProvider, StartFreeSpinsPopupProvider and IIconDrawOrderCalculator,
		/// so requests for those keys yield the Game188 or extended variants.
		/// </summary>
		public ReusableComponent[] GetExtensionComponents()
		{
			ReusableComponent[] extensionComponents =
			{
				new ReusableComponent(typeof(BaseSlotSoundController), c => new Game188BaseSlotSoundController(c, new List<SlotSoundConfigEntry>
				{
					new SlotSoundConfigEntry{SoundType = SlotSoundType.Background, SoundState = SoundState.Playing, Trigger = "show"},
					new SlotSoundConfigEntry{SoundType = SlotSoundType.Background, SoundState = SoundState.Stopped, Trigger = "hide"},
					new SlotSoundConfigEntry{SoundType = SlotSoundType.Background, SoundState = SoundState.Paused, Trigger = "pause"},
				})),
				new ReusableComponent(typeof(Game188BottomProgressController), c => new Game188BottomProgressController(c)),
				new ReusableComponent(typeof(ScatterGameProvider), c => new Game188OptionalScatterGameProvider(c, 3, null, null, null, "slot", false, true, null)),
				new ReusableComponent(typeof(IBonusCustomPropertiesComponent), c => new Game188BonusCustomPropertiesComponent(c)),
				new ReusableComponent(typeof(Game188TopProgresController), c => new Game188TopProgresController(c)),
				new ReusableComponent(typeof(Game188BatsController), c => new Game188BatsController(c)),
				new ReusableComponent(typeof(Game188WildFrame), c => new Game188WildFrame(c)),
				new ReusableComponent(typeof(Game188TravelingWildReelController), c => new Game188TravelingWildReelController(c)),
				new ReusableComponent(typeof(Game188WildMultGenerator), c => new Game188WildMultGenerator(c)),
				new ReusableComponent(typeof(Game188WildFactory), c => new Game188WildFactory(c)),
				new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game168BuyFeatureInfoUpdater(c)),
				new ReusableComponent(typeof(Game188SpecialChangeBetComponent), c => new Game188SpecialChangeBetComponent(c)),
				new ReusableComponent(typeof(FakeMultireelReplacerProvider), c => new Game188FakeMultiReelReplacerProvider(c)),
				new ReusableComponent(typeof(Game188SlotController), c => new Game188SlotController(c)),
				new ReusableComponent(typeof(IIconDrawOrderCalculator), c => new Game188IconDrawOrderCalculator()),
				new ReusableComponent(typeof(DynamicDrawOrdersProvider), c => new DynamicDrawOrdersProvider(c, false, false, false, false, false, false, true, false, false, false, false)),
				new ReusableComponent(typeof(StartFreeSpinsPopupProvider), c => new ExtendedStartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene", false, true, false, false, false, true, false)),
			};

			return extensionComponents;
		}
	}
}
