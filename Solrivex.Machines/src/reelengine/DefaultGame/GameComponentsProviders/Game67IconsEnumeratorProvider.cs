/*
 * Creates a Game67IconEnumerator sized by the game's reel and line counts and wired to the game
 * state machine, and exposes it as IconEnumerator.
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
    public class Game67IconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
    {
        public Game67IconsEnumeratorProvider(ServiceContainer c) : base(c)
        {
            // The registered game params must be a ReelsSlotGameParams; any other type makes gs
            // null, and the next line then throws a NullReferenceException.
            var gs = c.GetService<reelengine.pcl.src.GameComponents.IGameParams>() as ReelsSlotGameParams;
            var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            IconEnumerator = new Game67IconEnumerator(gs.ReelsCount, gs.LinesCount, stateMachine);
        }

        #region IIconsEnumeratorProvider implementation

        public IIconEnumerator IconEnumerator
        {
            get; private set;
        }

        #endregion
    }
}
