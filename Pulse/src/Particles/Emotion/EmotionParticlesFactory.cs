/*
 * Maps particle-feature flag sets to constructors for matching updater and renderer types, so a
 * layer gets code written for exactly the features it uses. Both dictionaries are filled once by
 * static initializers when the class is first used, and are only read after that. GetCreator and
 * GetRendererCreator mask the incoming flags with different masks before the lookup, so bits that
 * do not matter to that side are ignored. The masked value must equal a registered key exactly.
 * Default and DefaultRenderer give fixed constructors for callers that skip the lookup.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Pulse.Particles.Emotion
{
    using static ParticlesFlags;

    public static class EmotionParticlesFactory
    {
        /// <summary>
        /// Renderer keys leave out update-only bits such as Speed, Angle and Gravity, which the
        /// updater keys include. Registering two entries with the same key makes Add throw, and
        /// that would fail the type initializer.
        /// </summary>
        private static Dictionary<ParticlesFlags, System.Func<LayerRenderer>> InitRenderers()
        {
            Dictionary<ParticlesFlags, System.Func<LayerRenderer>> renderers = new Dictionary<ParticlesFlags, System.Func<LayerRenderer>>();
            {
                ParticlesFlags flags = Direction | SizeX;
                renderers.Add(flags, () => new LayerRenderer1048584());
            }
            {
                renderers.Add(ParticleStructAffectFlagsMask, () => new LayerRenderer7848008());
            }
            {
                ParticlesFlags flags = Direction | Acceleration | ColorR | ColorG | ColorB | ColorA | Rotate | SizeX | Frame;
                renderers.Add(flags, () => new LayerRenderer5750856());
            }
            {
                ParticlesFlags flags = Direction | Acceleration | ColorR | ColorG | ColorA | Rotate;
                renderers.Add(flags, () => new LayerRenderer442440());
            }
            return renderers;
        }

        /// <summary>
        /// A request is matched after masking with SystemAffectFlagsMask, so extra bits outside
        /// that mask do not change which updater is chosen.
        /// </summary>
        private static Dictionary<ParticlesFlags, System.Func<LayerUpdater>> Init()
        {
            Dictionary<ParticlesFlags, System.Func<LayerUpdater>> creators = new Dictionary<ParticlesFlags, System.Func<LayerUpdater>>();
            {
                ParticlesFlags flags = Direction | Speed | SizeX;
                creators.Add(flags, () => new LayerUpdater1048616());
            }
            {
                ParticlesFlags flags = Direction | Angle | Speed | Acceleration | Gravity | ColorR | ColorG | ColorB | ColorA | Rotate | SizeX | SizeY | Frame;
                creators.Add(flags, () => new LayerUpdater7848184());
            }
            {
                ParticlesFlags flags = Direction | Angle | Speed | Acceleration | Gravity | ColorR | ColorG | ColorB | ColorA | Rotate | SizeX | Frame;
                creators.Add(flags, () => new LayerUpdater5751032());
            }
            {
                ParticlesFlags flags = Direction | Angle | Speed | Acceleration | Gravity | ColorR | ColorG | ColorA | Rotate;
                creators.Add(flags, () => new LayerUpdater442616());
            }
            return creators;
        }

        private static readonly Dictionary<ParticlesFlags, System.Func<LayerRenderer>> RendererCreators = InitRenderers();
        public static readonly System.Func<LayerRenderer> DefaultRenderer = () => new LayerRenderer7848008();

        public static int MaxParticleSize { get { return MaxSize; } }

        private static readonly Dictionary<ParticlesFlags, System.Func<LayerUpdater>> Creators = Init();
        private static readonly int MaxSize = Marshal.SizeOf(typeof(Particle7848008));
        public static readonly System.Func<LayerUpdater> Default = () => new LayerUpdater7848184();

        /// <summary>
        /// Returns a constructor rather than an instance, so each layer gets its own updater. A
        /// combination with no registered key throws NotImplementedException naming the flags; it
        /// does not fall back to Default.
        /// </summary>
        public static System.Func<LayerUpdater> GetCreator(ParticlesFlags flags)
        {
            System.Func<LayerUpdater> creator;
            Creators.TryGetValue(flags & SystemAffectFlagsMask, out creator);
            if (creator == null)
                throw new System.NotImplementedException(flags.ToString());
            return creator;
        }

        public static System.Func<LayerRenderer> GetRendererCreator(ParticlesFlags flags)
        {
            System.Func<LayerRenderer> creator; 
            RendererCreators.TryGetValue(flags & RenderAffectFlagsMask, out creator);
            if (creator == null)
                throw new System.NotImplementedException(flags.ToString());
            return creator;
        }
    }
}
