/*
 * Builds one `LongStoppingIconEnumerator` from the container's game parameters and state machine
 * and exposes it as `IconEnumerator`. `iconIds`, `replaceId` and `customLineSet` are passed
 * through unchanged.
 */
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public IIconEnumerator IconEnumerator { get; private set; }

        public LongStoppingIconsEnumeratorProvider(Pulse.ServiceContainer c, List<int> iconIds, int replaceId = 6, Dictionary<int, List<int>> customLineSet = null)
            : base(c)
        {
            // The `IGameParams` service must be a `ReelsSlotGameParams`, because the result of the
            // `as` cast is used directly.
            var gameParams = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
            var gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;

            IconEnumerator = new LongStoppingIconEnumerator(gameStateMachine, gameParams.ReelsCount, gameParams.LinesCount, gameParams.LongIcons, iconIds, replaceId, customLineSet);
        }
    }
}
