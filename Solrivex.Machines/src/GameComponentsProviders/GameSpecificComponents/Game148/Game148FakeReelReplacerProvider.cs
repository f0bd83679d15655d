/*
 * Picks the symbol strips that the icon enumerator shows on the reels, using the game state
 * machine's current and previous responses and the game config. A fake or missing response gets
 * no-win strips. A real response gets strips keyed by spinning reel id, sticky free-game state and
 * per-reel size. Each branch fills six entries, one per reel index, and passes them to
 * SetSpinedReels. Some free-respin states return early and leave the reels unchanged.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents;
using Pulse;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    public class Game148FakeReelReplacerProvider : FakeReelReplacerProvider
    {
		public Game148FakeReelReplacerProvider(ServiceContainer container) : base(container)
		{
		}

		protected override void NewIconsDependOnSpin()
		{
			if (_gameConfigProvider?.GameConfig == null)
				return;
			int[][] icons = new int[6][];
			if (_gameStateMachine.CurrentResponse == null
				|| _gameStateMachine.CurrentResponse.IsFakeResponse)
			{
				// For a fake or missing response that follows a "freeRespin" response, the reels
				// are left as they are.
				if (_gameStateMachine.PreviousResponse?.FreeSpinsInfo != null 
					&& _gameStateMachine.PreviousResponse.FreeSpinsInfo.Name == "freeRespin")
					return;
				for(int i = 0; i < 6; i++)
				{				
					int size = 6;
					icons[i] = _gameConfigProvider.GameConfig.GetFakeNoWinReels("staticConfig" + size)[i];
				}

				_iconEnumerator.SetSpinedReels(icons);
			}
			else
			{
				if (_gameStateMachine.CurrentResponse.IsFreeSpins 
					&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin"
					&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
					return;
				if(_gameStateMachine.CurrentResponse.SpinningReelId != null)
				{
					for(int i = 0; i < 6; i++)
					{				
						int size = 3;
						List<int?> sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Sizes")?.Positions.ToList();
						// Sizes come from the "Sizes" group, indexed by reel. A null entry gives
						// 0, so the key ends in 0; with no group, the default 3 is kept.
						if (sizes != null && sizes.Count > 0) size = sizes[i].GetValueOrDefault();
						icons[i] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_" + _gameStateMachine.CurrentResponse.SpinningReelId + size)[i];
					}
				}
				else
				{
					for(int i = 0; i < 6; i++)
					{				
						int size = 3;
						List<int?> sizes = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Sizes")?.Positions.ToList();
						if (sizes != null && sizes.Count > 0) size = sizes[i].GetValueOrDefault();
						if (_gameStateMachine.CurrentResponse.IsFreeSpins 
							&& _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
						{
							// Free spins after their start use the sticky set; for example, size 4
							// gives "staticConfig_FG_sticky4".
							icons[i] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig_FG_sticky" + size)[i];
						}
						else
							icons[i] = _gameConfigProvider.GameConfig.GetFakeConfig("staticConfig" + size)[i];
					}
				}


				_iconEnumerator.SetSpinedReels(icons);
			}
		}
	}
}
