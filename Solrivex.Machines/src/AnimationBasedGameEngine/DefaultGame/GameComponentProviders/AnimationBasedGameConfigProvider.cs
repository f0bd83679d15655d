/*
 * Builds the animation-based engine's game config once, at construction, from the slot game's
 * parameters. It exposes that config both as IAnimationBasedGameConfig and, through an explicit
 * interface member, as ISlotGameConfig.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using Pulse;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders
{
    public class AnimationBasedGameConfigProvider : IAnimationBasedGameConfigProvider, ISlotGameConfigProvider
    {
        public IAnimationBasedGameConfig GameConfig { get; protected set; }

        ISlotGameConfig ISlotGameConfigProvider.GameConfig { get { return GameConfig; } }

        public AnimationBasedGameConfigProvider(ServiceContainer container)
        {
            var gameParams = container.GetService<reelengine.pcl.ISlotGame>().GameParams;
            // Icon count, group count and icons per group come straight from GameParams, and the
            // frame rate is fixed at 60.
            GameConfig = new AnimationBasedGameConfig(gameParams.IconsCount, gameParams.GroupsCount, gameParams.MaxIconsPerGroup, 0, 0, fps: 60f);
        }
    }
}
