/*
 * Holds local brightness, contrast, saturation, hue and color offset, and derives world values
 * from them. CalculateWorldParams(parent) adds brightness, hue and offset to the parent's world
 * values and multiplies contrast and saturation. Setting a local property marks Dirty. The parent
 * pass recomputes only when this node or its parent changed, and records WorldDirty so its own
 * children recompute as well. ApplyParams then writes the world values into whichever of the five
 * interfaces the effect implements.
 */
using Pulse.Graphics;

namespace Pulse.Scene
{
    public class ColorCorrectionModel : AbstractEffectModel
    {
        /// <summary>
        /// Each mask marks one effect interface; the constructor ORs all five into InterfacesMask.
        /// </summary>
        protected static readonly ulong BrightnessMask = Effect.GetInterfaceMask<IBrightness>();
        protected static readonly ulong SaturationMask = Effect.GetInterfaceMask<ISaturation>();
        protected static readonly ulong ContrastMask = Effect.GetInterfaceMask<IContrast>();
        protected static readonly ulong HueMask = Effect.GetInterfaceMask<IHue>();
        protected static readonly ulong ColorOffsetMask = Effect.GetInterfaceMask<IColorOffset>();

        /// <summary>
        /// Declared after the masks because static initializers run in text order, and the
        /// constructor reads the masks. Identity keeps neutral values with both flags cleared, so
        /// as a parent it adds nothing and forces no recomputation.
        /// </summary>
        public static readonly ColorCorrectionModel Identity = CreateIdentityCorrectionModel();

        /// <summary>
        /// Set when a local value changes; cleared once world values are recomputed from a parent.
        /// </summary>
        public bool Dirty;
        /// <summary>
        /// Set when the last parent pass recomputed world values; children read it to decide
        /// whether to recompute.
        /// </summary>
        public bool WorldDirty;

        protected static ColorCorrectionModel CreateIdentityCorrectionModel()
        {
            var model = new ColorCorrectionModel();
            model.CalculateWorldParams();
            model.Dirty = false;
            model.WorldDirty = false;
            return model;
        }

        internal float brightness;
        internal float contrast;
        internal float saturation;
        internal float hue;

        internal float worldBrightness;
        internal float worldContrast;
        internal float worldSaturation;
        internal float worldHue;

        internal ColorF colorOffset;
        internal ColorF worldColorOffset;

        public ColorCorrectionModel()
            : base(BrightnessMask | SaturationMask | ContrastMask | HueMask | ColorOffsetMask)
        {
            // These are neutral values: 0 for the additive terms and 1 for the multiplicative
            // scales. Dirty is set so that the first parent pass computes world values.
            brightness = 0;
            contrast = 1;
            saturation = 1;
            hue = 0;

            worldBrightness = 0;
            worldContrast = 1;
            worldSaturation = 1;
            worldHue = 0;

            Dirty = true;
        }

        public override void ApplyParams(Effect effect)
        {
            // Each cast depends on the effect reporting that interface in its mask.
            if ((effect.ImplementedInterfacesMask & BrightnessMask) != 0) ((IBrightness)effect).BrightnessFactor = worldBrightness;
            if ((effect.ImplementedInterfacesMask & ContrastMask) != 0) ((IContrast)effect).ContrastScale = worldContrast;
            if ((effect.ImplementedInterfacesMask & SaturationMask) != 0) ((ISaturation)effect).SaturationScale = worldSaturation;
            if ((effect.ImplementedInterfacesMask & HueMask) != 0) ((IHue)effect).HueAngle = worldHue;
            if ((effect.ImplementedInterfacesMask & ColorOffsetMask) != 0) ((IColorOffset)effect).Color = worldColorOffset;
        }

        public float Brightness { get { return brightness; } set { brightness = value; Dirty = true; } }
        public float Contrast { get { return contrast; } set { contrast = value; Dirty = true; } }
        public float Saturation { get { return saturation; } set { saturation = value; Dirty = true; } }
        public float Hue { get { return hue; } set { hue = value; Dirty = true; } }
        public ColorF ColorOffset { get { return colorOffset; } set { colorOffset = value; Dirty = true; } }

        public float WorldBrightness { get { return worldBrightness; } }
        public float WorldContrast { get { return worldContrast; } }
        public float WorldSaturation { get { return worldSaturation; } }
        public float WorldHue { get { return worldHue; } }
        public ColorF WorldColorOffset { get { return worldColorOffset; } }

        /// <summary>
        /// Root form: copies local values as world values and leaves both flags untouched.
        /// </summary>
        public void CalculateWorldParams()
        {
            worldBrightness = brightness;
            worldContrast = contrast;
            worldSaturation = saturation;
            worldHue = hue;
            worldColorOffset = colorOffset;
        }

        public void CalculateWorldParams(ColorCorrectionModel parentModel)
        {
            // The OR makes an unchanged child recompute when its parent changed. When both flags
            // are clear, the world values from the previous pass are kept.
            WorldDirty = parentModel.WorldDirty | Dirty;
            if (WorldDirty)
            {
                Dirty = false;
                // Example: a parent with world brightness 0.1 and contrast 2, and a child with
                // brightness 0.2 and contrast 0.5, give world brightness 0.3 and world contrast 1.
                worldBrightness = parentModel.worldBrightness + brightness;
                worldContrast = parentModel.worldContrast * contrast;
                worldSaturation = parentModel.worldSaturation * saturation;
                worldHue = parentModel.worldHue + hue;
                ColorF.Add(ref parentModel.worldColorOffset, ref colorOffset, out worldColorOffset);
            }
        }
    }
}
