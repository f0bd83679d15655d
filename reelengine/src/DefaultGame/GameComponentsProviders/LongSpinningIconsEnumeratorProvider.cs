/*
 * Creates a long-icon enumerator once, at construction, from the game state machine and from the
 * reel count, line count and long icons in the game parameters, then exposes it through
 * IconEnumerator.
 */
using Pulse;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponents;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
  ///<inheritdoc cref="IIconsEnumeratorProvider"/>
  public class LongSpinningIconsEnumeratorProvider : GameComponentProvider, IIconsEnumeratorProvider
  {
		public LongSpinningIconsEnumeratorProvider(ServiceContainer c) : base(c)
		{
			GameStateMachine<ISpinResponse> gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
			// The registered IGameParams must be a ReelsSlotGameParams, because the as cast yields
			// null otherwise and the next line would throw on it.
			ReelsSlotGameParams gameParams = c.GetService<IGameParams>() as ReelsSlotGameParams;
		  IconEnumerator = new LongSpiningIconEnumerator(gameParams.ReelsCount, gameParams.LinesCount, gameParams.LongIcons, gameStateMachine);		
	  }

		///<inheritdoc cref = "IIconsEnumeratorProvider" />
		public IIconEnumerator IconEnumerator { get; private set; }
  }
}
