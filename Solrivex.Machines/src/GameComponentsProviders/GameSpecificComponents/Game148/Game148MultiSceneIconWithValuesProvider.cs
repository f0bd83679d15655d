/*
 * Supplies value descriptions for icons that show a number. Fake ones carry random amounts for
 * spins not yet resolved. Real ones come from the response's "SymbolPrice" groups. Both take a
 * colour state from the "SpinType" group. It also registers the placement system and this game's
 * render system, which draw those values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    internal class Game148MultiSceneIconWithValuesProvider : MultiSceneIconWithValuesProvider
	{
		private SlotSession _slotSession;
		private MultiSceneReelsEngine _reelsEngine;
		private Random _rand = new Random();

		protected readonly global::ReelEngine.GameComponents.IIconsSoundModel _iconSoundModel;
		protected readonly global::ReelEngine.GameComponents.IReelSoundModel _reelsSoundModel;

		public Game148MultiSceneIconWithValuesProvider(ServiceContainer container)
			: base(container)
		{
			_slotSession = container.GetService<SlotSession>();
			_reelsEngine = ReelEngine as MultiSceneReelsEngine;
			_iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
		}

		protected override void CreateSystems()
		{
			var placementSystem = new IconWithValues.Systems.MultiSceneIconWithValuesPlacementSystem(ReelEngine.EntityEngine, IconResourceProvider,
				ReelEngine.EntityCacheHolder, this);
			// Runs just after standard placement, and the render system runs just before standard
			// rendering, so values are placed before they are drawn.
			placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder + 1;
			placementSystem.Register();

			var renderSystem = new Game148MultiSceneIconWithValuesRenderSystem(ReelEngine.EntityEngine, IconResourceProvider,
				ReelEngine.EntityCacheHolder, this, ReelEngine.AnimatedIconsOnPlacment, ReelEngine.AnimNameOnPlacment);
			renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder - 1;
			renderSystem.Register();
		}

		public override MultiSceneIconValueDescription GetFakeValueDescription(int reel, int line, int drawId)
		{
			int pos = ReelEngine.GetPosition(reel, line);
			double totalBet = _slotSession.TotalBet;
			// The state defaults to "color_1". With a "SpinType" group it becomes "color_" plus
			// that group's CollectCount; for example, 2 gives "color_2" and null gives "color_0".
			string state = "color_1";
			
			var spinResponse = _gameStateMachine.CurrentResponse;
			if (spinResponse.SpecialSymbolGroups != null 
				&& spinResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
			{
				state = "color_" + spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SpinType")
					.CollectCount.GetValueOrDefault();
			}

			switch (drawId)
			{
				case 11:
				case 31:
				case 51:
				case 71:
					// The value is a whole multiple of the total bet from 1 to 9, because Next
					// excludes its upper bound; for example, a bet of 2 gives 2 to 18.
					return new MultiSceneIconValueDescription("icon_txt",
							_rand.Next(1, 10) * totalBet,
						pos,
						state);
				default:
					// Other draw ids show no value.
					return null;
			}
		}

		protected override void SetIconPrice()
		{
			var spinResponse = _gameStateMachine.CurrentResponse;
			if (spinResponse.SpecialSymbolGroups == null
				|| !spinResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
			{
				// With no price groups, the stored descriptions stay as they are.
				return;
			}

			string state = "color_1";
			if (spinResponse.SpecialSymbolGroups != null
				&& spinResponse.SpecialSymbolGroups.Any(g => g.Type == "SpinType"))
			{
				state = "color_" + spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "SpinType")
					.CollectCount.GetValueOrDefault();
			}

			var specialSymbolGroups = spinResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
			foreach (var specialSymbolGroup in specialSymbolGroups)
			{
				// Only a group's first position is used; a null first entry gives position 0.
				var position = specialSymbolGroup.Positions
					.FirstOrDefault().GetValueOrDefault();

				// Removing first lets a later group or spin replace a position instead of Add
				// throwing on a duplicate key.
				if (_valueDescriptions.ContainsKey(position))
				{
					_valueDescriptions.Remove(position);
				}

				_valueDescriptions.Add(position,
					new MultiSceneIconValueDescription("icon_txt",
						specialSymbolGroup.TotalJackPotWin,
						position,
						state));
			}	
		}
	}
}
