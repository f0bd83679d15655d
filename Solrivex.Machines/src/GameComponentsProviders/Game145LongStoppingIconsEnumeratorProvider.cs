/*
 * Creates a Game145LongStoppingIconEnumerator and exposes it as IconEnumerator. It takes the game
 * state machine and the reel count, line count and long icons of the registered
 * ReelsSlotGameParams from the service container. The IconIds list and replaceId are passed
 * through unchanged.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using System.Collections.Generic;
using reelengine.pcl.src.GameComponents;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class Game145LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public Game145LongStoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6) : base(c)
        {
            ReelsSlotGameParams p = c.GetService<IGameParams>() as ReelsSlotGameParams;
            GameStateMachine<ReelEngine.NetAPI.ISpinResponse> gsm = c.GetService<IGameStateMachineProvider>().GameStateMachine;

            IconEnumerator = new Game145LongStoppingIconEnumerator(gsm, p.ReelsCount, p.LinesCount, p.LongIcons, iconIds, replaceId);
        }

        public IIconEnumerator IconEnumerator { get; private set; }
    }
}
