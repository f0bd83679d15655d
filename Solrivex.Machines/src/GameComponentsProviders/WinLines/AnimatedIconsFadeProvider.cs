/*
 * Provides reel fading that reports a zero duration, resolving the slot config, icon model, icon
 * animation helper and drawable-index component from the service container once at construction.
 * The private helpers read an entity's drawable index and restart the state machines of the
 * matching static, animated or blurred icons.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
	using ReelEngine.DefaultGame.GameComponentsProviders;
	using ReelEngine.GameComponents;
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.Utils;
	using Pulse;
	using Pulse.Entities;
	using reelengine.pcl.src.GameComponents;
	using reelengine.pcl.src.GameComponentsProviders;
	using System.Linq;

	internal class AnimatedIconsFadeProvider : GameComponentProvider, IFadeReelsProvider
	{
		private readonly ISlotGameConfig _gameConfig;
		private readonly IconAnimationHelper _iconAnimationHelper;
		private readonly string _fadeInState;
		private readonly string _fadeOutState;
		private readonly IIconModel _iconModel;
		private readonly Index _drawableIndex;

		public AnimatedIconsFadeProvider(ServiceContainer container, string fadeInState = "fadeIn", string fadeOutState = "fadeOut")
				: base(container)
		{
			_gameConfig = container.GetService<ISlotGameConfigProvider>().GameConfig;
			// The engine must be a ReelsEngine, otherwise this cast throws InvalidCastException
			// during construction.
			_iconAnimationHelper = ((ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine).IconAnimationHelper;
			_iconModel = container.GetService<IIconModelProvider>().IconModel;
			var gameEngine = container.GetService<ISlotGameEngineProvider>().GameEngine;
			_fadeInState = fadeInState;
			_fadeOutState = fadeOutState;
			// Index of the per-entity integer component that the icon model lookups below take as
			// the icon id.
			_drawableIndex = gameEngine.EntityEngine.GetComponentIndex("DrawableIndex");
		}

		public int FadeDuration
		{
			get { return 0; }
		}

		private void RestartStaticState(Entity e)
		{
			// Icons with a null StateMachine are filtered out, so Restart is only called where a
			// machine exists.
			_iconModel.GetStaticIcon(e.Get<int>(_drawableIndex)).Where(i => i.StateMachine != null).ForEach(i => i.StateMachine.Restart());
		}

		private void RestartAnimState(Entity e)
		{
			_iconModel.GetAnimIcon(e.Get<int>(_drawableIndex)).Where(i => i.StateMachine != null).ForEach(i => i.StateMachine.Restart());
		}

		private void RestartBluredAnimState(Entity e)
		{
			_iconModel.GetBluredAnimIcon(e.Get<int>(_drawableIndex)).Where(i => i.StateMachine != null).ForEach(i => i.StateMachine.Restart());
		}
	}
}
