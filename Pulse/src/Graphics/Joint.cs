/*
 * One effect that serves any mix of brightness, contrast, saturation, hue, color modulation, color
 * offset, mask, YUV conversion and multitexturing, selected by the interfaces passed to the
 * constructor. The constructor turns that list into base program defines and into one comparer per
 * interface. The comparers are cached statically by interface mask. Begin adds per-call defines
 * for the texture, alpha, invert and multitexture options, binds the default program and pushes
 * parameters only for the enabled features. It binds mask and YUV textures to units 1 to 4. End
 * unbinds the program and clears those units and the multitexture units.
 */
using System;
using System.Collections.Generic;

namespace Pulse.Graphics
{
    public class Joint : Effect, IBrightness, IContrast, ISaturation, IHue, 
        IColorModulation, IColorOffset, IMask, IYuvConversion, IMultiTexture
    {
        /// <summary>
        /// Comparer arrays keyed by interface mask and shared by all Joints. Every lookup and
        /// insertion happens under SyncObject.
        /// </summary>
        private static readonly Dictionary<ulong, Func<Joint, Joint, bool>[]> Dict = new Dictionary<ulong, Func<Joint, Joint, bool>[]>();
        private static readonly object SyncObject = new object();  
        /// <summary>
        /// Holds one comparer per constructor interface, in the order given.
        /// </summary>
        private readonly Func<Joint, Joint, bool>[] _comparers;
        private readonly ProgramDefines _defines;
        /// <summary>
        /// Set when IMultiTexture is listed. It has no base define and is handled separately in
        /// Begin.
        /// </summary>
        private readonly bool _hasMultitexturing;

        public Joint(RenderSupport renderSupport, params Type[] implementedInterfaces)
            : base(renderSupport, implementedInterfaces)
        {
            // Defaults: brightness 0, contrast and saturation 1, hue 0, identity mask transform,
            // modulate.
            BrightnessFactor = 0f;
            SaturationScale = 1f;
            ContrastScale = 1f;
            HueAngle = 0f;
            Transform = Matrix2D.Identity;
            TextureFunction = TextureFunction.Modulate;

            lock (SyncObject)
            {
                // Reuses an array built by an earlier Joint with the same mask. The mask ignores
                // order, so the same interfaces listed in another order share that array.
                Dict.TryGetValue(ImplementedInterfacesMask, out _comparers);
                if (_comparers == null)
                {
                    _comparers = new Func<Joint, Joint, bool>[implementedInterfaces.Length];
                    for (var i = 0; i < _comparers.Length; ++i)
                    {
                        if (typeof(IBrightness) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.BrightnessFactor == ef2.BrightnessFactor;

                        else if (typeof(IContrast) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.ContrastScale == ef2.ContrastScale;

                        else if (typeof(ISaturation) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.SaturationScale == ef2.SaturationScale;

                        else if (typeof(IHue) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.HueAngle == ef2.HueAngle;

                        else if (typeof(IColorModulation) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.TextureFunction == ef2.TextureFunction;

                        else if (typeof(IColorOffset) == implementedInterfaces[i])
                            _comparers[i] = (ef1, ef2) => ef1.Color.Equals(ef2.Color);

                        else if (typeof(IMask) == implementedInterfaces[i])
                        {
                            // Compares the mask texture by reference and the placement values with
                            // Equals.
                            _comparers[i] = (ef1, ef2) => ef1.Invert == ef2.Invert && ef1.Texture == ef2.Texture && ef1.Position.Equals(ef2.Position) &&
                                ef1.Origin.Equals(ef2.Origin) && ef1.Transform.Equals(ef2.Transform) && ef1.Size.Equals(ef2.Size) &&
                                ef1.SourceFrame.Equals(ef2.SourceFrame);
                        }

                        else if (typeof(IYuvConversion) == implementedInterfaces[i])
                        {
                            // Compares the YUV plane textures by reference.
                            _comparers[i] = (ef1, ef2) => ef1.U == ef2.U && ef1.V == ef2.V && ef1.A == ef2.A;
                        }

                        else if (typeof(IMultiTexture) == implementedInterfaces[i])
                        {
                            // Compares the extra textures by reference and their functions by
                            // value.
                            _comparers[i] = (ef1, ef2) => ef1.SecondTexture == ef2.SecondTexture &&
                                ef1.ThirdTexture == ef2.ThirdTexture && ef1.FourthTexture == ef2.FourthTexture &&
                                ef1.SecondTextureFunction == ef2.SecondTextureFunction && ef1.ThirdTextureFunction == ef2.ThirdTextureFunction &&
                                ef1.FourthTextureFunction == ef2.FourthTextureFunction;
                        }
                    }
                    // Added under the same lock as the lookup, so two constructors with the same
                    // mask cannot both reach Add, which throws on a duplicate key.
                    Dict.Add(ImplementedInterfacesMask, _comparers);
                }
            }
            
            // Brightness, contrast, saturation and hue all map to the one ColorAdjust define, and
            // Begin serves them with a single SetParams call.
            foreach (Type t in implementedInterfaces)
            {
                if (t == typeof(IColorModulation))        _defines |= ProgramDefines.Coloring;
                else if (t == typeof(IYuvConversion))     _defines |= ProgramDefines.YuvTexturing;
                else if (t == typeof(IMask))              _defines |= ProgramDefines.Mask;
                else if (t == typeof(IBrightness))        _defines |= ProgramDefines.ColorAdjust;
                else if (t == typeof(IContrast))          _defines |= ProgramDefines.ColorAdjust;
                else if (t == typeof(ISaturation))        _defines |= ProgramDefines.ColorAdjust;
                else if (t == typeof(IHue))               _defines |= ProgramDefines.ColorAdjust;
                else if (t == typeof(IColorOffset))       _defines |= ProgramDefines.ColorOffset;
                else if (t == typeof(IMultiTexture))      _hasMultitexturing = true;
            }
        }


        #region Implementation of IBrightness

        public float BrightnessFactor { get; set; }

        #endregion

        #region Implementation of ISaturation

        public float SaturationScale { get; set; }

        #endregion

        #region Implementation of IContrast

        public float ContrastScale { get; set; }

        #endregion

        #region Implementation of IHue

        public float HueAngle { get; set; }

        #endregion

        #region Implementation of IColorModulation

        public TextureFunction TextureFunction { get; set; }

        #endregion

        #region Implementation of IColorOffset

        public ColorF Color { get; set; }

        #endregion

        #region Implementation of IMask

        public bool Invert { get; set; }

        public Texture2D Texture { get; set; }

        public Vector2D Position { get; set; }

        public Vector2D Origin { get; set; }

        public Matrix2D Transform { get; set; }

        public Size Size { get; set; }

        public Rectangle SourceFrame { get; set; }
        
        #endregion

        #region Implementation of IYuvConversion

        public Texture2D U { get; set; }

        public Texture2D V { get; set; }

        public Texture2D A { get; set; }
       
        public Vector2D UvTexCoordScale { get; set; }

        #endregion

        #region Implementation of IMultiTexture

        public TextureFunction SecondTextureFunction { get; set; }
        public TextureFunction ThirdTextureFunction { get; set; }
        public TextureFunction FourthTextureFunction { get; set; }

        public Texture2D SecondTexture { get; set; }
        public Texture2D ThirdTexture { get; set; }
        public Texture2D FourthTexture { get; set; }
        
        #endregion

        #region Implementation of Effect

        public override void Begin()
        {
            // With a texture in unit 0, the defines follow its format and TextureFunction picks
            // add or modulate. Without one, only Coloring is added.
            Texture tex0 = Device.Textures[0];
            ProgramDefines defines = _defines;
            if (tex0 != null)
            {
                defines |= AbstractProgram.GetTextureDefines(tex0);
                // YuvAlpha is added only when unit 0 holds a texture and A is set.
                if (A != null)
                    defines |= ProgramDefines.YuvAlpha;
                switch (TextureFunction)
                {
                    case TextureFunction.Add:
                        defines |= ProgramDefines.ColorAdd;
                        break;
                    case TextureFunction.Modulate:
                        defines |= ProgramDefines.ColorModulate;
                        break;
                }
            }
            else
            {
                defines |= ProgramDefines.Coloring;
            }
            if (Invert)
                defines |= ProgramDefines.MaskInvert;
            // The multitexture defines are derived from every define gathered so far, so this step
            // must come last.
            if (_hasMultitexturing)
                defines |= MultiTextureExt.MultitexturingDefines(this, defines);
            // The defines can change between calls. GetProgram fetches again only when the
            // combination differs from the previous Begin.
            IDefaultProgram prog = GetProgram<IDefaultProgram>((ulong)defines);
            Device.Program = prog;

            // color offset
            if ((_defines & ProgramDefines.ColorOffset) != 0)
            {
                // These blocks test the base _defines, so parameters follow the constructor's
                // interfaces rather than the per-call defines.
                prog.Color = Color;
            }

            // yuv texturing
            if ((_defines & ProgramDefines.YuvTexturing) != 0)
            {
                // The YUV planes go to fixed units: A to 4, U to 2 and V to 3. A null plane leaves
                // its unit unchanged.
                if (A != null)
                    Device.Textures[4] = A;
                if (U != null)
                    Device.Textures[2] = U;
                if (V != null)
                    Device.Textures[3] = V;
                // Passed even when the scale is left at its default.
                prog.TexFixVector = UvTexCoordScale;
            }

            // color adjust
            if ((_defines & ProgramDefines.ColorAdjust) != 0)
            {
                // All four adjustments are sent together, so any this Joint does not list keep
                // their constructor defaults.
                prog.SetParams(BrightnessFactor, ContrastScale, SaturationScale, HueAngle);
            }

            // mask
            if ((_defines & ProgramDefines.Mask) != 0)
            {
                var parms = new MaskParameters();
                if (Texture != null)
                {
                    // The source frame is mapped into texture-coordinate terms. For frame X 32 and
                    // Width 64 with Size.Width 128, the coordinate is 32 * InverseWidth and the
                    // scale is 64 * InverseWidth / 128 = 0.5 * InverseWidth.
                    parms.MaskTexCoord = new Vector2D(SourceFrame.X * Texture.InverseWidth, SourceFrame.Y * Texture.InverseHeight);
                    parms.MaskTexCoordScale = new Vector2D(SourceFrame.Width * Texture.InverseWidth / Size.Width,
                        SourceFrame.Height * Texture.InverseHeight / Size.Height);
                    // Unit 1 is bound only when a mask texture exists; End clears it in every
                    // case.
                    Device.Textures[1] = Texture;
                }
                parms.MaskPosition = Position;
                parms.MaskOrigin = Origin;
                // The program receives the inverse of Transform, not Transform itself.
                parms.MaskMatrix = Matrix2D.Invert(Transform);
                prog.MaskParameters = parms;
            }

            if (_hasMultitexturing)
                MultiTextureExt.SetMultitextureUnits(this, defines, Device);
        }

        public override void End()
        {
            // Units 1 to 4 are cleared whichever features were enabled.
            Device.Program = null;
            Texture[] tex = Device.Textures;
            tex[2] = null;
            tex[3] = null;
            tex[4] = null;
            tex[1] = null;
            // Also runs for Joints without IMultiTexture.
            MultiTextureExt.ClearMultitextureUnits(Device);
        }

        public override bool Equals(Effect other)
        {
            Joint ef = other as Joint;
            if (ef != null)
            {
                // Joints serving different interface sets never compare equal. For matching sets,
                // every comparer must hold.
                if (ImplementedInterfacesMask == ef.ImplementedInterfacesMask)
                {
                    for (var i = 0; i < _comparers.Length; ++i)
                    {
                        if (!_comparers[i](this, ef)) return false;
                    }
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
