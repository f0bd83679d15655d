/*
 * Builds the icon nodes for a slot. The provider creates a static icons node with a custom draw
 * order and an animated icons node, places both at the first start reel's position, and attaches
 * them to their holders. StubIconsNodeProvider adds nothing to IconsNodeProvider. The custom node
 * splits drawable icons at DrawOrder 1000 and draws every icon flagged IsStaticIcon in a final
 * pass.
 */
using Pulse;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.Common
{
    public class IconsNodeWithCustomDrawOrderProvider : GameComponentProvider, IIconsNodeProvider
    {
        public IconsNodeWithCustomDrawOrderProvider(ServiceContainer c) : base(c)
        {          
            var reelsConfig = c.GetService<IReelsConfigProvider>().ReelsConfig;
            var gameResourcesProvider = c.GetService<IGameResourcesProvider>();
            var game = c.GetService<ISlotGame>().Game;

            var iconsNode = new IconsNodeWithCustomDrawOrder(c, game, gameResourcesProvider, reelsConfig);
            var animIconsNode = new AnimIconsNode(c, game, gameResourcesProvider, reelsConfig);

            // Взятие позиции холдера от ReelsHolder
            var refTransform = gameResourcesProvider.FindStartReelNode(0).TransformModel;
            iconsNode.TransformModel.Position = refTransform.Position;
            animIconsNode.TransformModel.Position = refTransform.Position;


            gameResourcesProvider.SlotIconsHolder.AddChild(iconsNode);
            gameResourcesProvider.AnimIconsHolder.AddChild(animIconsNode);

            // The properties are assigned only after both nodes are attached, so they expose nodes
            // already in the scene.
            StaticIconsNode = iconsNode;
            AnimIconsNode = animIconsNode;
        }

        public IIconsNode StaticIconsNode { get; private set; }
        public IIconsNode AnimIconsNode { get; private set; }
    }

    public class StubIconsNodeProvider : IconsNodeProvider
    {
        public StubIconsNodeProvider(ServiceContainer c) : base(c)
        {
        }
    }


    /// <summary>
    /// Заглушка, делает насильную отрисовку сначала иконок со слоем сортировки <1000, потом >=1000
    /// </summary>
    public class IconsNodeWithCustomDrawOrder : IconsNode
    {
        public IconsNodeWithCustomDrawOrder(ServiceContainer c, Game game, IGameResourcesProvider gameResourcesProvider, IReelsConfig reelsConfig) : base(c, game, gameResourcesProvider, reelsConfig)
        {
        }

        public override void Draw(GameTime time, Pulse.Graphics.Batching.Batcher batcher)
        {
            // The property is replaced, not just read, so later readers of DrawableIcons see only
            // icons with a non-null Icon, ordered by DrawOrder.
            DrawableIcons = DrawableIcons.Where(i => i.Icon != null).OrderBy(i => i.DrawOrder).ToList();
            // Icons with DrawOrder below 1000 form the first group and the rest the second; each
            // group keeps DrawOrder order.
            var staticIcons = DrawableIcons.Where(i => i.Icon != null && i.DrawOrder < 1000).OrderBy(i => i.DrawOrder).ToList();
            var animIcons = DrawableIcons.Where(i => i.Icon != null && i.DrawOrder >= 1000).OrderBy(i => i.DrawOrder).ToList();

            var animIconsInfo = new List<IconsInfo>();

            for (var i = 0; i < staticIcons.Count; i++)
            {
                var iconInfo = staticIcons[i];
                var icon = iconInfo.Icon;
                // Icons without IsStaticIcon draw immediately; those with it set are collected in
                // animIconsInfo for the final pass.
                if (!iconInfo.IsStaticIcon)
                {
                    DrawInternal(iconInfo, time, batcher);
                    continue;
                }
                animIconsInfo.Add(iconInfo);
            }

            // base.Draw runs between the two groups: after the non-static icons below 1000 and
            // before those at 1000 or above.
            base.Draw(time, batcher);

            for (var i = 0; i < animIcons.Count; i++)
            {
                var iconInfo = animIcons[i];
                var icon = iconInfo.Icon;
                if (!iconInfo.IsStaticIcon)
                {
                    DrawInternal(iconInfo, time, batcher);
                    continue;
                }
                animIconsInfo.Add(iconInfo);
            }

            // отрисовка стат. иконок насильно выше анимных
            if (animIconsInfo.Count > 0)
            {
                foreach (var iconInfo in animIconsInfo)
                {
                    DrawInternal(iconInfo, time, batcher);
                }
            }
        }
    }
}
