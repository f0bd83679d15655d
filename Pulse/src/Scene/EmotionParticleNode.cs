/*
 * A particle node that builds its particle definition itself from fields set through the property
 * map. An optional sprite sheet and an optional color mask are loaded by name. Together with the
 * flags, the maximum count and the inherited emitter, they are passed to a new EmotionParticles
 * object. The layers built from that object become the root layer before base initialization
 * starts emission. The object is disposed at deinitialization.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Images;
using Pulse.Particles.Emotion;

namespace Pulse.Scene
{
    public class EmotionParticleNode : EmotionParticleRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        private EmotionParticles _emotionParticles;

        public ParticlesFlags ParticlesFlags;
        public int MaxParticlesCount;
        public string SpriteName;
        public string ColorMaskName;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<EmotionParticleNode, int>("MaxCount", (o, v) => o.MaxParticlesCount = v, o => o.MaxParticlesCount);
            map.Register<EmotionParticleNode, string>("SpriteName", (o, v) => o.SpriteName = v, o => o.SpriteName);
            map.Register<EmotionParticleNode, string>("ColorMaskName", (o, v) => o.ColorMaskName = v, o => o.ColorMaskName);
            // The flags are stored as an int in the property map and cast in both directions.
            map.Register<EmotionParticleNode, int>("ParticlesFlags", (o, v) => o.ParticlesFlags = (ParticlesFlags)v, o => (int)o.ParticlesFlags);
            return EmotionParticleRendererNode.RegisterProperties(map);
        }

        public EmotionParticleNode(Game game, IContentManager manager) : base(game, manager)
        {
            // Flags start at Default; MaxParticlesCount stays 0 unless the property map sets it.
            ParticlesFlags = ParticlesFlags.Default;
        }

        protected override void OnInitialize()
        {
            // load sprite library
            SpriteFrameSheet spriteFrameSheet = null;
            // With a null or empty name no load happens, and a null sheet is passed on to
            // EmotionParticles.
            if (!string.IsNullOrEmpty(SpriteName))
                spriteFrameSheet = ContentManager.Load<SpriteFrameSheet>(SpriteName);

            // load color mask
            Image colorMask = null;
            // The same rule applies to the mask: with no name, null is passed.
            if (!string.IsNullOrEmpty(ColorMaskName))
                colorMask = ContentManager.Load<Image>(ColorMaskName);

            // create runtime object
            _emotionParticles = new EmotionParticles(Emitter, spriteFrameSheet, colorMask,
                ParticlesFlags, MaxParticlesCount);

            // construct root layer
            RootLayer = ParticleLayerBuilder.ConstructLayers(_emotionParticles);

            // Called last because the base starts emission, which needs the root layer to be in
            // place.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Disposed before the base deinitializes, which is where the particle system is
            // cleared.
            _emotionParticles.Dispose();

            base.OnDeinitialize();
        }
    }
}
