using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Input;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Strings;
using Solrivex.Common.Views;
using Solrivex.Common.Views.Controls;
using Solrivex.Features.Audio;
using Solrivex.Features.Hud;
using Solrivex.Features.Localization;
using Solrivex.Features.MiniGames;
using Solrivex.Features.ResourceGame;
using Solrivex.Features.Session;
using Solrivex.Features.Settings.UI;
using Solrivex.Features.Shop.Controllers.Diamonds;
using Solrivex.Features.Shop.Common.Controllers;
using Solrivex.Features.Shop.UI;
using Solrivex.Lobby;
using Solrivex.Machines;
using Solrivex.Machines.Resources;
using Solrivex.Machines.Slots.Common.Screens.TopPanel;
using Solrivex.Machines.Slots.GameComponentsProviders.BetController;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.Fortune;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.Fortune.TopItems;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.HudButtonsGroupStates;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.HudButtonsStates;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.Metamorphosis;
using Solrivex.Machines.Slots.GameComponentsProviders.CommonStateProviders.TopPanel;
using Solrivex.Machines.Slots.GameComponentsProviders.SolrivexProjectSpecific.Okfing;
using Solrivex.Machines.Slots.GameComponentsProviders.HUDController;
using Solrivex.Machines.Slots.GameComponentsProviders.Line;
using Solrivex.Machines.Slots.GameComponentsProviders.MultipleGamesInfo;
using Solrivex.Machines.Slots.GameComponentsProviders.SlotMetamorphosisController;
using Solrivex.Machines.Slots.GameComponentsProviders.VariableMiniGames;
using Solrivex.Machines.Slots.GamesStates.HelpButtonState;
using Solrivex.Machines.Slots.GamesStates.HudButtonsStates;
using Solrivex.Machines.Slots.Gorgon;
using Solrivex.Machines.Slots.Messages;
using Solrivex.Network;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Slots;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Apis;
using Solrivex.Network.ProjectSpecific.Gorgon.Api;
using Solrivex.Network.ProjectSpecific.Mermaid.Api;
using Solrivex.Network.Slot.ProjectSpecific.Gorgon.Api.Dto;
using Solrivex.Shared.Flow.Events;
using Solrivex.Shared.Flow.Operations.AudioPlaybackState;
using Pulse;
using Pulse.Exceptions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.States;
using ReelEngine.TransitionsData.GameStatesTransitionsData;
using Autofac;
using System;
using System.Net.Http;
using Newtonsoft.Json;
using Solrivex.BaseViews.Controls;
using IAsyncOperationsProvider = Pulse.Scene.IAsyncOperationsProvider;

namespace SlotTestEngine
{
	/// <summary>
	/// Stub top panel for UI tests, hosting a view node inside a top panel container operation so
	/// the game under test can open the shop from it.
	/// </summary>
	class TestTopPanelController : OperationControllerBase<ITopPanelContainerOperation, TestTopPanelNode>,
		Solrivex.Machines.ITopPanelController
	{
		public TestTopPanelController(TestTopPanelNode view, ITopPanelContainerOperation operation)
			: base(view, operation)
		{
		}

		/// <summary>
		/// Returns the node passed to the constructor, so the panel can be attached to the scene
		/// like a normal top panel.
		/// </summary>
		public Pulse.Scene.Node GetView()
		{
			return View;
		}

		/// <summary>
		/// Never set in this class, so it stays at its default of zero.
		/// </summary>
		public int PanelHeight { get; private set; }

		/// <summary>
		/// Opens the shop as a child operation of the panel's operation and waits until it
		/// finishes.
		/// </summary>
		public async Task BuyBtn_Clicked()
		{
			// The spinning section lasts for the whole using block, so it covers both starting the
			// shop operation and waiting for it to complete.
			using (Operation.Context.ViewContext.SpinningSection())
			{
				// The first await only waits for the child operation to start; the second await
				// below waits for the operation itself to end.
				var operation = await Operation.Context.StartChildOperation<TryShowShopOperation>().ConfigureAwait(false);
				await operation;
			}
		}
	}
}
