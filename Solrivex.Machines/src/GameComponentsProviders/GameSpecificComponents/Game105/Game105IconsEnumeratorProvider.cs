/*
 * Creates a single Game105IconEnumerator when the provider is built, sized from the reel and line
 * counts in ReelsSlotGameParams. It exposes that enumerator through IconEnumerator for the reels
 * engine to use.
 */
using Pulse;
using reelengine.pcl.src.GameComponents;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game105
{
	public class Game105IconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
	{
		public Game105IconsEnumeratorProvider(ServiceContainer c) : base(c)
		{

			var slotsParams = c.GetService<IGameParams>() as ReelsSlotGameParams;

			IconEnumerator = new Game105IconEnumerator(slotsParams.ReelsCount, slotsParams.LinesCount);
		}

		public IIconEnumerator IconEnumerator { get; private set; }
	}
}
