/*
 * A sprite node whose renderer is a TileRenderer and whose sprite frame sheet is loaded by name
 * when the node initializes. SpriteName and the tile offset are exposed through the property map,
 * which chains to SpriteRendererNode's entries.
 */
using Pulse.Renderers;
using Pulse.Graphics;
using Pulse.Content;
using Pulse.Components;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
	public class TileNode : SpriteRendererNode
	{

		public string SpriteName;

		public override PropertyMap GetPropertyMap()
		{
			return PropertyMap;
		}

		public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

		protected static new PropertyMap RegisterProperties(PropertyMap map)
		{
            map.Register<TileNode, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName);
            map.Register<TileNode, Vector2D>("Offset", (o, v) => o.TileRenderer.Offset = v, o => o.TileRenderer.Offset);

            return SpriteRendererNode.RegisterProperties(map);
		}

        public TileNode(Game game, IContentManager manager)
            : base(game, manager, new TileRenderer())
		{
		}

        public TileRenderer TileRenderer
        {
            // The constructor supplies a TileRenderer; `as` yields null if SpriteRenderer is
            // anything else.
            get { return SpriteRenderer as TileRenderer; }
        }

		protected override void OnInitialize()
		{
			base.OnInitialize();

            // A null or empty name leaves the sheet unset; a later change to SpriteName does not
            // reload it.
            if (!string.IsNullOrEmpty(SpriteName))
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
		}

	}
}
