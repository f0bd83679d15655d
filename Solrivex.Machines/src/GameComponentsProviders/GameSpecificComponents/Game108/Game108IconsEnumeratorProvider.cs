/*
 * Creates the game's icon enumerator from the reel and line counts in the game parameters,
 * together with the reels replacer.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game108
{
	public class Game108IconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
	{
		public Game108IconsEnumeratorProvider(ServiceContainer c)
			: base(c)
		{
			ReelsSlotGameParams reelsGameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
			// The replacer is resolved once here and kept by the enumerator, which calls it every
			// time a win index is mapped.
			var reelsReplacer = c.GetService<Game108ReelsReplacerComponent>();
			IconEnumerator = new Game108IconEnumerator(reelsGameParams.ReelsCount, reelsGameParams.LinesCount, reelsReplacer);
		}

		public IIconEnumerator IconEnumerator { get; private set; }
	}
}
