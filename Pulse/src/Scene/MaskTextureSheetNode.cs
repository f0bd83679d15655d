/*
 * Mask node that takes its mask texture and source frame from one frame of a texture sheet loaded
 * at initialization.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Scene
{
    public class MaskTextureSheetNode : MaskModelNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<MaskTextureSheetNode, string>("TextureSheetName", (o, v) => o.TextureSheetName = v, o => o.TextureSheetName);
            map.Register<MaskTextureSheetNode, int>("Frame", (o, v) => o.Frame = v, o => o.Frame, 0);

            return MaskModelNode.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        /// <summary>
        /// Stays null when no sheet name is given or loading returns null, and Draw then leaves the
        /// mask untouched.
        /// </summary>
        private TextureFrame[] _frames;

        public string TextureSheetName;
        /// <summary>
        /// Indexes the frame array directly; a value outside its bounds throws
        /// IndexOutOfRangeException in Draw.
        /// </summary>
        public int Frame;

        public MaskTextureSheetNode(Game game, IContentManager manager)
            : base(game, manager)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            if (!string.IsNullOrEmpty(TextureSheetName))
            {
                var textureSheet = ContentManager.Load<TextureSheet>(TextureSheetName);
                if (textureSheet != null) _frames = textureSheet.FrameArray;
            }
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            if (_frames != null)
            {
                // Assigned on every draw, so a change to Frame shows on the next draw.
                MaskModel.MaskTexture = _frames[Frame].Texture;
                MaskModel.SourceFrame = _frames[Frame].SourceRectangle;
            }
            base.Draw(time, batcher);
        }
    }
}
