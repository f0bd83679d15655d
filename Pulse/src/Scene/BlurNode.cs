/*
 * BlurNode renders its children offscreen, optionally blurs that image, and shows the result as a
 * textured quad. Update computes its own world parameters but updates the children with an
 * identity parent, so they are laid out in CoordinateSystem space, then adds the node to
 * Game.RenderTargetPass. Render draws the children into the first target with the CoordinateSystem
 * projection. With both radii set, it runs the vertical pass into the second target. It leaves in
 * _currentTarget and _currentEffect the texture and any pending pass that Draw applies. The render
 * targets are created at TargetSize in OnInitialize, so TargetSize must be set before
 * initialization.
 */
using System;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Renderers;
using Pulse.Components;

namespace Pulse.Scene
{
    public class BlurNode : Node, IRenderable
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        private readonly Batcher _batcher;

        private readonly TextureRenderer _textureRenderer;

        /// <summary>
        /// One effect reused for every pass; mode, radius and multiplier are rewritten before each
        /// use.
        /// </summary>
        private readonly Blur _blur;

        private readonly RasterizerState _rasterizerState;

        private float _blurWidth;
        private float _blurHeight;

        private RenderTarget2D _renderTarget1;
        private RenderTarget2D _renderTarget2;

        /// <summary>
        /// Texture that Draw shows, chosen by the last Render.
        /// </summary>
        private RenderTarget2D _currentTarget;
        /// <summary>
        /// Effect Draw applies: null when neither radius is set, otherwise _blur configured for the
        /// pass not yet done.
        /// </summary>
        private Effect _currentEffect;

        /// <summary>
        /// Maps CoordinateSystem onto the first render target while the children draw.
        /// </summary>
        private ProjectionState _projectionState1;
        /// <summary>
        /// Pixel projection over TargetSize, used for the vertical pass into the second target.
        /// </summary>
        private ProjectionState _projectionState2;

        private Size _targetSize;
        private Rectangle _coordinateSystem;

        /// <summary>
        /// A radius of zero disables blurring in that direction.
        /// </summary>
        public int VerticalRadius;
        public float VerticalMultiplier;
        public int HorizontalRadius;
        public float HorizontalMultiplier;
        public bool Premultiplied;
        public Size Size;
        public StretchMode StretchMode;
        public StretchDirection StretchDirection;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static new PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<BlurNode, Rectangle>("CoordinateSystem", (o, v) => o.CoordinateSystem = v, o => o.CoordinateSystem);
            map.Register<BlurNode, Size>("TargetSize", (o, v) => o.TargetSize = v, o => o.TargetSize);
            map.Register<BlurNode, bool>("Premultiplied", (o, v) => o.Premultiplied = v, o => o.Premultiplied, true);
            map.Register<BlurNode, StretchMode>("StretchMode", (o, v) => o.StretchMode = v, o => o.StretchMode, StretchMode.None);
            map.Register<BlurNode, StretchDirection>("StretchDirection", (o, v) => o.StretchDirection = v, o => o.StretchDirection, StretchDirection.Both);
            map.Register<BlurNode, Size>("Size", (o, v) => o.Size = v, o => o.Size);
            // The getter reads the stored width, not the radius and multiplier derived from it.
            map.Register<BlurNode, float>("BlurWidth", (o, v) => o.BlurWidth = v, o => o._blurWidth);
            map.Register<BlurNode, float>("BlurHeight", (o, v) => o.BlurHeight = v, o => o._blurHeight);
            map.Register<BlurNode, float>("HorizontalMultiplier", (o, v) => o.HorizontalMultiplier = v, o => o.HorizontalMultiplier);
            map.Register<BlurNode, float>("VerticalMultiplier", (o, v) => o.VerticalMultiplier = v, o => o.VerticalMultiplier);
            map.Register<BlurNode, int>("HorizontalRadius", (o, v) => o.HorizontalRadius = v, o => o.HorizontalRadius);
            map.Register<BlurNode, int>("VerticalRadius", (o, v) => o.VerticalRadius = v, o => o.VerticalRadius);
            return Node.RegisterProperties(map);
        }

        public BlurNode(Game game, IContentManager manager)
            : base(game, manager)
        {
            Premultiplied = true;
            _rasterizerState = RenderSupport.RasterizerStatesManager.ScissorDisableViewPortDisable;
            _blur = new Blur(RenderSupport);
            _textureRenderer = new TextureRenderer();
            _batcher = RenderSupport.Batcher;
            VerticalRadius = 0;
            VerticalMultiplier = 1;
            HorizontalRadius = 0;
            HorizontalMultiplier = 1;
        }

        /// <summary>
        /// Splits the width into an integer radius capped at MaxBlurRadius and a multiplier that
        /// scales it back. For example, 2.5 gives radius 3 and multiplier about 0.833. If
        /// MaxBlurRadius were 8, a value of 20 would give radius 8 and multiplier 2.5.
        /// </summary>
        public float BlurWidth
        {
            get { return _blurWidth; }
            set
            {
                _blurWidth = value;
                if (value > _blur.MaxBlurRadius)
                {
                    HorizontalRadius = _blur.MaxBlurRadius;
                    HorizontalMultiplier = value/_blur.MaxBlurRadius;
                }else
                {
                    HorizontalRadius = (int)Math.Ceiling(value);
                    HorizontalMultiplier = value/HorizontalRadius;
                }
            }
        }

        /// <summary>
        /// Same split as BlurWidth, applied to the vertical radius and multiplier.
        /// </summary>
        public float BlurHeight
        {
            get { return _blurHeight; }
            set
            {
                _blurHeight = value;
                if (value > _blur.MaxBlurRadius)
                {
                    VerticalRadius = _blur.MaxBlurRadius;
                    VerticalMultiplier = value/_blur.MaxBlurRadius;
                }else
                {
                    VerticalRadius = (int) Math.Ceiling(value);
                    VerticalMultiplier = value/VerticalRadius;
                }
            }
        }

        public Rectangle CoordinateSystem
        {
            get { return _coordinateSystem; }
            set
            {
                // Builds the projection that maps this rectangle onto the offscreen target for
                // drawing the children.
                _projectionState1 = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(value.X, value.Y, value.Width, value.Height));
                _coordinateSystem = value;
            }
        }

        public Size TargetSize
        {
            get { return _targetSize; }
            set
            {
                // Only the projection changes here; the render target dimensions are read later,
                // in OnInitialize.
                _projectionState2 = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(0, 0, value.Width, value.Height));
                _targetSize = value;
            }
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Target creation goes through ContextMarshaller.Marshal with the Game, and uses
            // TargetSize and Premultiplied as they are at this point.
            ContextMarshaller.Marshal(Game, () =>
            {
                _renderTarget1 = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(_targetSize.Width, _targetSize.Height, Premultiplied);
                _renderTarget2 = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(_targetSize.Width, _targetSize.Height, Premultiplied);
            });
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            _renderTarget1.Dispose();
            _renderTarget2.Dispose();
            Game.RenderTargetPass.Remove(this);
        }

        /// <summary>
        /// Differs from BaseNode.Update in two ways: children get the identity transform and no
        /// custom models, and the node queues itself for Render.
        /// </summary>
        public override void Update(GameTime time, TransformModel transform, ModelCollection customModels)
        {
            TransformModel.CalculateWorldParams(ParentTransformModel ?? transform);
            if (Pulser != null)
            {
                Pulser.TimeScale = TransformModel.worldTimeScale;
                Game.PulserPass.Add(Pulser);
            }
            ProcessedCustomModels = ProcessCustomModels(customModels);
            Components<BaseNode> components = UpdateableCollection.Components;
            BaseNode[] items = components.Collection;
            for (int i = 0; i < components.Count; i++)
            {
                BaseNode t = items[i];
                t.Update(time, TransformModel.Identity, null);
            }
            Game.RenderTargetPass.Add(this);
        }

        public void Render(GameTime time)
        {
            // Clears the first target to transparent and draws the children into it through the
            // base Draw.
            GraphicsDevice.SetRenderTarget(_renderTarget1);
            GraphicsDevice.Clear(Color.Transparent);
            _batcher.Begin();
            _batcher.PushStates(null, null, _rasterizerState, null, _projectionState1, null);
            base.Draw(time, _batcher);
            _batcher.End();
            _currentEffect = null;
            // With both radii set, the vertical pass renders the first target into the second now,
            // and the horizontal pass is left for Draw.
            if (VerticalRadius != 0 && HorizontalRadius != 0) //vertical and horizontal
            {
                GraphicsDevice.SetRenderTarget(_renderTarget2);
                GraphicsDevice.Clear(Color.Transparent);
                _blur.Mode = BlurMode.Vertical;
                _blur.Radius = VerticalRadius;
                _blur.RadiusMultiplier = VerticalMultiplier;
                _batcher.Begin();
                _batcher.PushStates(null, null, _rasterizerState, null, _projectionState2, _blur);
                _textureRenderer.StretchMode = StretchMode.None;
                _textureRenderer.Texture = _renderTarget1;
                _textureRenderer.Draw(Vector2D.Zero, Vector2D.Zero, Matrix2D.Identity, Color.White,
                                      _batcher.UseQuadBatcher());
                _batcher.End();
                _currentTarget = _renderTarget2;
                _currentEffect = _blur;
                _blur.Mode = BlurMode.Horizontal;
                _blur.Radius = HorizontalRadius;
                _blur.RadiusMultiplier = HorizontalMultiplier;
            }
            else
            {
                // With at most one radius set, Draw shows the first target and applies that single
                // pass. With neither set, there is no effect, so the image is shown as drawn.
                _currentTarget = _renderTarget1;
                if (HorizontalRadius != 0)
                {
                    _currentEffect = _blur;
                    _blur.Mode = BlurMode.Horizontal;
                    _blur.Radius = HorizontalRadius;
                    _blur.RadiusMultiplier = HorizontalMultiplier;
                }
                else
                    if (VerticalRadius != 0)
                    {
                        _currentEffect = _blur;
                        _blur.Mode = BlurMode.Vertical;
                        _blur.Radius = VerticalRadius;
                        _blur.RadiusMultiplier = VerticalMultiplier;
                    }
            }
            // Restores the default render target after the offscreen passes.
            GraphicsDevice.SetRenderTarget(null);
        }

        public override void Draw(GameTime time, Batcher batcher)
        {
            // Pushes the node's own states plus any pending blur pass, then draws the chosen
            // target with the stretch settings at the world transform.
            batcher.PushStates(BlendState, SamplerState, RasterizerState, StencilState, ProjectionState, _currentEffect);
            _textureRenderer.Texture = _currentTarget;
            _textureRenderer.StretchMode = StretchMode;
            _textureRenderer.StretchDirection = StretchDirection;
            _textureRenderer.Size = Size;
            _textureRenderer.Draw(TransformModel.worldPosition, TransformModel.origin, TransformModel.worldTransform, TransformModel.worldColor,
                                   batcher.UseQuadBatcher());
            batcher.PopStates();
        }
    }
}
