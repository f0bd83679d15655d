/*
 * Shifts the hue of texture unit 0. Begin binds a hue program chosen for that texture and passes
 * HueAngle to it, and End unbinds the program. Static helpers fill 3x3 hue-rotation matrices in
 * three color spaces; Begin does not call them.
 */
namespace Pulse.Graphics
{
    public class Hue : Effect, IHue
    {
        /// <summary>
        /// Writes entries 0..8 of mtx, so mtx needs at least nine elements. The hue is negated
        /// before ToRadians. Hue 0 with saturation 1 gives cos 1 and sin 0, so entries 0, 4 and 8
        /// become 1 and the rest 0: the identity. Saturation 0 leaves only the constant terms, so
        /// entries 0..2, 3..5 and 6..8 each share one value.
        /// </summary>
        public static void CreateHueTransformYiqColorSpace(float[] mtx, float hue, float saturation)
        {
            float invHue = MathHelper.ToRadians(-hue);
            float cosHue = MathHelper.Cos(invHue) * saturation;
            float sinHue = MathHelper.Sin(invHue) * saturation;

            mtx[0] = 0.299f + 0.701f * cosHue + 0.168f * sinHue;
            mtx[1] = 0.299f - 0.299f * cosHue - 0.328f * sinHue;
            mtx[2] = 0.299f - 0.299f * cosHue + 1.25f * sinHue;

            mtx[3] = 0.587f - 0.587f * cosHue + 0.33f * sinHue;
            mtx[4] = 0.587f + 0.413f * cosHue + 0.035f * sinHue;
            mtx[5] = 0.587f - 0.587f * cosHue - 1.05f * sinHue;

            mtx[6] = 0.114f - 0.114f * cosHue - 0.497f * sinHue;
            mtx[7] = 0.114f - 0.114f * cosHue + 0.292f * sinHue;
            mtx[8] = 0.114f + 0.886f * cosHue - 0.203f * sinHue;
        }

        /// <summary>
        /// Same construction with different weights. Hue 0 and saturation 1 again give the
        /// identity, for example 0.213 + 0.787 = 1 on the first diagonal entry.
        /// </summary>
        public static void CreateHueTransformYPbPrColorSpace(float[] mtx, float hue, float saturation)
        {
            float invHue = MathHelper.ToRadians(-hue);
            float cosHue = MathHelper.Cos(invHue) * saturation;
            float sinHue = MathHelper.Sin(invHue) * saturation;

            mtx[0] = 0.213f + 0.787f * cosHue + 0.181f * sinHue;
            mtx[1] = 0.213f - 0.213f * cosHue - 0.147f * sinHue;
            mtx[2] = 0.213f - 0.213f * cosHue + 0.928f * sinHue;

            mtx[3] = 0.715f - 0.715f * cosHue + 0.606f * sinHue;
            mtx[4] = 0.715f + 0.285f * cosHue - 0.095f * sinHue;
            mtx[5] = 0.715f - 0.715f * cosHue - 0.843f * sinHue;

            mtx[6] = 0.072f - 0.072f * cosHue - 0.788f * sinHue;
            mtx[7] = 0.072f - 0.072f * cosHue + 0.243f * sinHue;
            mtx[8] = 0.072f + 0.928f * cosHue - 0.085f * sinHue;
        }

        /// <summary>
        /// Same construction with the weight set named Flash. At hue 0 and saturation 1 the
        /// diagonal entries also sum to 1, for example 0.21296 + 0.78704, and the others cancel to
        /// 0.
        /// </summary>
        public static void CreateHueTransformFlashColorSpace(float[] mtx, float hue, float saturation)
        {
            float invHue = MathHelper.ToRadians(-hue);
            float cosHue = MathHelper.Cos(invHue) * saturation;
            float sinHue = MathHelper.Sin(invHue) * saturation;

            mtx[0] = 0.21296f + 0.78704f * cosHue + 0.21294765f * sinHue;
            mtx[1] = 0.21303949f - 0.21303949f * cosHue - 0.14297277f * sinHue;
            mtx[2] = 0.21285541f - 0.21285541f * cosHue + 0.78692025f * sinHue;

            mtx[3] = 0.7148965f - 0.7148965f * cosHue + 0.71495414f * sinHue;
            mtx[4] = 0.715012f + 0.284988f * cosHue - 0.13999861f * sinHue;
            mtx[5] = 0.7151793f - 0.7151793f * cosHue - 0.71488136f * sinHue;

            mtx[6] = 0.07218747f - 0.07218747f * cosHue - 0.9278895f * sinHue;
            mtx[7] = 0.07194794f - 0.07194794f * cosHue + 0.28297114f * sinHue;
            mtx[8] = 0.0719647f + 0.9280353f * cosHue - 0.072038926f * sinHue;
        }

        public Hue(RenderSupport renderSupport)
            : base(renderSupport, typeof(IHue))
        {
            HueAngle = 0f;
        }

        public float HueAngle { get; set; }

        public override void Begin()
        {
            ProgramDefines defines = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            IHueProgram prog = GetProgram<IHueProgram>((ulong)defines);
            Device.Program = prog;
            // The angle is passed as stored, and the program decides its unit.
            prog.Hue = HueAngle;
        }

        public override void End()
        {
            Device.Program = null;
        }

        public override bool Equals(Effect other)
        {
            Hue ef = other as Hue;
            if (ef != null)
                return ef.HueAngle == HueAngle;
            return false;
        }
    }
}
