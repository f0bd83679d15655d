/*
 * Builds the Game183 long-stopping icon enumerator from the container's services and hands it to
 * the reel engine through IconEnumerator.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game183
{
    using System.Collections.Generic;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using Pulse;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponentsProviders;


    public class Game183LongStoppingIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        /// <summary>
        /// The replacement setup is built once from the shared services.
        /// Game183ReelsReplacerComponent must already be registered, because SetMappedWinIndex
        /// calls it on every stop.
        /// </summary>
        public Game183LongStoppingIconsEnumeratorProvider(ServiceContainer c, List<int> iconIds, int replaceId = 6) : base(c)
        {
            // The registered game params must be ReelsSlotGameParams, because the reel count, line
            // count and long icons are read from them below.
            var gameParams         = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
            GameStateMachine<ISpinResponse> _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reelsReplacer = c.GetService<Game183ReelsReplacerComponent>();
            
            // replaceId becomes both the current and the default replacement id, so
            // ResetReplaceIdToDefault later returns to this value.
            IconEnumerator = new Game183LongStoppingIconEnumerator(_gameStateMachine, (uint)gameParams.ReelsCount, (uint)gameParams.LinesCount, gameParams.LongIcons, iconIds, reelsReplacer, replaceId );
        }

        /// <summary>
        /// Set only in the constructor, so every caller gets the same enumerator instance.
        /// </summary>
        public IIconEnumerator IconEnumerator { get; private set; }
    }
}
