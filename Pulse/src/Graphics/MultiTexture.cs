/*
 * Blends up to three extra textures with texture unit 0. Begin asks MultiTextureExt for extra
 * defines based on this effect and the base texture defines. It then binds the default program and
 * lets MultiTextureExt bind the extra units. End unbinds the program and clears those units. Each
 * extra texture starts with the modulate function.
 */
namespace Pulse.Graphics
{
    public class MultiTexture : Effect, IMultiTexture
    {
        public MultiTexture(RenderSupport renderSupport)
            : base(renderSupport, typeof(IMultiTexture))
        {
            SecondTextureFunction = TextureFunction.Modulate;
            ThirdTextureFunction = TextureFunction.Modulate;
            FourthTextureFunction = TextureFunction.Modulate;
        }

        public TextureFunction SecondTextureFunction { get; set; }
        public TextureFunction ThirdTextureFunction { get; set; }
        public TextureFunction FourthTextureFunction { get; set; }

        public Texture2D SecondTexture { get; set; }
        public Texture2D ThirdTexture { get; set; }
        public Texture2D FourthTexture { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            // The extra defines depend on the texture defines computed just above, so that step
            // must come first.
            defines |= MultiTextureExt.MultitexturingDefines(this, defines);
            IDefaultProgram prog = GetProgram<IDefaultProgram>((ulong)defines);
            Device.Program = prog;
            // Receives the full define set used to pick the program.
            MultiTextureExt.SetMultitextureUnits(this, defines, Device);
        }

        public override void End()
        {
            Device.Program = null;
            MultiTextureExt.ClearMultitextureUnits(Device);
        }

        public override bool Equals(Effect other)
        {
            MultiTexture ef = other as MultiTexture;
            if (ef != null)
            {
                // Textures are compared by reference and functions by value. Null and other effect
                // types compare unequal.
                return SecondTextureFunction == ef.SecondTextureFunction && ThirdTextureFunction == ef.ThirdTextureFunction &&
                        FourthTextureFunction == ef.FourthTextureFunction && SecondTexture == ef.SecondTexture &&
                        ThirdTexture == ef.ThirdTexture && FourthTexture == ef.FourthTexture;
            }
            return false;
        }
    }
}
