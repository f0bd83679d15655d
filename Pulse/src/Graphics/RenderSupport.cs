/*
 * Sets up everything one graphics device needs for drawing. The constructor creates the state,
 * texture and program managers, then the shared quad index buffer and the batcher. It then fills
 * the effect registry with factories keyed by effect interfaces, and last picks the default states
 * from the managers. Dispose releases the managers, the index buffer and the batcher when called
 * with disposing true.
 */
using Pulse.Graphics.Batching;

namespace Pulse.Graphics {
    /// <summary>
    /// Owns the state managers, the shared quad indices, the batcher and the effect registry for
    /// one device.
    /// </summary>
    public class RenderSupport : Disposable {
        public const int VerticesPerQuad = 4;
        /// <summary>
        /// A quad is drawn as two triangles that share two corners, so it needs 6 indices but only
        /// 4 vertices. MaxQuadsNumber uses integer division, which drops any remainder: 6003
        /// indices would still give 1000 quads.
        /// </summary>
        public const int IndicesPerQuad = 6;
        /// <summary>
        /// As many quads as the shared QuadIndices buffer indexes.
        /// </summary>
        public const int MaxQuadsNumber = QuadIndices.MaxIndices / IndicesPerQuad;

        public readonly IGraphicsDevice GraphicsDevice;

        public readonly BlendStatesManager BlendStatesManager;
        public readonly RasterizerStatesManager RasterizerStatesManager;
        public readonly StencilStatesManager StencilStatesManager;
        public readonly SamplerStatesManager SamplerStatesManager;
        public readonly TextureManager TextureManager;
        public readonly ProgramManager ProgramManager;

        public readonly QuadIndices QuadIndices;

        public readonly Batcher Batcher;

        public readonly EffectRegistrator EffectRegistrator;

        /// <summary>
        /// Unlike the readonly managers, these defaults are plain public fields, so callers can
        /// replace them after construction.
        /// </summary>
        public States.ProjectionState DefaultProjectionState;
        public States.BlendState DefaultBlendState;
        public States.SamplerState DefaultSamplerState;
        public States.RasterizerState DefaultRasterizerState;
        public States.StencilState DefaultStencilState;

        /// <summary>
        /// The order of steps matters: managers and QuadIndices come first, then the Batcher and
        /// the effect registry, and the default states come last.
        /// </summary>
        public RenderSupport (IThreadEnvironment environment, IGraphicsDevice device) {
            GraphicsDevice = device;

            BlendStatesManager = new BlendStatesManager(environment, device);
            RasterizerStatesManager = new RasterizerStatesManager(environment, device);
            StencilStatesManager = new StencilStatesManager(environment, device);
            SamplerStatesManager = new SamplerStatesManager(environment, device);
            TextureManager = new TextureManager(environment, device);
            ProgramManager = new ProgramManager(environment, device);

            // Built before the Batcher, which takes this instance as an argument.
            QuadIndices = new QuadIndices(device);

            Batcher = new Batcher (this);

            EffectRegistrator = new EffectRegistrator(this);

            // Each factory takes two arguments. The single effects pass only r to their
            // constructor, while Joint also passes t. Each single effect is keyed by its one
            // interface type.
            EffectRegistrator.RegisterEffect(
                (r, t) => new Brightness(r),
                typeof(IBrightness)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new Saturation(r),
                typeof(ISaturation)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new Contrast(r),
                typeof(IContrast)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new Hue(r),
                typeof(IHue)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new ColorModulation(r),
                typeof(IColorModulation)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new ColorOffset(r),
                typeof(IColorOffset)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new Mask(r),
                typeof(IMask)
            );

            EffectRegistrator.RegisterEffect(
                (r, t) => new YuvConversion(r),
                typeof(IYuvConversion)
            );

            EffectRegistrator.RegisterEffect (
                (r, t) => new MultiTexture(r),
                typeof(IMultiTexture) 
            );

            // Registered after the single effects and covering all their interfaces, so effects
            // can be combined.
            EffectRegistrator.RegisterEffect(
                (r, t) => new Joint(r, t),
                typeof(IBrightness),
                typeof(ISaturation),
                typeof(IContrast),
                typeof(IHue),
                typeof(IColorModulation),
                typeof(IMask),
                typeof(IYuvConversion),
                typeof(IColorOffset),
                typeof(IMultiTexture)
            );

            // The defaults read fields that the managers set in their constructors, so they must
            // be created first.
            DefaultProjectionState = device.CreateState<States.ProjectionState>(States.ProjectionDescription.Parallel);
            // Only the projection default is created on the device here; the others are instances
            // the managers already hold.
            DefaultBlendState = BlendStatesManager.Disabled;
            DefaultSamplerState = SamplerStatesManager.LinearClamp;
            DefaultRasterizerState = RasterizerStatesManager.ScissorDisableViewPortDisable;
            DefaultStencilState = StencilStatesManager.Disabled;
        }

        /// <summary>
        /// EffectRegistrator and DefaultProjectionState are not disposed here.
        /// </summary>
        protected override void Dispose (bool disposing) {
            // With disposing false nothing is released, so only the explicit Dispose path frees
            // these device objects.
            if (disposing) {
                BlendStatesManager.Dispose();
                RasterizerStatesManager.Dispose();
                StencilStatesManager.Dispose();
                SamplerStatesManager.Dispose();
                TextureManager.Dispose();
                ProgramManager.Dispose();
                QuadIndices.Dispose();

                // The Batcher is disposed last, after the QuadIndices it was built alongside.
                Batcher.Dispose();
            }
        }
    }
}
