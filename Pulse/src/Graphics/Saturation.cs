/*
 * Effects that pick a shader program from bit flags. MultiTextureExt turns an IMultiTexture's
 * second, third and fourth textures and their functions into program define flags, and binds those
 * textures to units 5–7. Saturation picks a program from the unit 0 texture and sets a saturation
 * value. YuvConversion adds YUV flags and binds its U, V and optional A planes to units 2–4. Each
 * Begin sets the device program, and End clears it.
 */
namespace Pulse.Graphics {
    internal static class MultiTextureExt {
        public static ProgramDefines MultitexturingDefines (this IMultiTexture effect, ProgramDefines currDefines)
        {
            // The result holds only the multitexture flags; currDefines is read but never merged
            // into it.
            ProgramDefines defines = ProgramDefines.None;

            // Without texturing in the current defines, no extra texture is considered and None is
            // returned.
            if ((currDefines & ProgramDefines.Texturing) != 0)
            {
                if (effect.SecondTexture != null)
                {
                    defines |= ProgramDefines.Texturing2;

                    // A function outside these cases still adds Texturing2 but no color flag.
                    switch (effect.SecondTextureFunction)
                    {
                        case TextureFunction.Add:
                            defines |= ProgramDefines.Color1Add;
                            break;
                        case TextureFunction.Modulate:
                            defines |= ProgramDefines.Color1Modulate;
                            break;
                        case TextureFunction.Blend:
                            defines |= ProgramDefines.Color1Blend;
                            break;
                    }
                }

                if (effect.ThirdTexture != null)
                {
                    defines |= ProgramDefines.Texturing3;

                    // The third and fourth textures have no Blend case, so Blend adds only their
                    // Texturing flag.
                    switch (effect.ThirdTextureFunction)
                    {
                        case TextureFunction.Add:
                            defines |= ProgramDefines.Color2Add;
                            break;
                        case TextureFunction.Modulate:
                            defines |= ProgramDefines.Color2Modulate;
                            break;
                    }
                }

                if (effect.FourthTexture != null)
                {
                    defines |= ProgramDefines.Texturing4;

                    switch (effect.FourthTextureFunction)
                    {
                        case TextureFunction.Add:
                            defines |= ProgramDefines.Color3Add;
                            break;
                        case TextureFunction.Modulate:
                            defines |= ProgramDefines.Color3Modulate;
                            break;
                    }
                }
            }

            return defines;
        }

        /// <summary>
        /// Binds only the textures whose flags are set in def, so passing MultitexturingDefines'
        /// result keeps the flags and the bindings matched.
        /// </summary>
        public static void SetMultitextureUnits (this IMultiTexture effect, ProgramDefines def, IGraphicsDevice device)
        {
            if ((def & ProgramDefines.Texturing2) != 0) {
                device.Textures[5] = effect.SecondTexture;
            }

            if ((def & ProgramDefines.Texturing3) != 0) {
                device.Textures[6] = effect.ThirdTexture;
            }

            if ((def & ProgramDefines.Texturing4) != 0) {
                device.Textures[7] = effect.FourthTexture;
            }

        }

        /// <summary>
        /// Clears all three units, whichever of them were bound.
        /// </summary>
        public static void ClearMultitextureUnits (IGraphicsDevice device)
        {
            device.Textures[5] = null;
            device.Textures[6] = null;
            device.Textures[7] = null;
        }
    }

    public class Saturation : Effect, ISaturation {
        /// <summary>
        /// Red, green and blue weights that sum to 1.
        /// </summary>
        public const float RWeight = 0.299f;
        public const float GWeight = 0.587f;
        public const float BWeight = 0.114f;

        public Saturation (RenderSupport renderSupport) : base(renderSupport, typeof(ISaturation)) {
            SaturationScale = 1;
        }

        public float SaturationScale { get; set; }

        public override void Begin () {
            // The texture defines of unit 0 select the program variant, with the flags cast to
            // ulong as the lookup key.
            var def = AbstractProgram.GetTextureDefines(Device.Textures[0]);
            var program = GetProgram<ISaturationProgram> ((ulong)def);
            Device.Program = program;
            // The saturation value is written to the program after it is bound to the device.
            program.Saturation = SaturationScale;
        }

        public override void End () {
            Device.Program = null;
        }

        public override bool Equals (Effect other) {
            var effect = other as Saturation;
            // Only the scale is compared, so two Saturation effects with the same scale are equal.
            return effect != null && effect.SaturationScale == SaturationScale;
        }
    }

    public class YuvConversion : Effect, IYuvConversion {
        public YuvConversion (RenderSupport renderSupport) : base(renderSupport, typeof(IYuvConversion)) { }

        public Texture2D U { get; set; }

        public Texture2D V { get; set; }

        public Texture2D A { get; set; }

        public Vector2D UvTexCoordScale { get; set; }

        public override void Begin () {
            Texture[] textures = Device.Textures;
            // YuvTexturing is always added and YuvAlpha only when an alpha plane is set, so the
            // program matches the textures bound below.
            ProgramDefines def = AbstractProgram.GetTextureDefines(textures[0]) | ProgramDefines.YuvTexturing;

            if (A != null)
                def |= ProgramDefines.YuvAlpha;

            var program = GetProgram<IDefaultProgram>((ulong)def);
            Device.Program = program;
            // Unit 4 is left untouched when there is no alpha plane.
            if (A != null)
                Device.Textures[4] = A;
            Device.Textures[2] = U;
            Device.Textures[3] = V;
            program.TexFixVector = UvTexCoordScale;
        }

        public override void End () {
            // Units 2–4 are cleared even when A was null, and then the program is unbound.
            Device.Textures[2] = null;
            Device.Textures[3] = null;
            Device.Textures[4] = null;
            Device.Program = null;
        }

        /// <summary>
        /// Compares the three planes by reference only; UvTexCoordScale is not part of equality.
        /// </summary>
        public override bool Equals (Effect other) {
            var effect = other as YuvConversion;

            return effect != null
                   && U == effect.U
                   && V == effect.V
                   && A == effect.A;
        }
    }
}
