/*
 * Shifts the brightness of texture unit 0. Begin binds a brightness program chosen for that
 * texture and passes BrightnessFactor to it, and End unbinds the program.
 */
namespace Pulse.Graphics
{
    public class Brightness : Effect, IBrightness
    {
        public Brightness(RenderSupport renderSupport)
            : base(renderSupport, typeof(IBrightness))
        {
            BrightnessFactor = 0f;
        }

        public float BrightnessFactor { get; set; }

        public override bool Equals(Effect other)
        {
            Brightness ef = other as Brightness;
            if (ef != null)
                return ef.BrightnessFactor == BrightnessFactor;
            return false;
        }

        public override void Begin()
        {
            // The program variant follows the texture currently in unit 0, so that texture must be
            // bound before Begin runs.
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            IBrightnessProgram prog = GetProgram<IBrightnessProgram>((ulong)defines);
            Device.Program = prog;
            prog.Brightness = BrightnessFactor;
        }

        public override void End()
        {
            Device.Program = null;
        }
    }
}
