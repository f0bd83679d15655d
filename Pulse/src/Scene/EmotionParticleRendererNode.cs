/*
 * A scene node that owns a particle system and an emitter. It exposes most emitter parameters
 * through the property map and exposes Reset through the method map. Subclasses supply RootLayer,
 * and its setter makes Emitter point at that layer's emitter. Initialization begins emission and
 * deinitialization clears the system. Each update reads a reference position from the transform
 * model at custom-model slot 1. It then advances the system with the node's world position
 * relative to that reference and the elapsed milliseconds. Drawing renders at that reference
 * position, using the world transform and the world color.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics.Batching;
using Pulse.Particles.Emotion;

namespace Pulse.Scene
{
    public class EmotionParticleRendererNode : Node
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        /// <summary>
        /// Built once per type; RegisterMethods chains to Node's method map.
        /// </summary>
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        /// <summary>
        /// Not readonly because assigning RootLayer replaces it; every property lambda below reads
        /// this field when it runs, so it acts on whichever emitter is current.
        /// </summary>
        protected Emitter Emitter;
        /// <summary>
        /// Seeded with the game's shared random source.
        /// </summary>
        private readonly EmotionParticleSystem _particleSystem;

        /// <summary>
        /// Starts at zero and keeps its last value whenever slot 1 has no transform model. For
        /// example, with the world position at (100, 50) and the reference at (40, 10), the system
        /// is updated with (60, 40) and rendered at (40, 10).
        /// </summary>
        private Vector2D _referencePosition = Vector2D.Zero;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            // Reset is callable by name and restarts emission in the same way initialization does.
            map.Register<EmotionParticleRendererNode>("Reset", o => o.Reset());

            return Node.RegisterMethods(map);
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // emitter control
            map.Register<EmotionParticleRendererNode, float>("Duration", (o, v) => o.Emitter.Duration = v,
                o => o.Emitter.Duration,
                -1);

            map.Register<EmotionParticleRendererNode, float>("EmissionRate", (o, v) => o.Emitter.EmissionRate = v,
                o => o.Emitter.EmissionRate);

            map.Register<EmotionParticleRendererNode, Vector2D>("EmitPos", (o, v) => o.Emitter.EmitterPosition = v,
                o => o.Emitter.EmitterPosition,
                new Vector2D(0, 0));

            map.Register<EmotionParticleRendererNode, Vector2D>("PosVariance", (o, v) => o.Emitter.PositionVariance = v,
                o => o.Emitter.PositionVariance,
                new Vector2D(0, 0));

            map.Register<EmotionParticleRendererNode, Vector2D>("DirectionOrigin", (o, v) => o.Emitter.DirectionOrigin = v,
                o => o.Emitter.DirectionOrigin,
                new Vector2D(0, 0));

            map.Register<EmotionParticleRendererNode, float>("EmitAngle", (o, v) => o.Emitter.Angle = v,
                o => o.Emitter.Angle);

            map.Register<EmotionParticleRendererNode, float>("AngleVariance", (o, v) => o.Emitter.AngleVariance = v,
                o => o.Emitter.AngleVariance);

            map.Register<EmotionParticleRendererNode, float>("LifeTime", (o, v) => o.Emitter.LifeTime = v,
                o => o.Emitter.LifeTime);

            map.Register<EmotionParticleRendererNode, float>("LifeTimeVariance", (o, v) => o.Emitter.LifeTimeVariance = v,
                o => o.Emitter.LifeTimeVariance);

            map.Register<EmotionParticleRendererNode, Vector2D>("Gravity", (o, v) => o.Emitter.Gravity = v,
                o => o.Emitter.Gravity,
                new Vector2D(0, 0));

            map.Register<EmotionParticleRendererNode, float>("Viscosity", (o, v) => o.Emitter.Viscosity = v,
                o => o.Emitter.Viscosity);

            map.Register<EmotionParticleRendererNode, Vector2D>("MagneticPoint", (o, v) => o.Emitter.MagneticPoint = v,
                o => o.Emitter.MagneticPoint);

            map.Register<EmotionParticleRendererNode, float>("MagneticForce", (o, v) => o.Emitter.MagneticForce = v,
                o => o.Emitter.MagneticForce);

            map.Register<EmotionParticleRendererNode, float>("StartRotate", (o, v) => o.Emitter.StartRotate = v,
                o => o.Emitter.StartRotate);

            map.Register<EmotionParticleRendererNode, float>("StartRotateVariance", (o, v) => o.Emitter.StartRotateVariance = v,
                o => o.Emitter.StartRotateVariance);

            map.Register<EmotionParticleRendererNode, float>("EndRotate", (o, v) => o.Emitter.EndRotate = v,
                o => o.Emitter.EndRotate);

            map.Register<EmotionParticleRendererNode, float>("EndRotateVariance", (o, v) => o.Emitter.EndRotateVariance = v,
                o => o.Emitter.EndRotateVariance);

            map.Register<EmotionParticleRendererNode, float>("Speed", (o, v) => o.Emitter.Speed = v,
                o => o.Emitter.Speed);

            map.Register<EmotionParticleRendererNode, float>("SpeedVariance", (o, v) => o.Emitter.SpeedVariance = v,
                o => o.Emitter.SpeedVariance);

            map.Register<EmotionParticleRendererNode, float>("TangentialAccel", (o, v) => o.Emitter.TangentialAccel = v,
                o => o.Emitter.TangentialAccel);

            map.Register<EmotionParticleRendererNode, float>("TangentialAccelVariance",
                (o, v) => o.Emitter.TangentialAccelVariance = v, o => o.Emitter.TangentialAccelVariance);

            map.Register<EmotionParticleRendererNode, float>("RadialAccel", (o, v) => o.Emitter.RadialAccel = v,
                o => o.Emitter.RadialAccel);

            map.Register<EmotionParticleRendererNode, float>("RadialAccelVariance",
                (o, v) => o.Emitter.RadialAccelVariance = v, o => o.Emitter.RadialAccelVariance);

            map.Register<EmotionParticleRendererNode, Vector2D>("StartSize", (o, v) => o.Emitter.StartSize = v,
                o => o.Emitter.StartSize);

            map.Register<EmotionParticleRendererNode, Vector2D>("StartSizeVariance", (o, v) => o.Emitter.StartSizeVariance = v,
                o => o.Emitter.StartSizeVariance);

            map.Register<EmotionParticleRendererNode, Vector2D>("EndSize", (o, v) => o.Emitter.EndSize = v,
                o => o.Emitter.EndSize);

            map.Register<EmotionParticleRendererNode, Vector2D>("EndSizeVariance", (o, v) => o.Emitter.EndSizeVariance = v,
                o => o.Emitter.EndSizeVariance);

            map.Register<EmotionParticleRendererNode, ColorF>("StartColor", (o, v) => o.Emitter.StartColor = v,
                o => o.Emitter.StartColor);

            map.Register<EmotionParticleRendererNode, ColorF>("StartColorVariance", (o, v) => o.Emitter.StartColorVariance = v,
                o => o.Emitter.StartColorVariance);

            map.Register<EmotionParticleRendererNode, ColorF>("EndColor", (o, v) => o.Emitter.EndColor = v,
                o => o.Emitter.EndColor);

            map.Register<EmotionParticleRendererNode, ColorF>("EndColorVariance", (o, v) => o.Emitter.EndColorVariance = v,
                o => o.Emitter.EndColorVariance);

            map.Register<EmotionParticleRendererNode, float>("StartFrame", (o, v) => o.Emitter.StartFrame = v,
                o => o.Emitter.StartFrame);

            map.Register<EmotionParticleRendererNode, float>("StartFrameVariance", (o, v) => o.Emitter.StartFrameVariance = v,
                o => o.Emitter.StartFrameVariance);

            map.Register<EmotionParticleRendererNode, float>("FrameSpeed", (o, v) => o.Emitter.FrameSpeed = v,
                o => o.Emitter.FrameSpeed);

            map.Register<EmotionParticleRendererNode, float>("FrameSpeedVariance", (o, v) => o.Emitter.FrameSpeedVariance = v,
                o => o.Emitter.FrameSpeedVariance);

            return Node.RegisterProperties(map);
        }

        public EmotionParticleRendererNode(Game game, IContentManager manager) : base(game, manager)
        {
            // A standalone emitter exists from construction, so properties can be set before any
            // root layer is assigned; assigning RootLayer replaces it.
            Emitter = new Emitter();
            _particleSystem = new EmotionParticleSystem(game.Random);
        }

        public Layer RootLayer
        {
            get => _particleSystem.RootLayer;
            set
            {
                // The system takes the layer first and Emitter then follows that layer's emitter,
                // so the property map and the running system act on the same emitter.
                _particleSystem.RootLayer = value;
                Emitter = value.Emitter;
            }
        }

        /// <summary>
        /// Always the current Emitter, which is the root layer's emitter once a layer has been
        /// assigned.
        /// </summary>
        public Emitter RootEmitter => Emitter;

        public void Reset()
        {
            // Calls Begin again, the same call that initialization makes.
            _particleSystem?.Begin();
        }

        protected override void OnInitialize()
        {
            // The base runs before Begin. Subclasses that assign RootLayer before calling
            // base.OnInitialize therefore have their layer in place when emission starts.
            base.OnInitialize();

            // begin emit
            _particleSystem.Begin();
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            _particleSystem.Clear();
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // customModels may be null; in that case the reference position stays as it was.
            if (customModels != null)
            {
                // Slot 1 is where the reference transform comes from; only its world position is
                // used.
                TransformModel transform = customModels.GetModel<TransformModel>(1);
                if (transform != null)
                    _referencePosition = transform.worldPosition;
            }

            // The particle system advances after base.Update and reads TransformModel's world
            // values as they stand at that point.
            base.Update(time, transformModel, customModels);

            // The position is passed relative to the reference; elapsed time is converted to
            // milliseconds as a float.
            _particleSystem.Update(
                TransformModel.worldPosition - _referencePosition,
                TransformModel.Origin,
                TransformModel.worldTransform,
                (float)time.ElapsedTime.TotalMilliseconds);
        }

        protected override void DrawSelf(GameTime time, Batcher batcher)
        {
            // Rendering adds the reference position back, so particles appear in world space even
            // though they are simulated relative to it.
            _particleSystem.Render(_referencePosition, TransformModel.worldTransform, TransformModel.worldColor, batcher);
        }
    }
}
