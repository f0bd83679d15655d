/*
 * Registers a Game146 long-stopping icon enumerator. It is built once in the constructor from the
 * container's reel slot parameters and state machine, and every read of IconEnumerator returns
 * that one instance.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game146
{
    public class Game146LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public IIconEnumerator IconEnumerator { get; private set; }

        public Game146LongStoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6) : base(c)
        {
            // The container's game parameters must be ReelsSlotGameParams, because the constructor
            // reads their reel, line and long-icon settings.
            ReelsSlotGameParams gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;

            GameStateMachine<ReelEngine.NetAPI.ISpinResponse> stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;

            IconEnumerator = new Game146LongStoppingIconEnumerator(stateMachine, gameParams.ReelsCount, gameParams.LinesCount, gameParams.LongIcons, iconIds, replaceId);
        }
    }
}
