/*
 * Customises the scissor icons node for reel 2. Two of reel 2's per-icon rasterizer states get an
 * empty viewport, and reel 2 gets a reel-level state built from the "icon_holder_2" node. Through
 * the base DrawInternal, that reel state applies to reel 2 icons that are not single-spinning.
 */
using Pulse;
using Pulse.Graphics.States;
using Pulse.Graphics;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.ScissorIconsNode
{
    public class Game184ScissorIconsNode : ScissorIconsNodeWithReelRasterizerStates
    {
        public Game184ScissorIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig, string scaleNodeName = null) : base(c, game, gameResourcesProvider, reelsConfig, scaleNodeName)
        {
        }

        public override void GenerateIconRasterizerDescriptions()
        {
            base.GenerateIconRasterizerDescriptions();

            int pos = ReelsEngine.GetPosition(2, 0);
            RasterizerStates[pos] = GraphicsDevice.CreateState<RasterizerState>(new RasterizerDescription(RasterizerStates[pos].Description)
            {
                ViewPort = new Pulse.Graphics.ViewPort(Rectangle.Empty)
            });

            pos = ReelsEngine.GetPosition(2, 4);
            RasterizerStates[pos] = GraphicsDevice.CreateState<RasterizerState>(new RasterizerDescription(RasterizerStates[pos].Description)
            {
                ViewPort = new Pulse.Graphics.ViewPort(Rectangle.Empty)
            });
        }

        /// <summary>
        /// Only reel 2 gets a reel-level state, so every other reel falls through to the per-icon
        /// or null state in DrawInternal.
        /// </summary>
        public override void GenerateReelRasterizerDescriptions()
        {
            var holder = _gameResourcesProvider.SlotIconsHolder.FindById("icon_holder_2");
            RasterizerDescription description = GenerateDescriptionFromHolder(holder);
            ReelRasterizerStates[2] = GraphicsDevice.CreateState<RasterizerState>(description);
        }

    }
}
