/*
 * Draws texture unit 0 blurred along one axis at a time. Begin picks a blur program from the
 * radius, the texture's alpha mode and the texture function, binds it, and passes it a per-step
 * offset plus a replace color and alpha multiplier. End unbinds the program. Blurring along both
 * axes takes one pass for each Mode.
 */
using System;

namespace Pulse.Graphics
{
    public class Blur : Effect, IBlur
    {
        private int _radius;
        private float _radiusMultiplier = 1;
        public readonly int MaxBlurRadius;

        public Blur(RenderSupport renderSupport)
            : base(renderSupport, typeof(IBlur))
        {
            // The radius ceiling is 6 on DirectX 11 and 7 otherwise; Radius is clamped to it.
            MaxBlurRadius = renderSupport.GraphicsDevice.Info.RenderingApi == RenderingApi.DirectX11 ? 6 : 7;
            Radius = MaxBlurRadius;
            Mode = BlurMode.Vertical;
            AlphaMultiplier = 1f;
        }

        public int Radius
        {
            get { return _radius; }
            // Clamps into 0..MaxBlurRadius, so 10 becomes MaxBlurRadius and -3 becomes 0.
            set { _radius = value > MaxBlurRadius ? MaxBlurRadius : (value < 0 ? 0 : value); }
        }

        public float RadiusMultiplier
        {
            get { return _radiusMultiplier; }
            // A negative multiplier becomes 0, which makes BlurSize in Begin a zero vector.
            set { _radiusMultiplier = (value < 0f ? 0f : value); }
        }

        public BlurMode Mode { get; set; }

        public TextureFunction Function { get; set; }

        public Color Color { get; set; }

        public float AlphaMultiplier { get; set; }

        public override void Begin()
        {
            // The radius becomes a mask of its low bits, so each radius selects its own program
            // variant. Radius 3 gives (1 << 3) - 1 = 7, which has three bits set, and radius 0
            // gives 0.
            var defines = (BlurProgramDefines)((1 << Radius) - 1);
            if (Device.Textures[0].PremultipliedAlpha) defines |= BlurProgramDefines.PremultAlpha;
            if (Function == TextureFunction.Replace) defines |= BlurProgramDefines.Replace;

            IBlurProgram prog = GetProgram<IBlurProgram>((ulong)defines);
            Device.Program = prog;
            // Unit 0 must hold a Texture2D, or this cast throws.
            var tex = (Texture2D)Device.Textures[0];
            // The offset lies only on the chosen axis and is the inverse texture dimension times
            // RadiusMultiplier. Horizontal with multiplier 2 gives (2 * InverseWidth, 0).
            prog.BlurSize = Mode == BlurMode.Horizontal ? new Vector2D(tex.InverseWidth * RadiusMultiplier, 0) :
                new Vector2D(0, tex.InverseHeight * RadiusMultiplier);
            prog.BlurReplaceParameters = new BlurReplaceParameters() { Color = Color, AlphaMultiplier = AlphaMultiplier };
        }

        public override void End()
        {
            Device.Program = null;
        }

        public override bool Equals(Effect other)
        {
            Blur ef = other as Blur;
            if (ef != null)
            {
                return ef.Radius == Radius && ef.Mode == Mode && ef.Function == Function && ef.Color.Equals(Color) &&
                    ef.AlphaMultiplier == AlphaMultiplier;
            }
            // Null and effects of other types compare unequal.
            return false;
        }
    }
}
