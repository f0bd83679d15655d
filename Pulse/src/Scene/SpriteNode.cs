/*
 * Sprite node backed by a plain SpriteRenderer. It loads a sprite frame sheet by SpriteName during
 * initialization. It exposes the name, stretch mode and stretch direction through a property map
 * chained to the sprite-renderer node's map.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class SpriteNode : SpriteRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<SpriteNode, string>(
                "SpriteName",
                (o, v) => o.SpriteName = v,
                o => o.SpriteName);

            // Stretch settings are read and written through NormalSpriteRenderer, the renderer
            // cast to SpriteRenderer, and default to None and Both.
            map.Register<SpriteNode, StretchMode>(
                "StretchMode",
                (o, v) => o.NormalSpriteRenderer.StretchMode = v,
                o => o.NormalSpriteRenderer.StretchMode,
                StretchMode.None);

            map.Register<SpriteNode, StretchDirection>(
                "StretchDirection",
                (o, v) => o.NormalSpriteRenderer.StretchDirection = v,
                o => o.NormalSpriteRenderer.StretchDirection,
                StretchDirection.Both);

            return SpriteRendererNode.RegisterProperties(map);
        }

        public string SpriteName;

        /// <summary>
        /// The renderer passed to the base here is a SpriteRenderer, which NormalSpriteRenderer
        /// casts back to.
        /// </summary>
        public SpriteNode(Game game, IContentManager manager) : 
            base(game, manager, new SpriteRenderer())
        {
        }

        public SpriteRenderer NormalSpriteRenderer
        {
            get { return this.SpriteRenderer as SpriteRenderer; }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            // The sheet is loaded only at initialization, so a SpriteName set later has no effect
            // until the node is initialized again; an empty name leaves the sheet unset.
            if (!string.IsNullOrEmpty(SpriteName))
                this.SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
        }
    }
}
