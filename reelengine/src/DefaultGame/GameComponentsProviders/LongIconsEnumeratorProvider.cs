/*
 * Like IconsEnumeratorProvider, but creates a LongIconEnumerator that also receives the long icon
 * list, so registering this provider selects long-icon enumeration.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
    public class LongIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public LongIconsEnumeratorProvider(Pulse.ServiceContainer c) : base(c)
        {
            // GameParams must be ReelsSlotGameParams; otherwise the as cast yields null.
            var gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
            IconEnumerator = new LongIconEnumerator(gameParams.ReelsCount, gameParams.LinesCount,
                gameParams.LongIcons);
        }
        public IIconEnumerator IconEnumerator { get; private set; }
    }

}
