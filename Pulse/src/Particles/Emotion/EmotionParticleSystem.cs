/*
 * Describes and runs layered particle effects. An Emitter holds spawn parameters, EmotionParticles
 * ties one to a sprite sheet and color mask and owns optional birth and death sub-effects, and
 * Layer is the runtime form with per-emitter contexts and raw particle storage.
 * EmotionParticleSystem walks a tree of Layers from RootLayer, visiting each layer before its
 * birth layer and then its death layer, and hands the work to each layer's Updater and Renderer.
 * Begin must run after RootLayer is assigned so that counts are reset and root emitters are
 * seeded.
 */
using System;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Images;

namespace Pulse.Particles.Emotion
{
	public class Emitter
	{
		// Emitter
		public float Duration;
		public int InitialParticleCount;
		public Vector2D EmitterPosition;
		public Vector2D PositionVariance;
		// Vector Field
		public Vector2D DirectionOrigin;
		// Magnetic
		public Vector2D MagneticPoint;
		public float MagneticForce;
		public float Viscosity;
		// Gravity
		public Vector2D Gravity;
		// Bounce
		public float LeftEdge;
		public float LeftEdgeBounce;
		public float RightEdge;
		public float RightEdgeBounce;
		public float TopEdge;
		public float TopEdgeBounce;
		public float BottomEdge;
		public float BottomEdgeBounce;
		// Particle
		public float Angle;
		public float AngleVariance;
		public float LifeTime;
		public float LifeTimeVariance;
		public float EmissionRate;
		// Rotation
		public float StartRotate;
		public float StartRotateVariance;
		public float EndRotate;
		public float EndRotateVariance;
		// Velocity
		public float Speed;
		public float SpeedVariance;
		// Tangential acceleration
		public float TangentialAccel;
		public float TangentialAccelVariance;
		// Radial acceleration
		public float RadialAccel;
		public float RadialAccelVariance;
		// Size
		public Vector2D StartSize;
		public Vector2D StartSizeVariance;
		public Vector2D EndSize;
		public Vector2D EndSizeVariance;
		// Color
		public ColorF StartColor;
		public ColorF StartColorVariance;
		public ColorF EndColor;
		public ColorF EndColorVariance;
		// Frame
		public float StartFrame;
		public float StartFrameVariance;
		public float FrameSpeed;
		public float FrameSpeedVariance;

		public Emitter()
		{
			Duration = -1.0f;
		}
		
		/// <summary>
		/// Copies every field one by one; any field added to Emitter must also be added here, or
		/// copies will keep that field's zero default.
		/// </summary>
		public Emitter(Emitter emitter)
		{
			// Emitter
			Duration = emitter.Duration;
			InitialParticleCount = emitter.InitialParticleCount;
			EmitterPosition = emitter.EmitterPosition;
			PositionVariance = emitter.PositionVariance;
			// Vector Field
			DirectionOrigin = emitter.DirectionOrigin;
			// Magnetic
			MagneticPoint = emitter.MagneticPoint;
			MagneticForce = emitter.MagneticForce;
			Viscosity = emitter.Viscosity;
			// Gravity
			Gravity = emitter.Gravity;
			// Bounce
			LeftEdge = emitter.LeftEdge;
			LeftEdgeBounce = emitter.LeftEdgeBounce;
			RightEdge = emitter.RightEdge;
			RightEdgeBounce = emitter.RightEdgeBounce;
			TopEdge = emitter.TopEdge;
			TopEdgeBounce = emitter.TopEdgeBounce;
			BottomEdge = emitter.BottomEdge;
			BottomEdgeBounce = emitter.BottomEdgeBounce;
			// Particle
			Angle = emitter.Angle;
			AngleVariance = emitter.AngleVariance;
			LifeTime = emitter.LifeTime;
			LifeTimeVariance = emitter.LifeTimeVariance;
			EmissionRate = emitter.EmissionRate;
			// Rotation
			StartRotate = emitter.StartRotate;
			StartRotateVariance = emitter.StartRotateVariance;
			EndRotate = emitter.EndRotate;
			EndRotateVariance = emitter.EndRotateVariance;
			// Velocity
			Speed = emitter.Speed;
			SpeedVariance = emitter.SpeedVariance;
			// Tangential acceleration
			TangentialAccel = emitter.TangentialAccel;
			TangentialAccelVariance = emitter.TangentialAccelVariance;
			// Radial acceleration
			RadialAccel = emitter.RadialAccel;
			RadialAccelVariance = emitter.RadialAccelVariance;
			// Size
			StartSize = emitter.StartSize;
			StartSizeVariance = emitter.StartSizeVariance;
			EndSize = emitter.EndSize;
			EndSizeVariance = emitter.EndSizeVariance;
			// Color
			StartColor = emitter.StartColor;
			StartColorVariance = emitter.StartColorVariance;
			EndColor = emitter.EndColor;
			EndColorVariance = emitter.EndColorVariance;
			// Frame
			StartFrame = emitter.StartFrame;
			StartFrameVariance = emitter.StartFrameVariance;
			FrameSpeed = emitter.FrameSpeed;
			FrameSpeedVariance = emitter.FrameSpeedVariance;
		}
	}

	public class EmotionParticles : DisposableResource
	{
		public readonly Emitter Emitter;
		public readonly SpriteFrameSheet Sprite;
		public readonly Image ColorMask;
		public readonly ParticlesFlags ParticlesFlags;
		public readonly int MaxParticlesCount;
		public readonly EmotionParticles BirthLayer;
		public readonly EmotionParticles DeathLayer;

		public EmotionParticles(Emitter emitter, SpriteFrameSheet sprite, Image colorMask, ParticlesFlags particlesFlags,
			int maxParticlesCount, EmotionParticles birth = null, EmotionParticles death = null)
		{
			Emitter = emitter;
			Sprite = sprite;
			ColorMask = colorMask;
			ParticlesFlags = particlesFlags;
			MaxParticlesCount = maxParticlesCount;
			BirthLayer = birth;
			DeathLayer = death;

			// Takes a reference on the sprite and the mask for as long as this object lives,
			// balanced by the Release calls in Dispose; both arguments must be non-null or this
			// throws.
			Sprite.AddReference();
			ColorMask.AddReference();
		}

		/// <summary>
		/// On explicit disposal this releases the shared sprite and mask and also disposes the
		/// birth and death sub-effects, so this object owns its child layers; the finalizer path
		/// touches none of them.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Sprite.Release();
				ColorMask.Release();
				BirthLayer?.Dispose();
				DeathLayer?.Dispose();
			}

			base.Dispose(disposing);
		}
	}

	public class EmotionParticleSystem 
	{
		private readonly Random _random;

		public Layer RootLayer;

		public EmotionParticleSystem(Random random)
		{
			_random = random;
		}

		/// <summary>
		/// Restarts the tree by clearing particle and emitter counts on every layer, then
		/// activating all root emitter slots, each starting with the emitter's InitialParticleCount
		/// as its EmitParticleCount. Does nothing while RootLayer is null.
		/// </summary>
		public void Begin()
		{
			if (RootLayer != null)
			{
				ResetEmitters(RootLayer);

				RootLayer.EmittersCount = RootLayer.EmitterContexts.Length;
				EmitterContext emitterContext = new EmitterContext { EmitParticleCount = RootLayer.Emitter.InitialParticleCount };

				for (int i = 0; i < RootLayer.EmittersCount; i++)
					RootLayer.EmitterContexts[i] = emitterContext;
			}
		}
		
		/// <summary>
		/// Drops the layer tree without resetting or disposing it; Update and Render do nothing
		/// until RootLayer is set again.
		/// </summary>
		public void Clear()
		{
			RootLayer = null;
		}

		/// <summary>
		/// Recurses depth-first through birth and death layers; a null child ends that branch.
		/// </summary>
		private static void ResetEmitters(Layer layer)
		{
			if (layer != null)
			{
				layer.ParticlesCount = 0;
				layer.EmittersCount = 0;

				ResetEmitters(layer.BirthLayer);
				ResetEmitters(layer.DeathLayer);
			}
		}

		/// <summary>
		/// Moves every active root emitter to the given position, then updates the whole tree with
		/// the shared random source; layers below the root are not repositioned here.
		/// </summary>
		public void Update(Vector2D position, Vector2D origin, Matrix2D transform, float frameTime)
		{
			if (RootLayer != null)
			{
				for (int i = 0; i < RootLayer.EmittersCount; i++)
					RootLayer.EmitterContexts[i].Position = position;

				UpdateLayer(RootLayer, _random, ref origin, ref transform, frameTime);
			}
		}

		/// <summary>
		/// Order matters: a layer updates before its birth and death layers, so anything it sets on
		/// them during this frame is processed within the same call.
		/// </summary>
		private static void UpdateLayer(Layer layer, Random random, ref Vector2D origin, ref Matrix2D transform, float frameTime)
		{
			layer.Updater.Update(layer, random, origin, transform, frameTime);

			if (layer.BirthLayer != null)
				UpdateLayer(layer.BirthLayer, random, ref origin, ref transform, frameTime);

			if (layer.DeathLayer != null)
			{
				UpdateLayer(layer.DeathLayer, random, ref origin, ref transform, frameTime);
				// Death-layer emitters are cleared right after their update, so emitters placed on
				// a death layer last for one frame only and must be set again each frame.
				layer.DeathLayer.EmittersCount = 0;
			}
		}

		public void Render(Vector2D position, Matrix2D transform, Color color, Batcher batcher)
		{
			if (RootLayer != null)
			{
				// Only the scale of the transform reaches the renderers; its rotation and
				// translation are not passed on, and placement comes from position alone.
				Vector2D scale = Matrix2D.ExtractScale(ref transform);

				RenderLayer(RootLayer, ref position, ref scale, ref color, batcher);
			}
		}

		/// <summary>
		/// Draws in the same order that UpdateLayer walks the tree: the parent, then the birth
		/// layer, then the death layer.
		/// </summary>
		private static void RenderLayer(Layer layer, ref Vector2D position, ref Vector2D scale, ref Color color, Batcher batcher)
		{
			layer.Renderer.Render(layer, position, scale, color, batcher);

			if (layer.BirthLayer != null)
				RenderLayer(layer.BirthLayer, ref position, ref scale, ref color, batcher);

			if (layer.DeathLayer != null)
				RenderLayer(layer.DeathLayer, ref position, ref scale, ref color, batcher);
		}
	}

	public abstract class LayerUpdater
	{
		public abstract void Update(Layer layer, Random random, Vector2D origin, Matrix2D transform, float frameTime);
	}

	public abstract class LayerRenderer
	{
		public abstract void Render(Layer particleLayer, Vector2D position, Vector2D scale, Color color, Batcher batcher);
	}

    /// <summary>
    /// Runtime state for one level of the effect tree: fixed emitter slots whose first
    /// EmittersCount entries are active, raw particle bytes with a particle count, and links to
    /// child layers.
    /// </summary>
    public class Layer
    {
        public readonly Emitter Emitter;
        public readonly EmitterContext[] EmitterContexts;
        public readonly byte[] ParticlesData;
        public readonly int MaxParticlesCount;
        public readonly LayerUpdater Updater;
        public readonly LayerRenderer Renderer;

        public int EmittersCount;
        public int ParticlesCount;
        public SpriteFrameSheet SpriteFrameSheet;
        public IntPtr ColorMask;
        public int ColorMaskWidth;
        public int ColorMaskHeight;
        public Layer BirthLayer;
        public Layer DeathLayer;

        public Layer(LayerUpdater layerUpdater, LayerRenderer layerRenderer, Emitter emitter, int maxParticlesCount, int emittersCount)
        {
            Emitter = emitter;
            EmitterContexts = new EmitterContext[emittersCount];

            // Storage is reserved once for maxParticlesCount particles at
            // EmotionParticlesFactory.MaxParticleSize bytes each and never grows; a layer of 200
            // particles allocates 200 times that size.
            ParticlesData = new byte[EmotionParticlesFactory.MaxParticleSize * maxParticlesCount];
            MaxParticlesCount = maxParticlesCount;
            Updater = layerUpdater;
            Renderer = layerRenderer;
        }
    }

}
