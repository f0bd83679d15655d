/*
 * Creates one StoppingIconEnumerator for the game, sized from the ReelsSlotGameParams service's
 * reel and line counts, and exposes it as IconEnumerator. The iconIds and replaceId arguments pass
 * straight through to the enumerator.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class StoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public StoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6) : base(c)
        {
            var param = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
            IconEnumerator = new StoppingIconEnumerator(param.ReelsCount, param.LinesCount, iconIds, replaceId);
        }

        public IIconEnumerator IconEnumerator { get; private set; }
    }
}
