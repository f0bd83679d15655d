/*
 * Adds a constant color to texture unit 0. Begin binds the default program built with the
 * ColorOffset define and passes Color to it, and End unbinds the program.
 */
using System;

namespace Pulse.Graphics
{
    public class ColorOffset : Effect, IColorOffset
    {
        public ColorOffset(RenderSupport renderSupport)
            : base(renderSupport, typeof(IColorOffset))
        {
        }

        public ColorF Color { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]) | ProgramDefines.ColorOffset;
            IDefaultProgram prog = GetProgram<IDefaultProgram>((ulong)defines);
            Device.Program = prog;
            prog.Color = Color;
        }

        public override void End()
        {
            Device.Program = null;
        }

        public override bool Equals(Effect other)
        {
            ColorOffset ef = other as ColorOffset;
            // Null and effects of other types compare unequal.
            return ef != null && Color.Equals(ef.Color);
        }
    }
}
