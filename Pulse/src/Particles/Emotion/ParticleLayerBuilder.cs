/*
 * Builds a runtime Layer tree from an EmotionParticles resource. It picks the updater and renderer
 * from the resource's flags and recurses into the birth and death sub-resources.
 */
using System;
using Pulse.Graphics;

namespace Pulse.Particles.Emotion
{
    public static class ParticleLayerBuilder
    {
        public static Layer ConstructLayers(EmotionParticles resource, int emittersCount = 1)
        {
            // A null resource yields null, which ends the recursion when a birth or death layer is
            // absent.
            if (resource != null)
            {
                LayerUpdater updater;
                LayerRenderer renderer;
                if (resource.ParticlesFlags == ParticlesFlags.Default)
                {
                    updater = EmotionParticlesFactory.Default();
                    renderer = EmotionParticlesFactory.DefaultRenderer();
                }
                else
                {
                    // Flag sets with no registered types throw here, from the factory.
                    updater = EmotionParticlesFactory.GetCreator(resource.ParticlesFlags)();
                    renderer = EmotionParticlesFactory.GetRendererCreator(resource.ParticlesFlags)();
                }

                Layer layer = new Layer(updater, renderer, new Emitter(resource.Emitter), resource.MaxParticlesCount, emittersCount);
                // Child layers get as many emitter contexts as the parent has particle slots.
                layer.BirthLayer = ConstructLayers(resource.BirthLayer, layer.MaxParticlesCount);
                layer.DeathLayer = ConstructLayers(resource.DeathLayer, layer.MaxParticlesCount);
                layer.SpriteFrameSheet = resource.Sprite;
                if (resource.ColorMask != null)
                {
                    SurfaceFormat format = resource.ColorMask.GetFormat();
                    // Only Rgba8888 masks are accepted. Any other format throws
                    // NotSupportedException before the layer is returned.
                    switch (format)
                    {
                        case SurfaceFormat.Rgba8888:
                            layer.ColorMask = resource.ColorMask.GetData();
                            layer.ColorMaskWidth = resource.ColorMask.GetWidth();
                            layer.ColorMaskHeight = resource.ColorMask.GetHeight();
                            break;
                        default:
                            throw new NotSupportedException("only Rgba8888 format supported for color mask");
                    }
                }
                return layer;
            }
            return null;
        }
    }
}
