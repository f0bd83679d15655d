/*
 * Fades or restores every reel icon by switching all icons of the animation-based engine to the
 * fade or default state, and reports no fade duration.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WinLines
{
    public class FadeIconsProvider : IFadeReelsProvider
    {
        private readonly AnimationBasedGameEngine.AnimationBasedGameEngine _gameEngine;

        public FadeIconsProvider(ServiceContainer container)
        {
            // The cast throws if the engine is not the animation-based one.
            _gameEngine = (AnimationBasedGameEngine.AnimationBasedGameEngine) container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
        }

        public int FadeDuration => 0;

        public void EnableFade(bool enable)
        {
            var state = enable ? "fade" : "default";
            _gameEngine.SwitchAllIconsToState(state);
        }
    }
}
