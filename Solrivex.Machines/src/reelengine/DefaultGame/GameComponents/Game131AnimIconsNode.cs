/*
 * Draws reel icons sorted by draw order, at full white tint and with no clipping, then puts each
 * icon's own color back after the base class draws.
 */
using System.Linq;
using Pulse;
using Pulse.Graphics.Batching;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponents
{
    public class Game131AnimIconsNode : IconsNode
    {
        public Game131AnimIconsNode(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig)
        {
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            // Drops entries that have no icon and stores the sorted list back. The base draw and
            // the restore loop below then walk the same list in the same order.
            DrawableIcons = DrawableIcons.Where(i => i.Icon != null).OrderBy(i => i.DrawOrder).ToList();

            var icons = DrawableIcons;

            var colors = new System.Collections.Generic.List<Color>();
            foreach (var icon in icons)
            {
                colors.Add(icon.Icon.TransformModel.Color);
                // Colors are saved by list position and restored after base.Draw, so the white
                // tint set here lasts only for this frame's draw.
                icon.Icon.TransformModel.Color = Color.White;
            }

            base.Draw(time, batcher);

            for (var i = 0; i < icons.Count; i++)
            {
                icons[i].Icon.TransformModel.Color = colors[i];
            }
        }

        protected override void DrawInternal(IconsInfo iconInfo, GameTime time, Batcher batcher)
        {
            // Clearing the rasterizer state removes any scissor clip the icon carried from
            // elsewhere.
            iconInfo.Icon.RasterizerState = null;
            iconInfo.Icon.TransformModel.Position = iconInfo.Position;
            
            iconInfo.Icon.Update(time, TransformModel, ProcessedCustomModels);
            iconInfo.Icon.Draw(time, batcher);
        }
    }
}
