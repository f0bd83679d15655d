/*
 * Sprite node that renders through a NinePatchRenderer and loads its sprite frame sheet by
 * SpriteName when the node initializes.
 */
using System.Linq.Expressions;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Components;

namespace Pulse.Scene
{
    public class NinePatchNode : SpriteRendererNode
    {
        #region Properties

        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public string SpriteName;
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<NinePatchNode, string>("SpriteName",
                (o, v) => o.SpriteName = v,
                o => o.SpriteName, null);
            return SpriteRendererNode.RegisterProperties(map);
        }
        #endregion

        public NinePatchNode(Game game, IContentManager manager)
            : base(game, manager, new NinePatchRenderer())
        {
        }

        public NinePatchRenderer NinePatchRenderer
        {
            // Returns null if the base SpriteRenderer is not a NinePatchRenderer, because the
            // property uses a type test.
            get { return SpriteRenderer as NinePatchRenderer; }
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();
            // SpriteName is read only at initialization; an empty name leaves the renderer's sheet
            // as it was.
            if(!string.IsNullOrEmpty(SpriteName))
                SpriteRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);
        }
    }
}
