/*
 * Chooses the fake reel table for a spin, rewrites feature symbol codes in it and passes it to the
 * icon enumerator, using fields the base provider supplies. A per-reel staticConfig_ table is used
 * when the response names a spinning reel. Otherwise staticConfig is used, replaced by
 * GameConfigController's free-spins table once free spins are past their "started" event.
 */
using System.Linq;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	public class Game123FakeReelReplacerProvider : FakeReelReplacerProvider
	{
		public Game123FakeReelReplacerProvider(Pulse.ServiceContainer container) : base(container)
		{
		}

		protected override void NewIconsDependOnSpin()
		{
			if (_gameConfigProvider?.GameConfig == null ||
				_gameStateMachine.CurrentResponse == null) return;

			int[][] tableValues;

			if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
			{
				var configName = "staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId;
				tableValues = _gameConfigProvider.GameConfig.GetFakeConfig(configName);
			}
			else
			{
				tableValues = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
				// In this branch the free-spins name always comes from the previous response's
				// FreeSpinsInfo.
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					var fakeReelConfigController = this._container.GetService<GameConfigController>();
					if (fakeReelConfigController != null)
					{
						tableValues = fakeReelConfigController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name);
					}
				}
			}


			// The first FeatureType group's subtype decides what replaces every 13: credit gives
			// 14, freeGameBase or freeGame gives 15, bonus gives 16, and any other subtype leaves
			// 13 in place.
			var specialSymbolGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "FeatureType").ToList();
			if (specialSymbolGroups != null && specialSymbolGroups.Count() != 0)
			{
				var symbolCode = 13;
				if (specialSymbolGroups.FirstOrDefault().SubType == "credit")
				{
					symbolCode = 14;
				}
				if (specialSymbolGroups.FirstOrDefault().SubType == "freeGameBase" || specialSymbolGroups.FirstOrDefault().SubType == "freeGame")
				{
					symbolCode = 15;
				}
				if (specialSymbolGroups.FirstOrDefault().SubType == "bonus")
				{
					symbolCode = 16;
				}

				for (int i = 0; i < tableValues.Count(); i++)
				{
					for (int j = 0; j < tableValues[i].Count(); j++)
					{
						if (tableValues[i][j] == 13)
						{
							tableValues[i][j] = symbolCode;
						}
					}
				}
			}

			_iconEnumerator.SetSpinedReels(tableValues);
		}
	}
}
