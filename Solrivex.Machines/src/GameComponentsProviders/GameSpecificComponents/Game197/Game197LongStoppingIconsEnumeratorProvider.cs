/*
 * Builds the game's long-stopping icon enumerator once, at construction, and exposes it through
 * IconEnumerator. It draws the reel count, line count and long icons from the registered game
 * parameters and takes the game state machine from its provider.
 */
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
	public class Game197LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
	{
		public IIconEnumerator IconEnumerator { get; private set; }

		public Game197LongStoppingIconsEnumeratorProvider(ServiceContainer c,
			List<int> iconIds,
			int replaceId = 6,
			Dictionary<int, List<int>> customLineSet = null)
			: base(c)
		{
			// The registered game parameters must be a ReelsSlotGameParams; otherwise the cast
			// yields null and reading ReelsCount below throws.
			ReelsSlotGameParams gameParams = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
			IGameStateMachineProvider gameStateProvider = c.GetService<IGameStateMachineProvider>();

			IconEnumerator = new Game197LongStoppingIconEnumerator(
				gameStateProvider.GameStateMachine,
				gameParams.ReelsCount,
				gameParams.LinesCount,
				gameParams.LongIcons,
				iconIds,
				replaceId,
				customLineSet);
		}
	}
}
