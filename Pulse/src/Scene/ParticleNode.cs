/*
 * Drives a particle effect from the scene graph. A particle system and the renderer bound to it
 * are created once per node, and every tunable particle parameter is exposed by name through a
 * static property map whose getters and setters forward straight to the system. On initialization
 * the sprite sheet is loaded and emission begins. Each Update reads an optional reference position
 * from custom model slot 1, then places the emitter relative to that reference and advances the
 * system. DrawSelf renders the particles with that same reference offset and the node's world
 * color.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Particles;
using Pulse.Renderers;
using Pulse.Graphics;
using Pulse.Graphics.Batching;

namespace Pulse.Scene {
	public class ParticleNode : Node {
		public readonly ParticleRenderer	ParticleRenderer;
		public readonly AbstractParticleSystem		ParticleSystem;
		public string		SpriteName;

		/// <summary>
		/// Last world position read from custom model slot 1. It starts at zero and keeps its
		/// previous value on any update where no collection or slot-1 model is supplied.
		/// </summary>
		private Vector2D    _referencePosition = Vector2D.Zero;

			
		/// <summary>
		/// Built once for the type. RegisterProperties adds this node's names and then chains to
		/// Node.RegisterProperties, so inherited properties end up in the same map.
		/// </summary>
		public static readonly PropertyMap	PropertyMap = RegisterProperties(new PropertyMap());
	
		public override PropertyMap	GetPropertyMap () {
			return PropertyMap;
		}

		public static readonly MethodMap	MethodMap = RegisterMethods(new MethodMap());

		public override MethodMap GetMethodMap () {
			return MethodMap;
		}

		protected static MethodMap	RegisterMethods (MethodMap map) {
			// Lets Reset be invoked by name. The base Node methods are added after it.
			map.Register<ParticleNode>("Reset", (o) => o.Reset());
			return Node.RegisterMethods(map);
		}
		
		protected static PropertyMap	RegisterProperties (PropertyMap map) {
			// The node stores none of these values itself; each entry's lambdas read and write the
			// corresponding ParticleSystem member directly.
			map.Register<ParticleNode, int>("MaxCount", (o,v) => o.ParticleSystem.MaxParticlesCount = v, (o) => o.ParticleSystem.MaxParticlesCount, 0);
			map.Register<ParticleNode, string>("SpriteName", (o,v) => o.SpriteName = v, (o) => o.SpriteName, null);

			map.Register<ParticleNode, float>("Duration", (o,v) => o.ParticleSystem.Duration = v, (o) => o.ParticleSystem.Duration, -1);
			map.Register<ParticleNode, float>("EmissionRate", (o,v) => o.ParticleSystem.EmissionRate = v, (o) => o.ParticleSystem.EmissionRate, 0);
			map.Register<ParticleNode, Vector2D>("EmitPos", (o,v) => o.ParticleSystem.EmitterPosition = v, (o) => o.ParticleSystem.EmitterPosition);
			map.Register<ParticleNode, Vector2D>("PosVariance", (o,v) => o.ParticleSystem.PositionVariance = v, (o) => o.ParticleSystem.PositionVariance);

			map.Register<ParticleNode, float>("EmitAngle", (o,v) => o.ParticleSystem.Angle = v, (o) => o.ParticleSystem.Angle, 0);
			map.Register<ParticleNode, float>("AngleVariance", (o,v) => o.ParticleSystem.AngleVariance = v, (o) => o.ParticleSystem.AngleVariance, 0);
	
			map.Register<ParticleNode, float>("LifeTime", (o,v) => o.ParticleSystem.LifeTime = v, (o) => o.ParticleSystem.LifeTime, 0);
			map.Register<ParticleNode, float>("LifeTimeVariance", (o,v) => o.ParticleSystem.LifeTimeVariance = v, (o) => o.ParticleSystem.LifeTimeVariance, 0);
			map.Register<ParticleNode, Vector2D>("Gravity", (o,v) => o.ParticleSystem.Gravity = v, (o) => o.ParticleSystem.Gravity);
			map.Register<ParticleNode, float>("StartRotate", (o,v) => o.ParticleSystem.StartRotate = v, (o) => o.ParticleSystem.StartRotate, 0);
			map.Register<ParticleNode, float>("StartRotateVariance", (o,v) => o.ParticleSystem.StartRotateVariance = v, (o) => o.ParticleSystem.StartRotateVariance, 0);
			map.Register<ParticleNode, float>("EndRotate", (o,v) => o.ParticleSystem.EndRotate = v, (o) => o.ParticleSystem.EndRotate, 0);
			map.Register<ParticleNode, float>("EndRotateVariance", (o,v) => o.ParticleSystem.EndRotateVariance = v, (o) => o.ParticleSystem.EndRotateVariance, 0);
			map.Register<ParticleNode, float>("Speed", (o,v) => o.ParticleSystem.Speed = v, (o) => o.ParticleSystem.Speed, 0);
			map.Register<ParticleNode, float>("SpeedVariance", (o,v) => o.ParticleSystem.SpeedVariance = v, (o) => o.ParticleSystem.SpeedVariance, 0);
			map.Register<ParticleNode, float>("TangentialAccel", (o,v) => o.ParticleSystem.TangentialAccel = v, (o) => o.ParticleSystem.TangentialAccel, 0);
			map.Register<ParticleNode, float>("TangentialAccelVariance", (o,v) => o.ParticleSystem.TangentialAccelVariance = v, (o) => o.ParticleSystem.TangentialAccelVariance, 0);
			map.Register<ParticleNode, float>("RadialAccel", (o,v) => o.ParticleSystem.RadialAccel = v, (o) => o.ParticleSystem.RadialAccel, 0);
			map.Register<ParticleNode, float>("RadialAccelVariance", (o,v) => o.ParticleSystem.RadialAccelVariance = v, (o) => o.ParticleSystem.RadialAccelVariance, 0);
			map.Register<ParticleNode, float>("StartSize", (o,v) => o.ParticleSystem.StartSize = v, (o) => o.ParticleSystem.StartSize, 0);
			map.Register<ParticleNode, float>("StartSizeVariance", (o,v) => o.ParticleSystem.StartSizeVariance = v, (o) => o.ParticleSystem.StartSizeVariance, 0);
			map.Register<ParticleNode, float>("EndSize", (o,v) => o.ParticleSystem.EndSize = v, (o) => o.ParticleSystem.EndSize, 0);
			map.Register<ParticleNode, float>("EndSizeVariance", (o,v) => o.ParticleSystem.EndSizeVariance = v, (o) => o.ParticleSystem.EndSizeVariance, 0);

			map.Register<ParticleNode, ColorF>("StartColor", (o,v) => o.ParticleSystem.StartColor = v, (o) => o.ParticleSystem.StartColor);
			map.Register<ParticleNode, ColorF>("StartColorVariance", (o,v) => o.ParticleSystem.StartColorVariance = v, (o) => o.ParticleSystem.StartColorVariance);
			map.Register<ParticleNode, ColorF>("EndColor", (o,v) => o.ParticleSystem.EndColor = v, (o) => o.ParticleSystem.EndColor);
			map.Register<ParticleNode, ColorF>("EndColorVariance", (o,v) => o.ParticleSystem.EndColorVariance = v, (o) => o.ParticleSystem.EndColorVariance);

			map.Register<ParticleNode, float>("StartFrame", (o,v) => o.ParticleSystem.StartFrame = v, (o) => o.ParticleSystem.StartFrame, 0);
			map.Register<ParticleNode, float>("StartFrameVariance", (o,v) => o.ParticleSystem.StartFrameVariance = v, (o) => o.ParticleSystem.StartFrameVariance, 0);
			map.Register<ParticleNode, float>("FrameSpeed", (o,v) => o.ParticleSystem.FrameSpeed = v, (o) => o.ParticleSystem.FrameSpeed, 0);
			map.Register<ParticleNode, float>("FrameSpeedVariance", (o,v) => o.ParticleSystem.FrameSpeedVariance = v, (o) => o.ParticleSystem.FrameSpeedVariance, 0);

			// Acts as a trigger rather than a stored value: assigning any bool calls Reset, and
			// reading it always returns true.
			map.Register<ParticleNode, bool>("Reset", (o,b) => o.Reset(), (o) => true, false);
			
			return Node.RegisterProperties(map);
		}

		public ParticleNode (Game game, IContentManager	manager) : base(game, manager) {
			ParticleSystem = new ParticleSystem(game.Random, 0);
			// The renderer is bound to this system for the node's whole lifetime, since both
			// fields are readonly.
			ParticleRenderer = new ParticleRenderer(ParticleSystem);
		}

		public void Reset () {
			// Calls Begin, the same call OnInitialize makes, so the effect can be restarted by
			// name at any time.
			if (ParticleSystem != null)
				ParticleSystem.Begin();
		}
	
		protected override void OnInitialize () {
			base.OnInitialize();

			// SpriteName must be set before initialization to take effect. OnDeinitialize clears
			// the sheet, so a later re-initialization loads it again.
			if (!string.IsNullOrEmpty(SpriteName))
				ParticleRenderer.SpriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);

			ParticleSystem.Begin();
		}

		protected override void OnDeinitialize () {
			base.OnDeinitialize();
			ParticleRenderer.SpriteFrameSheet = null;
		}

		public override void Update (GameTime time, TransformModel transformModel, ModelCollection customModels) {
			if (customModels != null) {
    		// Slot 1 is where ReferenceModelSceneObject stores its own transform model for the
    		// nodes updated beneath it.
    		TransformModel referenceNodeModel = customModels.GetModel<TransformModel>(1);
                if (referenceNodeModel != null)
    			    _referencePosition = referenceNodeModel.worldPosition;
            }

			// The emitter values below are read from TransformModel only after base.Update has
			// run.
			base.Update(time, transformModel, customModels);

            Vector2D originTemp;
			// The origin is mapped through the world matrix so it can be subtracted in world
			// space.
			Matrix2D.Multiply(ref TransformModel.worldTransform, ref TransformModel.origin, out originTemp);

            // For example, a world position of (100,50), a transformed origin of (10,10) and a
            // reference of (40,0) give an emitter at (50,40), which is relative to the reference
            // node.
            ParticleSystem.WorldEmitterPosition = TransformModel.worldPosition - originTemp - _referencePosition;
			ParticleSystem.WorldEmitterTransform = TransformModel.worldTransform;
			// The system is stepped by elapsed milliseconds, not seconds.
			ParticleSystem.Step((float)time.ElapsedTime.TotalMilliseconds);
		}
				
		protected override void DrawSelf (GameTime time, Batcher batcher) {
			// The same reference offset subtracted in Update is handed to the renderer. World
			// color is converted to ColorF to match the ColorF quad batcher.
			ParticleRenderer.Render(_referencePosition, new ColorF(TransformModel.worldColor), batcher.UseQuadBatcherColorF());
		}
	}
}
