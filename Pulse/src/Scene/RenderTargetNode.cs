/*
 * Renders a subtree into an offscreen texture instead of into the scene. Update computes this
 * node's world values, updates its components in the target's own identity space, and queues the
 * node on the game's render target pass. That pass calls Render, which draws the children into the
 * texture with this node's own states. The ordinary Draw is empty, so the subtree appears only
 * through the texture.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;

namespace Pulse.Scene {
	public class RenderTargetNode : Node, IRenderable {
		public static readonly PropertyMap	PropertyMap = RegisterProperties(new PropertyMap());
	
		public override PropertyMap	GetPropertyMap () {
			return PropertyMap;
		}
	
		protected static PropertyMap	RegisterProperties (PropertyMap map) {
			map.Register<RenderTargetNode, Rectangle>("CoordinateSystem", (o,v) => o.CoordinateSystem = v, (o) => o.CoordinateSystem);
			map.Register<RenderTargetNode, int>("Width", (o,v) => o.Width = v, (o) => o.Width);
			map.Register<RenderTargetNode, int>("Height", (o,v) => o.Height = v, (o) => o.Height);
			map.Register<RenderTargetNode, bool>("Premultiplied", (o,v) => o.Premultiplied = v, (o) => o.Premultiplied, true);
			return Node.RegisterProperties(map);
		}

		public Size		Size;
		public bool		Premultiplied;
		public int		Width;
		public int		Height;

		private readonly Batcher		_batcher;

		private RenderTarget2D	_renderTarget;
		public RenderTarget2D	RenderTarget {
			get { return _renderTarget; }
		}
	
		private Rectangle _coordinateSystem;
		public Rectangle		CoordinateSystem {
			get { return _coordinateSystem; }
			set {
				// Replaces the projection with a two-dimensional one over the given rectangle.
				// Until this setter is used, the default projection from the constructor applies.
				ProjectionState = GraphicsDevice.CreateState<ProjectionState>(ProjectionDescription.TwoDimensional(value.X, value.Y, value.Width, value.Height));
				_coordinateSystem = value;
			}
		}
	
		public RenderTargetNode (Game game, IContentManager	manager) : base(game, manager) {
			Premultiplied = true;

			_batcher = RenderSupport.Batcher;

			ProjectionState = RenderSupport.DefaultProjectionState;
			RasterizerState = RenderSupport.RasterizerStatesManager.ScissorDisableViewPortDisable;
		}
	
		protected override void OnInitialize () {
			base.OnInitialize();

			// Width, Height and Premultiplied must be set before initialization, because they are
			// read only here. Creation goes through ContextMarshaller with the Game.
			ContextMarshaller.Marshal(Game, () => {
				_renderTarget = GraphicsDevice.CreateRenderTarget<RenderTarget2D>(Width, Height, Premultiplied);
			});
		}
	
		protected override void OnDeinitialize () {
			base.OnDeinitialize();

			// Disposes the texture and drops the node from the render target pass so Render is no
			// longer called.
			_renderTarget.Dispose();
			Game.RenderTargetPass.Remove(this);
		}
	
		public override void Update (GameTime time, TransformModel transform, ModelCollection customModels) {
			TransformModel.CalculateWorldParams(ParentTransformModel ?? transform);
	
			if (Pulser != null) {
				Pulser.TimeScale = TransformModel.worldTimeScale;
				Game.PulserPass.Add(Pulser);
			}

			ProcessedCustomModels = ProcessCustomModels(customModels);

			var components = UpdateableCollection.Components;
			var collection = components.Collection;
			// Children get the identity transform and no custom models, so they are laid out in
			// the target's coordinates, not in the scene's.
			for (var i=0; i<components.Count; ++i)
				collection[i].Update(time, TransformModel.Identity, null);

			// Queued again on every update, so the texture is redrawn only while the node keeps
			// being updated.
			Game.RenderTargetPass.Add(this);
		}
	
		public void Render (GameTime time) {
			GraphicsDevice.SetRenderTarget(_renderTarget);
			// Cleared to transparent so no pixels from the previous frame remain.
			GraphicsDevice.Clear(Color.Transparent);
	
			_batcher.Begin();
			_batcher.PushStates(BlendState, SamplerState, RasterizerState, StencilState, ProjectionState, Effect);

			base.Draw(time, _batcher);

			_batcher.End();
	
			// Restores the default target so later drawing goes back to the screen.
			GraphicsDevice.SetRenderTarget(null);
		}
		
		/// <summary>
		/// Left empty so the normal draw pass does not draw the children directly.
		/// </summary>
		public override void Draw (GameTime time, Batcher batcher) {}
	}
}
