/*
 * Mixes vertex color into texture unit 0. Begin adds the Coloring define plus an add or modulate
 * define chosen by TextureFunction, then binds the default program, and End unbinds it.
 */
namespace Pulse.Graphics
{
    public class ColorModulation : Effect, IColorModulation
    {
        public ColorModulation(RenderSupport renderSupport)
            : base(renderSupport, typeof(IColorModulation))
        {
            TextureFunction = TextureFunction.Modulate;
        }

        public TextureFunction TextureFunction { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.Coloring;
            // Any other function adds no define, which leaves only the texture defines plus
            // Coloring.
            switch (TextureFunction)
            {
                case TextureFunction.Add:
                    defines |= ProgramDefines.ColorAdd;
                    break;

                case TextureFunction.Modulate:
                    defines |= ProgramDefines.ColorModulate;
                    break;
            }

            // GetProgram reuses the cached program as long as this define combination stays the
            // same between calls.
            IDefaultProgram prog = GetProgram<IDefaultProgram>((ulong)defines);
            Device.Program = prog;
        }


        public override void End()
        {
            Device.Program = null;
        }

        public override bool Equals(Effect other)
        {
            ColorModulation ef = other as ColorModulation;
            if (ef != null)
                return TextureFunction == ef.TextureFunction;
            return false;
        }
    }
}
