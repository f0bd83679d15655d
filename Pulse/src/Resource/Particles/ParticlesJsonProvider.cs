/*
 * Declares plain data shapes for particle effects, and each field is tagged with the JSON key it
 * binds to. EmitterDescription holds one emitter's settings. ParticleDescriptionNode names an
 * emitter by integer and can nest another node under each of the "birth" and "death" keys, so the
 * nodes form a tree. Neither class has any behaviour beyond its starting values.
 */
using Pulse.Json;
using Pulse.Particles.Emotion;

using Pulse.Resource.CommonJson;

namespace Pulse.Resource.Particles
{
	public class EmitterDescription
	{
		/// <summary>
		/// Duration is the only field given a nonzero starting value here, -1, and any field that
		/// nothing assigns later keeps its starting value.
		/// </summary>
		public EmitterDescription()
		{
			Duration = -1;
		}

		[JsonMember("duration")]
		public float Duration;
		[JsonMember("initialParticles")]
		public int InitialParticleCount = 0;
		[JsonMember("emitterPosition")]
		public Vector2DDescription EmitterPosition;
		[JsonMember("positionVariance")]
		public Vector2DDescription PositionVariance;
		[JsonMember("directionOrigin")]
		public Vector2DDescription DirectionOrigin;
		[JsonMember("magneticPoint")]
		public Vector2DDescription MagneticPoint;
		[JsonMember("magneticForce")]
		public float MagneticForce;
		[JsonMember("viscosity")]
		public float Viscosity;
		[JsonMember("gravity")]
		public Vector2DDescription Gravity;
		/// <summary>
		/// Each of the four edges has a position and its own bounce value, under the keys
		/// leftEdge/leftEdgeBounce, rightEdge/rightEdgeBounce and so on.
		/// </summary>
		[JsonMember("leftEdge")]
		public float LeftEdge;
		[JsonMember("leftEdgeBounce")]
		public float LeftEdgeBounce;
		[JsonMember("rightEdge")]
		public float RightEdge;
		[JsonMember("rightEdgeBounce")]
		public float RightEdgeBounce;
		[JsonMember("topEdge")]
		public float TopEdge;
		[JsonMember("topEdgeBounce")]
		public float TopEdgeBounce;
		[JsonMember("bottomEdge")]
		public float BottomEdge;
		[JsonMember("bottomEdgeBounce")]
		public float BottomEdgeBounce;
		/// <summary>
		/// From here on, most scalar settings come in pairs: a base value and a matching
		/// ...Variance field, each bound to its own key.
		/// </summary>
		[JsonMember("angle")]
		public float Angle;
		[JsonMember("angleVariance")]
		public float AngleVariance;
		[JsonMember("lifeTime")]
		public float LifeTime;
		[JsonMember("lifeTimeVariance")]
		public float LifeTimeVariance;
		[JsonMember("emissionRate")]
		public float EmissionRate;
		[JsonMember("startRotate")]
		public float StartRotate;
		[JsonMember("startRotateVariance")]
		public float StartRotateVariance;
		[JsonMember("endRotate")]
		public float EndRotate;
		[JsonMember("endRotateVariance")]
		public float EndRotateVariance;
		[JsonMember("speed")]
		public float Speed;
		[JsonMember("speedVariance")]
		public float SpeedVariance;
		[JsonMember("tangentialAccel")]
		public float TangentialAccel;
		[JsonMember("tangentialAccelVariance")]
		public float TangentialAccelVariance;
		[JsonMember("radialAccel")]
		public float RadialAccel;
		[JsonMember("radialAccelVariance")]
		public float RadialAccelVariance;
		/// <summary>
		/// Size, colour and frame settings follow a start/end pattern with a variance for each, so
		/// each size or colour takes four keys.
		/// </summary>
		[JsonMember("startSize")]
		public Vector2DDescription StartSize;
		[JsonMember("startSizeVariance")]
		public Vector2DDescription StartSizeVariance;
		[JsonMember("endSize")]
		public Vector2DDescription EndSize;
		[JsonMember("endSizeVariance")]
		public Vector2DDescription EndSizeVariance;
		[JsonMember("startColor")]
		public ColorFDescription StartColor;
		[JsonMember("startColorVariance")]
		public ColorFDescription StartColorVariance;
		[JsonMember("endColor")]
		public ColorFDescription EndColor;
		[JsonMember("endColorVariance")]
		public ColorFDescription EndColorVariance;
		[JsonMember("startFrame")]
		public float StartFrame;
		[JsonMember("startFrameVariance")]
		public float StartFrameVariance;
		[JsonMember("frameSpeed")]
		public float FrameSpeed;
		[JsonMember("frameSpeedVariance")]
		public float FrameSpeedVariance;
	}

	public class ParticleDescriptionNode
	{
		/// <summary>
		/// The emitter is stored as an integer, not as a nested EmitterDescription. The JSON key is
		/// "emitter" whatever the field is called, so the field's spelling doesn't matter to the
		/// JSON.
		/// </summary>
		[JsonMember("emitter")]
		public int EmmiterIndex;
		/// <summary>
		/// Birth and Death have the same type as the node itself, so nesting goes as deep as the
		/// JSON does. Being class-typed, they are null unless assigned.
		/// </summary>
		[JsonMember("birth")]
		public ParticleDescriptionNode Birth;
		[JsonMember("death")]
		public ParticleDescriptionNode Death;
		[JsonMember("flags")]
		public ParticlesFlags ParticlesFlags;
		[JsonMember("maxParticlesCount")]
		public int MaxParticlesCount;
		/// <summary>
		/// SpriteName and ColorMaskName are set to null explicitly, which matches the
		/// reference-type default.
		/// </summary>
		[JsonMember("spriteName")]
		public string SpriteName = null;
		[JsonMember("colorMaskName")]
		public string ColorMaskName = null;
	}
}
