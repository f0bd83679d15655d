/*
 * Scales the contrast of texture unit 0. Begin binds a contrast program chosen for that texture
 * and passes ContrastScale to it, and End unbinds the program. Two static helpers compute a middle
 * point from a contrast value.
 */
namespace Pulse.Graphics
{
    public class Contrast : Effect, IContrast
    {
        public Contrast(RenderSupport renderSupport)
            : base(renderSupport, typeof(IContrast))
        {
            ContrastScale = 1f;
        }

        /// <summary>
        /// Contrast 1 gives 0, contrast 0 gives 0.5, and contrast 3 gives -1.
        /// </summary>
        public static float NormalMiddlePoint(float contrast)
        {
            return 0.5f * (1f - contrast);
        }

        /// <summary>
        /// Same form at half the scale of NormalMiddlePoint: contrast 0 gives 0.25 and contrast 1
        /// gives 0.
        /// </summary>
        public static float FlashMiddlePoint(float contrast)
        {
            return 0.25f * (1f - contrast);
        }

        public float ContrastScale { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            IContrastProgram prog = GetProgram<IContrastProgram>((ulong)defines);
            Device.Program = prog;
            prog.Contrast = ContrastScale;
        }

        public override void End()
        {
            Device.Program = null;
        }

        public override bool Equals(Effect other)
        {
            Contrast ef = other as Contrast;
            if (ef != null)
                return ef.ContrastScale == ContrastScale;
            return false;
        }
    }
}
