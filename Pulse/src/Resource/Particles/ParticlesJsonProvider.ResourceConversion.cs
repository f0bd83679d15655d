/*
 * Converts a parsed JSON dictionary describing a particle system into runtime data. The
 * deserializer fills a ParticlesDescription. Each emitter description is copied field by field
 * into a new Emitter, with vector and color descriptions rebuilt as Vector2D and ColorF values.
 * The node tree under Root is rebuilt recursively as ParticleResourceNode objects, and the result
 * pairs the emitter array with that tree.
 */
using System.Collections.Generic;
using Pulse.Json;
using Pulse.Particles;
using Pulse.Particles.Emotion;
using Pulse.Resource.CommonJson;

namespace Pulse.Resource.Particles
{
  /// <summary>
  /// Deserialization target: an emitter list and a root node whose Birth and Death children form a
  /// tree.
  /// </summary>
  public class ParticlesDescription
  {
    [JsonMember("emitters")] public EmitterDescription[] Emitters;
    [JsonMember("root")] public ParticleDescriptionNode Root;
  }

  public static class ParticlesJsonProvider
  {
    public static ParticlesResource GetParticlesResource(Dictionary<string, object> dict)
    {
      // A null dictionary yields null.
      if (dict == null)
        return null;
      var description = JsonDeserializer.Deserialize<ParticlesDescription>(dict);

      EmitterDescription[] emitterDescriptions = description.Emitters;
      // The emitters array keeps the description's order, with one new Emitter per entry.
      Pulse.Particles.Emotion.Emitter[] emitters = new Pulse.Particles.Emotion.Emitter[emitterDescriptions.Length];
      for (int i = 0; i < emitterDescriptions.Length; ++i)
      {
        EmitterDescription emitterDescription = emitterDescriptions[i];

        var emitter = new Pulse.Particles.Emotion.Emitter();
        emitter.Duration = emitterDescription.Duration;
        emitter.InitialParticleCount = emitterDescription.InitialParticleCount;
        // Vector settings are copied component by component into new Vector2D values, so the
        // Emitter holds no part of the description.
        emitter.EmitterPosition = new Vector2D(emitterDescription.EmitterPosition.X,
          emitterDescription.EmitterPosition.Y);
        emitter.PositionVariance = new Vector2D(emitterDescription.PositionVariance.X,
          emitterDescription.PositionVariance.Y);
        emitter.DirectionOrigin = new Vector2D(emitterDescription.DirectionOrigin.X,
          emitterDescription.DirectionOrigin.Y);
        emitter.MagneticPoint = new Vector2D(emitterDescription.MagneticPoint.X,
          emitterDescription.MagneticPoint.Y);
        emitter.MagneticForce = emitterDescription.MagneticForce;
        emitter.Viscosity = emitterDescription.Viscosity;
        emitter.Gravity = new Vector2D(emitterDescription.Gravity.X, emitterDescription.Gravity.Y);
        // Each edge comes with its own bounce value, copied as given with no range check.
        emitter.LeftEdge = emitterDescription.LeftEdge;
        emitter.LeftEdgeBounce = emitterDescription.LeftEdgeBounce;
        emitter.RightEdge = emitterDescription.RightEdge;
        emitter.RightEdgeBounce = emitterDescription.RightEdgeBounce;
        emitter.TopEdge = emitterDescription.TopEdge;
        emitter.TopEdgeBounce = emitterDescription.TopEdgeBounce;
        emitter.BottomEdge = emitterDescription.BottomEdge;
        emitter.BottomEdgeBounce = emitterDescription.BottomEdgeBounce;
        // Most settings come as a base value and a Variance partner; both are copied unchanged and
        // nothing here applies the variance.
        emitter.Angle = emitterDescription.Angle;
        emitter.AngleVariance = emitterDescription.AngleVariance;
        emitter.LifeTime = emitterDescription.LifeTime;
        emitter.LifeTimeVariance = emitterDescription.LifeTimeVariance;
        emitter.EmissionRate = emitterDescription.EmissionRate;
        emitter.StartRotate = emitterDescription.StartRotate;
        emitter.StartRotateVariance = emitterDescription.StartRotateVariance;
        emitter.EndRotate = emitterDescription.EndRotate;
        emitter.EndRotateVariance = emitterDescription.EndRotateVariance;
        emitter.Speed = emitterDescription.Speed;
        emitter.SpeedVariance = emitterDescription.SpeedVariance;
        emitter.TangentialAccel = emitterDescription.TangentialAccel;
        emitter.TangentialAccelVariance = emitterDescription.TangentialAccelVariance;
        emitter.RadialAccel = emitterDescription.RadialAccel;
        emitter.RadialAccelVariance = emitterDescription.RadialAccelVariance;
        emitter.StartSize = new Vector2D(emitterDescription.StartSize.X, emitterDescription.StartSize.Y);
        emitter.StartSizeVariance = new Vector2D(emitterDescription.StartSizeVariance.X,
          emitterDescription.StartSizeVariance.Y);
        emitter.EndSize = new Vector2D(emitterDescription.EndSize.X, emitterDescription.EndSize.Y);
        emitter.EndSizeVariance = new Vector2D(emitterDescription.EndSizeVariance.X,
          emitterDescription.EndSizeVariance.Y);
        // Colors are rebuilt as ColorF from R, G, B and A in that order, for the start and end
        // colors and their variances.
        emitter.StartColor = new ColorF(emitterDescription.StartColor.R, emitterDescription.StartColor.G,
          emitterDescription.StartColor.B, emitterDescription.StartColor.A);
        emitter.StartColorVariance = new ColorF(emitterDescription.StartColorVariance.R,
          emitterDescription.StartColorVariance.G, emitterDescription.StartColorVariance.B,
          emitterDescription.StartColorVariance.A);
        emitter.EndColor = new ColorF(emitterDescription.EndColor.R, emitterDescription.EndColor.G,
          emitterDescription.EndColor.B, emitterDescription.EndColor.A);
        emitter.EndColorVariance = new ColorF(emitterDescription.EndColorVariance.R,
          emitterDescription.EndColorVariance.G, emitterDescription.EndColorVariance.B,
          emitterDescription.EndColorVariance.A);
        emitter.StartFrame = emitterDescription.StartFrame;
        emitter.StartFrameVariance = emitterDescription.StartFrameVariance;
        emitter.FrameSpeed = emitterDescription.FrameSpeed;
        emitter.FrameSpeedVariance = emitterDescription.FrameSpeedVariance;

        emitters[i] = emitter;
      }

      // The tree is built after all emitters, and the root comes back null when the description
      // has none.
      return new ParticlesResource(emitters, CreateResource(description.Root));
    }

    /// <summary>
    /// Rebuilds one node and, through recursion, its Birth and Death subtrees; a null node ends a
    /// branch. E.g. a root whose Birth child has no children yields two nodes, with the child's
    /// Birth and Death null, and the root's Death null if absent.
    /// </summary>
    private static ParticleResourceNode CreateResource(ParticleDescriptionNode node)
    {
      if (node == null)
        return null;
      return new ParticleResourceNode
      (
        node.EmmiterIndex,
        node.MaxParticlesCount,
        node.ParticlesFlags,
        node.SpriteName,
        node.ColorMaskName,
        CreateResource(node.Birth),
        CreateResource(node.Death)
      );
    }
  }

  /// <summary>
  /// Immutable node of the particle tree: emitter index, particle cap, flags, sprite and color mask
  /// names, plus optional Birth and Death child nodes.
  /// </summary>
  public class ParticleResourceNode
  {
    public readonly int EmitterIndex;
    public readonly int MaxParticlesCount;
    public readonly ParticlesFlags ParticlesFlags;
    public readonly string SpriteName;
    public readonly string ColorMaskName;
    public readonly ParticleResourceNode Birth;
    public readonly ParticleResourceNode Death;

    public ParticleResourceNode(int emitterIndex, int maxParticlesCount,
      ParticlesFlags flags, string spriteName, string colorMaskName, ParticleResourceNode birth,
      ParticleResourceNode death)
    {
      EmitterIndex = emitterIndex;
      MaxParticlesCount = maxParticlesCount;
      ParticlesFlags = flags;
      SpriteName = spriteName;
      ColorMaskName = colorMaskName;
      Birth = birth;
      Death = death;
    }
  }

  /// <summary>
  /// Final result: the converted emitters and the root of the node tree, both set once in the
  /// constructor.
  /// </summary>
  public class ParticlesResource
  {
    public readonly Pulse.Particles.Emotion.Emitter[] Emitters;
    public readonly ParticleResourceNode Root;

    public ParticlesResource(Pulse.Particles.Emotion.Emitter[] emitters, ParticleResourceNode root)
    {
      Emitters = emitters;
      Root = root;
    }
  }
}
