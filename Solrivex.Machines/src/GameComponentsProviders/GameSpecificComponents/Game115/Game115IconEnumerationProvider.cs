/*
 * Exposes an icon enumerator for this game, built once at construction from the reel and line
 * counts in the registered game params and the given replacement ids for frozen wilds.
 */
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115IconEnumerationProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, IIconsEnumeratorProvider
    {
        /// <summary>
        /// Get-only, so the enumerator built in the constructor is the only one this provider ever
        /// returns.
        /// </summary>
        public IIconEnumerator IconEnumerator { get; }

        /// <summary>
        /// The params must be ReelsSlotGameParams; any other type makes gameParams null and the
        /// enumerator cannot be built.
        /// </summary>
        public Game115IconEnumerationProvider(ServiceContainer container, int[] replaceFrozenWildWith) : base(container)
        {
            ReelsSlotGameParams gameParams = container.GetService<IGameParams>() as ReelsSlotGameParams;
            // The replacement array goes to the enumerator as given.
            IconEnumerator = new Game115IconEnumerator(gameParams.ReelsCount, gameParams.LinesCount, replaceFrozenWildWith);
        }
    }
}
