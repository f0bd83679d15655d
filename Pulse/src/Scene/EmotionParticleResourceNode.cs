/*
 * A particle renderer node whose whole particle definition is loaded as a content asset named by
 * ParticlesName. The root layer is built from that asset before base initialization begins
 * emission.
 */
using Pulse.Components;
using Pulse.Content;
using Pulse.Particles.Emotion;

namespace Pulse.Scene
{
    public class EmotionParticleResourceNode : EmotionParticleRendererNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        public string ParticlesName;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Registered without a default, so the name stays null until it is set.
            map.Register<EmotionParticleResourceNode, string>("ParticlesName", (o, v) => o.ParticlesName = v, o => o.ParticlesName);

            return EmotionParticleRendererNode.RegisterProperties(map);
        }

        public EmotionParticleResourceNode(Game game, IContentManager manager) : base(game, manager)
        {
        }

        protected override void OnInitialize()
        {
            // With a null or empty name nothing is loaded, and the particle system begins with
            // whatever root layer it already has.
            if (!string.IsNullOrEmpty(ParticlesName))
            {
                // load particles
                EmotionParticles emotionParticles = ContentManager.Load<EmotionParticles>(ParticlesName);

                // build particle system
                RootLayer = ParticleLayerBuilder.ConstructLayers(emotionParticles);
            }

            // Called after RootLayer is set, because the base starts emission.
            base.OnInitialize();
        }
    }
}
