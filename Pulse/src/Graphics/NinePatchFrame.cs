/*
 * Splits a sprite frame into a 3×3 grid. The constructor measures the left, center and right
 * widths and the top, center and bottom heights of the source rectangle from the nine-patch
 * rectangle. It then turns the four column edges and four row edges into the texture coordinates
 * Nu1–Nu4 and Nv1–Nv4.
 */
namespace Pulse.Graphics {
    public class NinePatchFrame : SpriteFrame {
        public readonly Rectangle NinePatch;
        public readonly float Nu1;
        public readonly float Nv1;
        public readonly float Nu2;
        public readonly float Nv2;
        public readonly float Nu3;
        public readonly float Nv3;
        public readonly float Nu4;
        public readonly float Nv4;
        public readonly int LeftPartWidth;
        public readonly int TopPartHeight;
        public readonly int RightPartWidth;
        public readonly int BottomPartHeight;

        public NinePatchFrame (Texture2D texture, Rectangle sourceRect, Point offset, Size dimension, Rectangle ninePatchRectangle) :
            base (texture, sourceRect, offset, dimension) {
            NinePatch = ninePatchRectangle;

            // The nine-patch rectangle is in frame space, so the offset is subtracted and the
            // result is clamped to 0..SourceWidth. Example: NinePatch.X 10, Offset.X 2 and
            // SourceWidth 40 give a left width of 8.
            LeftPartWidth = NinePatch.X - Offset.X;
            if (LeftPartWidth < 0) LeftPartWidth = 0;
            if (LeftPartWidth > SourceWidth) LeftPartWidth = SourceWidth;

            int centerWidth = NinePatch.Width;
            if (centerWidth + LeftPartWidth > SourceWidth) centerWidth = SourceWidth - LeftPartWidth;
            // The right part takes whatever remains, so the three widths always sum to
            // SourceWidth. With a center width of 20 in the example above, right is 40 − 28 = 12.
            RightPartWidth = SourceWidth - (LeftPartWidth + centerWidth);

            TopPartHeight = NinePatch.Y - Offset.Y;
            if (TopPartHeight < 0) TopPartHeight = 0;
            if (TopPartHeight > SourceHeight) TopPartHeight = SourceHeight;

            int centerHeight = NinePatch.Height;
            if (centerHeight + TopPartHeight > SourceHeight) centerHeight = SourceHeight - TopPartHeight;
            BottomPartHeight = SourceHeight - (TopPartHeight + centerHeight);

            // Each edge is a pixel position times the texture's inverse size, so Nu4 lands on
            // SourceX + SourceWidth, the frame's right edge.
            Nu1 = SourceX * texture.InverseWidth;
            Nu2 = (SourceX + LeftPartWidth) * texture.InverseWidth;
            Nu3 = (SourceX + LeftPartWidth + centerWidth) * texture.InverseWidth;
            Nu4 = (SourceX + LeftPartWidth + centerWidth + RightPartWidth) * texture.InverseWidth;

            Nv1 = SourceY * texture.InverseHeight;
            Nv2 = (SourceY + TopPartHeight) * texture.InverseHeight;
            Nv3 = (SourceY + TopPartHeight + centerHeight) * texture.InverseHeight;
            Nv4 = (SourceY + TopPartHeight + centerHeight + BottomPartHeight) * texture.InverseHeight;
        }
    }
}
