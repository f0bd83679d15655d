/*
 * Restricts drawing from texture unit 0 with a mask texture bound to unit 1. Begin combines the
 * Mask define with the texture and invert defines, and binds the default program. It passes the
 * mask placement, meaning source-frame coordinates, position, origin and the inverse transform.
 * End unbinds the program and clears unit 1.
 */
using System;

namespace Pulse.Graphics
{
    public class Mask : Effect, IMask
    {
        public Mask(RenderSupport renderSupport)
            : base(renderSupport, typeof(IMask))
        {
            // The identity default means Begin inverts an invertible matrix unless Transform is
            // changed.
            Transform = Matrix2D.Identity;
        }

        public bool Invert { get; set; }

        public Texture2D Texture { get; set;}

        public Vector2D Position { get; set; }

        public Vector2D Origin { get; set; }

        public Matrix2D Transform { get; set; }

        public Size Size { get; set; }

        public Rectangle SourceFrame { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = ProgramDefines.Mask;
            defines |= AbstractProgram.GetTextureDefines(Device.Textures[0]);
            if (Invert)
                defines |= ProgramDefines.MaskInvert;
            IDefaultProgram prog = GetProgram<IDefaultProgram>((ulong)defines);
            Device.Program = prog;
            var parms = new MaskParameters();
            // Without a texture, the coordinate and scale keep the defaults of a new
            // MaskParameters.
            if (Texture != null)
            {
                parms.MaskTexCoord = new Vector2D(SourceFrame.X * Texture.InverseWidth, SourceFrame.Y * Texture.InverseHeight);
                // The scale divides by Size, so Size should be set whenever a texture is used. For
                // frame width 64 and Size.Width 128, the result is 0.5 * InverseWidth.
                parms.MaskTexCoordScale = new Vector2D(SourceFrame.Width * Texture.InverseWidth / Size.Width,
                    SourceFrame.Height * Texture.InverseHeight / Size.Height);
            }
            parms.MaskPosition = Position;
            parms.MaskOrigin = Origin;
            parms.MaskMatrix = Matrix2D.Invert(Transform);
            prog.MaskParameters = parms;
            // Assigned even when Texture is null, which leaves unit 1 empty.
            Device.Textures[1] = Texture;
        }

        public override void End()
        {
            Device.Program = null;
            Device.Textures[1] = null;
        }

        public override bool Equals(Effect other)
        {
            Mask ef = other as Mask;
            if (ef != null)
            {
                // The mask texture is compared by reference; the placement values use Equals.
                return ef.Invert == Invert && ef.Texture == Texture && ef.Position.Equals(Position) &&
                    ef.Origin.Equals(Origin) && ef.Transform.Equals(Transform) && ef.Size.Equals(Size) &&
                    ef.SourceFrame.Equals(SourceFrame);
            }
            return false;
        }
    }
}
