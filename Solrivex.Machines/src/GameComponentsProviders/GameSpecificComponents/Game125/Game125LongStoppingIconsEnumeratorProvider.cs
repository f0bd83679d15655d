/*
 * Supplies the icon enumerator for long-stopping icons. The enumerator is built once in the
 * constructor from the game params' reel count, line count and long icon list, the state machine,
 * the caller's icon ids and a replacement id that defaults to 6.
 */
using System.Collections.Generic;
using Pulse;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game125
{
    public class Game125LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
	    public Game125LongStoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6)
            : base(c)
        {
            // Precondition: the registered IGameParams must be a ReelsSlotGameParams. Otherwise
            // the as cast gives null before its members are read on the next lines.
            var gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
            GameStateMachine<ISpinResponse> gsm = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            IconEnumerator = new Game125LongStoppingIconEnumerator(gsm, gameParams.ReelsCount, gameParams.LinesCount, gameParams.LongIcons, iconIds, replaceId);
        }

        /// <summary>
        /// Assigned only in the constructor, so every caller sees the same enumerator instance.
        /// </summary>
        public IIconEnumerator IconEnumerator { get; private set; }
    }
}
