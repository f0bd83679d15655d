/*
 * Fills the shared table of symbol values for 30 reel positions, which the Game176 placement and
 * render systems created here read. SetIconPrice builds the table from the current spin response.
 * SetIconPriceOnCollapse builds it from the current round inside the response's collapsing data;
 * the constructor hooks it to the begin-collapse and begin-feature states. Both methods first
 * reset every position to a zero value and then overwrite the positions named by SymbolPrice
 * groups, so positions the backend leaves out still carry a description.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.StateMachine;
using Pulse.Scene;
using ReelEngine.EntitySystems;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse.Components;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.IconWithValues
{
	/// <summary>
	/// This class inherits MultiSceneIconWithValuesProvider and overrides it to control minimum 1 symbol with value in reel.
	/// Because backend may not have SpecialSymbolGroup in response.
	/// </summary>
	class Game176ExtendedMultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
	{
		/// <summary>
		/// Typed view of the base state machine; the as cast yields null when the machine is not
		/// the Game176 extended one, and the constructor's subscriptions depend on that type.
		/// </summary>
		protected Game176ExtendedGameStateMachine<ISpinResponse> GameStateMachine
		{
			get { return _gameStateMachine as Game176ExtendedGameStateMachine<ISpinResponse>; }
		}

		public Game176ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container)
			:base(container)
		{
			GameStateMachine.BeginCollapseState.Entered += SetIconPriceOnCollapse;
			GameStateMachine.BeginFeature.Entered += SetIconPriceOnCollapse;
		}

		protected override void CreateSystems()
		{
            Game176MultiSceneIconWithValuesPlacementSystem iconWithValuesPlacementSystem = new Game176MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this);
			// Placement runs one step after the engine's placement order and rendering one step
			// before its render order, so values are attached to newly placed symbols before they
			// are drawn.
			iconWithValuesPlacementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
			iconWithValuesPlacementSystem.Register();

            Game176MultiSceneIconWithValuesRenderSystem iconWithValuesPlacementSystem1 = new Game176MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider, ReelEngine.EntityCacheHolder, this, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment);
			iconWithValuesPlacementSystem1.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1;
			iconWithValuesPlacementSystem1.Register();
		}

		protected override void SetIconPrice()
		{
			// Reset pass: each position from 0 to 29 gets a zero-valued description, which
			// replaces any value left from the previous response.
			for (int i = 0; i < 30; i++)
			{
				if (_valueDescriptions.ContainsKey(i)) _valueDescriptions.Remove(i);
				_valueDescriptions.Add(i, new MultiSceneIconValueDescription("icon_txt", 0, i, "default"));
			}

			var gameResponse = _gameStateMachine.CurrentResponse;

			// Without any SymbolPrice group the method ends here, and all 30 positions keep value
			// 0.
			if (gameResponse.SpecialSymbolGroups == null
				|| gameResponse.SpecialSymbolGroups.All(g => g.Type != "SymbolPrice"))
			{
				return;
			}

			var symbolValuesSpecialGroup = gameResponse.SpecialSymbolGroups
				.Where(g => g.Type == "SymbolPrice");

			foreach (var win in symbolValuesSpecialGroup)
			{
				// Only the group's first position is used, and an empty Positions list gives null,
				// which falls back to position 0. When two groups name the same position, the
				// later group replaces the earlier one.
				int pos = win.Positions.FirstOrDefault() ?? 0;

				if (_valueDescriptions.ContainsKey(pos))
				{
					_valueDescriptions.Remove(pos);
				}
				_valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", win.TotalJackPotWin, pos, "default"));
			}
		}

		//in C176 during CollapsingSpecGroup client has little delay to show values, so new function here
		protected void SetIconPriceOnCollapse()
		{
			// Same reset and fill as SetIconPrice, except that the groups come from the
			// CurrentRound of the response's AdditionalData.
			for (int i = 0; i < 30; i++)
			{
				if (_valueDescriptions.ContainsKey(i)) _valueDescriptions.Remove(i);
				_valueDescriptions.Add(i, new MultiSceneIconValueDescription("icon_txt", 0, i, "default"));
			}

			var gameResponse = _gameStateMachine.CurrentResponse;
			
			if ((gameResponse.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups == null
				|| (gameResponse.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups.All(g => g.Type != "SymbolPrice"))
			{
				return;
			}

			var symbolValuesSpecialGroup = (gameResponse.AdditionalData as InternalCollapsingSpecGroup).CurrentRound.SpecialSymbolGroups
				.Where(g => g.Type == "SymbolPrice");

			foreach (var win in symbolValuesSpecialGroup)
			{
				int pos = win.Positions.FirstOrDefault() ?? 0;

				if (_valueDescriptions.ContainsKey(pos))
				{
					_valueDescriptions.Remove(pos);
				}
				_valueDescriptions.Add(pos, new MultiSceneIconValueDescription("icon_txt", win.TotalJackPotWin, pos, "default"));
			}
		}
	}
}
