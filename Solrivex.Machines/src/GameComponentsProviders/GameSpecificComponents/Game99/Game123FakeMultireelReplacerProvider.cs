/*
 * Builds the fake reel table shown while reels accelerate and patches symbol codes in it from the
 * current spin response. The constructor wires itself up only when the session's game id is in a
 * semicolon-separated client property. In that case it resolves the icon enumerator, game config
 * and state machine, and runs NewIconsDependOnSpin each time the Accelerate state is entered. Each
 * run picks a table, fills substitute-reel cells, remaps code 13 by feature subtype and hands the
 * table to the icon enumerator.
 */
using ReelEngine.GameComponentsProviders;
using System.Linq;
using Pulse;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
	public class Game123FakeMultireelReplacerProvider : FakeMultireelReplacerProvider
	{
		public Game123FakeMultireelReplacerProvider(ServiceContainer container) : base(container)
		{
			_clientProperties = container.GetService<IClientProperties>();

			var gameId = container.GetService<SlotSession>().GameId;
			var enabledGames = _clientProperties.Get("features.multiReplaceStaticConfig.enabledPerSlot", string.Empty).Split(';');

			// An empty property splits into a single empty entry, so no game id matches. The
			// fields then stay as the base set them, and no Accelerate handler is added here.
			if (enabledGames.Contains(gameId))
			{
				_iconEnumerator =
					container.GetService<IIconsEnumeratorProvider>().IconEnumerator;
				_gameConfigProvider =
					container.GetService<IGameConfigProvider>();
				_gameStateMachine =
					container.GetService<IGameStateMachineProvider>().GameStateMachine;

				_gameStateMachine.Accelerate.Entered += NewIconsDependOnSpin;
			}
		}

		protected override void NewIconsDependOnSpin()
		{
			if (_gameConfigProvider?.GameConfig == null ||
				_gameStateMachine.CurrentResponse == null) return;

			int[][] tableValues;

			// A per-reel table named staticConfig_ plus the spinning reel id takes priority.
			// Otherwise the shared staticConfig is used. During free spins past their "started"
			// event, that table is replaced by the GameConfigController table for the free-spins
			// name. The previous response's name is used when a previous response exists, and the
			// current one's otherwise.
			if (_gameStateMachine.CurrentResponse.SpinningReelId != null)
			{
				var configName = "staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId;
				tableValues = _gameConfigProvider.GameConfig.GetFakeConfig(configName);
			}
			else
			{
				tableValues = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig");
				if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					var fakeMultireelConfigController = _container.GetService<GameConfigController>();
					if (fakeMultireelConfigController != null)
					{
						tableValues = _gameStateMachine.PreviousResponse != null ? fakeMultireelConfigController.GetReelsByFreeSpinsName(_gameStateMachine.PreviousResponse.FreeSpinsInfo.Name)
							: fakeMultireelConfigController.GetReelsByFreeSpinsName(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
					}
				}
			}

			var substituteReels = _gameStateMachine.CurrentResponse.SubstituteReelViews;
			if (substituteReels != null)
			{
				// In each substitute reel's column, a cell holding 1000 takes that view's symbol
				// at index value minus 1000. That index is 0, since the value is exactly 1000. Any
				// cell still at 1000 afterwards becomes 18.
				for (int i = 0; i < substituteReels.Count(); i++)
				{
					for (int j = 0; j < tableValues[substituteReels[i].ReelId].Count(); j++)
					{
						if (tableValues[substituteReels[i].ReelId][j] == 1000)
						{
							tableValues[substituteReels[i].ReelId][j] = substituteReels[i].Symbols[tableValues[substituteReels[i].ReelId][j] - 1000];
						}
					}
				}
				for (int i = 0; i < tableValues.Count(); i++)
				{
					for (int j = 0; j < tableValues[i].Count(); j++)
					{
						if (tableValues[i][j] == 1000)
						{
							tableValues[i][j] = 18;
						}
					}
				}
			}

			// Only the first FeatureType group sets the replacement for 13: credit gives 14,
			// freeGameBase or freeGame gives 15, bonus gives 16, and any other subtype keeps 13.
			// For example, with a credit group every 13 in the table becomes 14.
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

			// The patched table becomes the spun reels the icon enumerator draws from.
			_iconEnumerator.SetSpinedReels(tableValues);
		}
	}
}
