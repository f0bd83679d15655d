/*
 * Renders its children offscreen and draws them with a colored, blurred glow. Update places the
 * children in the node's own space and queues the node in Game.RenderTargetPass. Render draws the
 * children into target 1, scales that down into target 2, blurs it vertically into target 3, and
 * blurs it horizontally with the glow color back into target 2. Target 2 is then handed to the
 * MultiTexture effect. Draw shows target 1 through that effect with the node's transform and
 * states. The targets are sized in OnInitialize, so TargetSize and BlurTargetSize must be set
 * before then.
 */
using System;
using System.Runtime.CompilerServices;
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class GlowNode : Node, IRenderable
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<GlowNode, Rectangle>("CoordinateSystem", (o, v) => o.CoordinateSystem = v, o => o.CoordinateSystem);
            map.Register<GlowNode, bool>("Premultiplied", (o, v) => o.Premultiplied = v, o => o.Premultiplied, true);
            map.Register<GlowNode, StretchMode>("StretchMode", (o, v) => o.StretchMode = v, o => o.StretchMode, StretchMode.None);
            map.Register<GlowNode, StretchDirection>("StretchDirection", (o, v) => o.StretchDirection = v, o => o.StretchDirection, StretchDirection.Both);
            map.Register<GlowNode, Size>("Size", (o, v) => o.Size = v, o => o.Size);
            map.Register<GlowNode, Color>("GlowColor", (o, v) => o.GlowColor = v, o => o.GlowColor, Color.White);
            map.Register<GlowNode, int>("Radius", (o, v) => o.Radius = v, o => o.Radius, 0);
            map.Register<GlowNode, float>("Multiplier", (o, v) => o.Multiplier = v, o => o.Multiplier, 0);
            // The getter reads the field, but the setter goes through GlowWidth, which also
            // derives Radius and Multiplier.
            map.Register<GlowNode, float>("GlowWidth", (o, v) => o.GlowWidth = v, o => o._glowWidth, 0);
            map.Register<GlowNode, float>("AlphaMultiplier", (o, v) => o.AlphaMultiplier = v, o => o.AlphaMultiplier, 0);
            map.Register<GlowNode, Size>("TargetSize", (o, v) => o.TargetSize = v, o => o.TargetSize);
            map.Register<GlowNode, Size>("BlurTargetSize", (o, v) => o.BlurTargetSize = v, o => o.BlurTargetSize);

            return Node.RegisterProperties(map);
        }

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        private readonly Batcher _batcher;
        private readonly TextureRenderer _textureRenderer;
        /// <summary>
        /// A single Blur is reused for both passes; Render resets its settings before each pass.
        /// </summary>
        private readonly Blur _blur;
        /// <summary>
        /// Holds the blurred glow as its second texture; Draw uses it as the effect when drawing
        /// target 1.
        /// </summary>
        private readonly MultiTexture _multiTexture;

        private readonly RasterizerState _rasterizerState;

        public Color GlowColor;
        public int Radius;
        public float Multiplier;
        public float AlphaMultiplier;
        private float _glowWidth;

        public bool Premultiplied;

        public Size TargetSize;
        public Size Size;

        /// <summary>
        /// Target 1 holds the children at TargetSize. Targets 2 and 3 are BlurTargetSize buffers
        /// that the blur alternates between.
        /// </summary>
        private RenderTarget2D _renderTarget1;
        private RenderTarget2D _renderTarget2;
        private RenderTarget2D _renderTarget3;

        public StretchMode StretchMode;
        public StretchDirection StretchDirection;

        /// <summary>
        /// State 1 maps CoordinateSystem onto target 1; state 2 maps blur-target pixels from the
        /// origin.
        /// </summary>
        private ProjectionState _projectionState1;
        private ProjectionState _projectionState2;

        private Rectangle _coordinateSystem;
        private Size _blurTargetSize;

        public GlowNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            // Matches the default registered for Premultiplied.
            Premultiplied = true;
            _rasterizerState = RenderSupport.RasterizerStatesManager.ScissorDisableViewPortDisable;
            _blur = new Blur(RenderSupport);
            _multiTexture = new MultiTexture(RenderSupport);
            _textureRenderer = new TextureRenderer();
            _batcher = RenderSupport.Batcher;
            Radius = 1;
            Multiplier = 1;
            GlowColor = Color.White;
        }

        /// <summary>
        /// Splits a width into a whole blur radius no larger than the blur's maximum and a
        /// multiplier on it. Example: 2.5 gives Radius 3 and Multiplier about 0.833. Past the
        /// maximum, Radius stays at the maximum and Multiplier goes above 1. A width of 0 gives
        /// Radius 0, so Render skips both blur passes and never reads Multiplier.
        /// </summary>
        public float GlowWidth
        {
            get { return _glowWidth; }
            set 
            {
                _glowWidth = value;
                if (value > _blur.MaxBlurRadius)
                {
                    Radius = _blur.MaxBlurRadius;
                    Multiplier = value / _blur.MaxBlurRadius;
                }
                else
                {
                    Radius = (int)Math.Ceiling(value);
                    Multiplier = value / Radius;
                }
            }
        }

        public Rectangle CoordinateSystem
        {
            get { return _coordinateSystem; }
            set
            {
                // Each assignment creates a new projection state for the rectangle; Render uses it
                // for target 1.
                _projectionState1 = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(value.X, value.Y, value.Width, value.Height));
                _coordinateSystem = value;
            }
        }

        public Size BlurTargetSize
        {
            get { return _blurTargetSize; }
            set
            {
                // Maps the whole blur target, since passes two to four draw at the origin at
                // BlurTargetSize.
                _projectionState2 = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(0, 0, value.Width, value.Height));
                _blurTargetSize = value;
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Targets are sized here only, so changing TargetSize or BlurTargetSize later does not
            // resize them.
            ContextMarshaller.Marshal(Game, () =>
            {
                _renderTarget1 = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(TargetSize.Width, TargetSize.Height, Premultiplied);
                _renderTarget2 = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(_blurTargetSize.Width, _blurTargetSize.Height, Premultiplied);
                _renderTarget3 = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(_blurTargetSize.Width, _blurTargetSize.Height, Premultiplied);
            });
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            _renderTarget1.Dispose();
            _renderTarget2.Dispose();
            _renderTarget3.Dispose();
            // Update queues the node again every frame, so it is also removed from that pass here.
            Game.RenderTargetPass.Remove(this);
        }

        public override void Update(GameTime time, TransformModel transform, ModelCollection customModels)
        {
            // A ParentTransformModel, when set, takes precedence over the transform that is passed
            // in.
            TransformModel.CalculateWorldParams(ParentTransformModel ?? transform);
            if (Pulser != null)
            {
                Pulser.TimeScale = TransformModel.worldTimeScale;
                Game.PulserPass.Add(Pulser);
            }
            ProcessedCustomModels = ProcessCustomModels(customModels);
            var children = UpdateableCollection.Components;
            {
                var array = children.Collection;
                for (int i = 0; i < children.Count; i++)
                {
                    // Children receive the identity transform and no custom models, so they are
                    // laid out in CoordinateSystem space. The node's own transform is applied
                    // once, in Draw.
                    array[i].Update(time, TransformModel.Identity, null);
                }
            }
            Game.RenderTargetPass.Add(this);
        }

        public void Render(GameTime time)
        {
            //Draw to Target1
            GraphicsDevice.SetRenderTarget(_renderTarget1);
            // Clearing to transparent keeps alpha at zero outside the children, so the glow comes
            // only from drawn content.
            GraphicsDevice.Clear(Color.Transparent);
            _batcher.Begin();
            _batcher.PushStates(null, null, _rasterizerState, null, _projectionState1, null);
            // Calls the base Draw rather than this override, which would draw target 1 into
            // itself.
            base.Draw(time, _batcher);
            _batcher.End();

            //Draw to Target2 using Target1
            GraphicsDevice.SetRenderTarget(_renderTarget2);
            GraphicsDevice.Clear(Color.Transparent);
            _textureRenderer.Texture = _renderTarget1;
            // Fill stretches the full-size image into the smaller blur target.
            _textureRenderer.StretchMode = StretchMode.Fill;
            _textureRenderer.Size = _blurTargetSize;
            _batcher.Begin();
            _batcher.PushStates(null, null, _rasterizerState, null, _projectionState2, null);
            _textureRenderer.Draw(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, Color.White, _batcher.UseQuadBatcher());
            _batcher.End();

            //Draw to Target3 using Target2
            GraphicsDevice.SetRenderTarget(_renderTarget3);
            GraphicsDevice.Clear(Color.Transparent);
            Effect effect = null;
            // With Radius 0 the effect stays null, and the pass is only a plain copy.
            if (Radius > 0)
            {
                _blur.Mode = BlurMode.Vertical;
                _blur.Function = TextureFunction.Keep;
                _blur.Radius = Radius;
                _blur.RadiusMultiplier = Multiplier;
                // The first pass keeps the texture colors at full alpha; color and AlphaMultiplier
                // are applied only in the horizontal pass.
                _blur.AlphaMultiplier = 1;
                effect = _blur;
            }
            _batcher.Begin();
            _batcher.PushStates(null, null, _rasterizerState, null, _projectionState2, effect);
            _textureRenderer.StretchMode = StretchMode.None;
            _textureRenderer.Texture = _renderTarget2;
            _textureRenderer.Draw(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, Color.White, _batcher.UseQuadBatcher());
            _batcher.End();

            //Draw to Target2 using Target3
            GraphicsDevice.SetRenderTarget(_renderTarget2);
            GraphicsDevice.Clear(Color.Transparent);

            effect = null;
            if (Radius > 0)
            {
                _blur.Color = GlowColor;
                _blur.Function = TextureFunction.Replace;
                _blur.AlphaMultiplier = AlphaMultiplier;
                _blur.Mode = BlurMode.Horizontal;
                _blur.Radius = Radius;
                _blur.RadiusMultiplier = Multiplier;
                effect = _blur;
            }
            _batcher.Begin();
            _batcher.PushStates(null, null, _rasterizerState, null, _projectionState2, effect);
            _textureRenderer.StretchMode = StretchMode.None;
            _textureRenderer.Texture = _renderTarget3;
            _textureRenderer.Draw(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, Color.White, _batcher.UseQuadBatcher());
            _batcher.End();

            // Target 2 now holds the finished glow, which MultiTexture blends in when Draw draws
            // target 1.
            _multiTexture.SecondTexture = _renderTarget2;
            _multiTexture.SecondTextureFunction = TextureFunction.Blend;

            // Restores the default target before normal drawing continues.
            GraphicsDevice.SetRenderTarget(null);
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            // States are pushed and then popped, so siblings drawn after this node keep the
            // batcher's previous states.
            batcher.PushStates(BlendState, SamplerState, RasterizerState, StencilState, ProjectionState, _multiTexture);
            _textureRenderer.Texture = _renderTarget1;
            _textureRenderer.StretchMode = StretchMode;
            _textureRenderer.StretchDirection = StretchDirection;
            // On screen, the node's Size and stretch settings scale target 1, and the glow along
            // with it.
            _textureRenderer.Size = Size;
            _textureRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor, batcher.UseQuadBatcher());
            batcher.PopStates();
        }
    }
}
