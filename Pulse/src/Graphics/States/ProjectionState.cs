namespace Pulse.Graphics.States;

/// <summary>
/// ParallelProjection is the rectangle of scene coordinates shown on the whole viewport; Y grows
/// downward.
/// </summary>
public struct ProjectionDescription : IGraphicsResourceDescription, System.IEquatable<ProjectionDescription>
{
    public ProjectionMode Mode;
    public RectangleF ParallelProjection;

    /// <summary>
    /// The unit square, until a game sets up its own coordinate system.
    /// </summary>
    public static readonly ProjectionDescription Parallel = TwoDimensional(new RectangleF(0f, 0f, 1f, 1f));

    public static ProjectionDescription TwoDimensional(RectangleF coordinateSystem)
    {
        return new ProjectionDescription { Mode = ProjectionMode.Parallel, ParallelProjection = coordinateSystem };
    }

    public static ProjectionDescription TwoDimensional(float x, float y, float width, float height)
    {
        return TwoDimensional(new RectangleF(x, y, width, height));
    }

    public bool Equals(ProjectionDescription other)
    {
        return Mode == other.Mode && ParallelProjection == other.ParallelProjection;
    }

    public override bool Equals(object obj)
    {
        return obj is ProjectionDescription && Equals((ProjectionDescription)obj);
    }

    public override int GetHashCode()
    {
        return System.HashCode.Combine(Mode, ParallelProjection);
    }
}

/// <summary>
/// Holds no device objects: the device turns the description into shader constants.
/// </summary>
public abstract class ProjectionState
{
    public readonly ProjectionDescription Description;

    protected ProjectionState(ProjectionDescription description)
    {
        Description = description;
    }
}
