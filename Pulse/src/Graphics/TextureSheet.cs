namespace Pulse.Graphics {
    /// <summary>
    /// One region of a texture.
    /// </summary>
    public class TextureFrame {
        public readonly Texture2D Texture;
        public readonly Rectangle SourceRectangle;

        public TextureFrame (Texture2D texture, Rectangle sourceRectangle) {
            Texture = texture;
            SourceRectangle = sourceRectangle;
        }
    }

    /// <summary>
    /// Frames that may lie on different textures; the sheet holds one texture reference per
    /// frame for as long as it lives.
    /// </summary>
    public class TextureSheet : DisposableResource {
        public readonly TextureFrame[] FrameArray;

        public TextureSheet (TextureFrame[] frameArray) {
            FrameArray = frameArray;
            foreach (var frame in FrameArray) {
                if (frame.Texture != null) frame.Texture.AddReference ();
            }
        }

        protected override void Dispose (bool disposing) {
            if (disposing) {
                foreach (var frame in FrameArray) {
                    if (frame.Texture != null) frame.Texture.Release ();
                }
            }

            base.Dispose (disposing);
        }
    }
}
