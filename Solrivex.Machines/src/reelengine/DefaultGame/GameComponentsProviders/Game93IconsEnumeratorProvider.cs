/*
 * Creates a Game93IconEnumerator sized only by the game's reel and line counts, with no state
 * machine, and exposes it as IconEnumerator.
 */
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    /// <summary>
    /// Icons enumerator provider.
    /// </summary>
    public class Game93IconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public Game93IconsEnumeratorProvider(ServiceContainer c) : base(c)
        {
            // gs is null if the registered params are not a ReelsSlotGameParams, and the next line
            // then throws.
            var gs = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
            
            IconEnumerator = new Game93IconEnumerator(gs.ReelsCount, gs.LinesCount);
        }

        #region IIconsEnumeratorProvider implementation

        public IIconEnumerator IconEnumerator
        {
            get; private set;
        }

        #endregion
    }
}
