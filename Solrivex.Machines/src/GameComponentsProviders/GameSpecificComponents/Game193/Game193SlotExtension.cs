/*
 * Registers Game193 with the slot framework. It names the controller and the prize component as
 * types needed at start, and it supplies factories that build those two along with Game193
 * anticipation and icon stop providers and a buy feature updater of the Game191 type. It adds no
 * state machine transitions of its own.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Content;
using Solrivex.Common.Util;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game193
{
	public class Game193SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
	{
		private readonly ExtendedSlotGameParams _slotParams;
		private readonly IHierarchicContentManager _contentManager;
		private readonly ILobbyFacade _lobbyFacade;

		/// <summary>
		/// Only the content manager and the lobby facade are kept for later use in the factories;
		/// the constructor does no other work.
		/// </summary>
		public Game193SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
		{
			_slotParams = slotParams;
			_contentManager = contentManager;
			_lobbyFacade = lobbyFacade;
		}

		/// <summary>
		/// Both types listed here are built by the factories below, and the controller also
		/// resolves the prize component from the container.
		/// </summary>
		public Type[] GetInitialRequiredTypes()
		{
			return new Type[]
			{
				typeof(Game193SlotController),
				typeof(Game193PrizeComponent)
			};
		}

		public ReusableComponent[] GetExtensionComponents()
		{
			// Each factory is registered under the service type given first, and it receives the
			// container to build its component; the anticipation provider is given content loaded
			// from "slot/additional.zip" and an icon map that sends ids 1, 21 and 22 to 1.
			return new []
			{
				new ReusableComponent(
					typeof(AnticipationAnimationProvider),
					c => new Game193NoStbAnticipationProviderWithFSSupport(c, _contentManager.GetByPath("slot/additional.zip"), true, true, false, iconMap: new Dictionary<int, int> {{1, 1}, {21,1}, {22, 1}}, noAccelerateMarkers: Array.Empty<string>())),

				new ReusableComponent(
					typeof (SingleSceneIconStopBehaviourProvider),
					c => new Game193SingleSceneIconStopBehaviourWithFSSupportProvider(c, new List<int>(), true)
					),

				new ReusableComponent(
					typeof(Game193SlotController),
					c => new Game193SlotController(c)),

				new ReusableComponent(
					typeof(Game193PrizeComponent),
					c => new Game193PrizeComponent(c)),

				new ReusableComponent(
					typeof(IBuyFeatureInfoUpdater),
					c => new Game191BuyFeatureInfoUpdater(c))
			};
		}

		public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
		{
			// An empty list means the game keeps the base state machine flow, and
			// Game193SlotController only wraps the enter actions of existing states.
			return new List<StateMachineTransition<ISpinResponse>>();
		}
	}
}
