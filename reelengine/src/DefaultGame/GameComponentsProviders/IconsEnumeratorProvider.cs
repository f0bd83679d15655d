/*
 * Creates an icon enumerator sized by the reel and line counts of the game parameters. These must
 * be ReelsSlotGameParams, because otherwise the as cast yields null.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class IconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public IconsEnumeratorProvider(Pulse.ServiceContainer c) : base(c)
        {
            var gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
            IconEnumerator = new IconEnumerator(gameParams.ReelsCount, gameParams.LinesCount);
        }
        public IIconEnumerator IconEnumerator { get; private set; }
    }
}
