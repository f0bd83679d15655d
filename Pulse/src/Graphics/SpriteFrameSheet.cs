/*
 * Ordered frames cut from one texture, holding one reference on that texture from construction
 * until Dispose. Create wraps a whole texture as a one-frame sheet.
 */
namespace Pulse.Graphics {
    public class SpriteFrameSheet : DisposableResource {
        public readonly SpriteFrame[] FrameArray;
        public readonly Texture2D Texture;
        public readonly int FrameCount;
        public readonly double InverseFrameCount;

        public static SpriteFrameSheet Create (Texture2D texture) {
            SpriteFrame[] frames = new SpriteFrame[] { SpriteFrame.Create (texture) };
            return new SpriteFrameSheet (texture, frames);
        }

        public SpriteFrameSheet (Texture2D texture, SpriteFrame[] frameArray) {
            Texture = texture;
            Texture.AddReference ();
            FrameArray = frameArray;
            FrameCount = frameArray.Length;
            // An empty array leaves InverseFrameCount at 0 instead of dividing by zero; with 4
            // frames it is 0.25.
            if (frameArray.Length != 0) InverseFrameCount = 1.0 / FrameCount;
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                Texture.Release();
            }

            base.Dispose(disposing);
        }
    }
}
