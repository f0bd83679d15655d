/*
 * Computes 2D points along curved paths between two endpoints: either a half-circle whose diameter
 * is the segment, or a bent path through a control point pushed sideways from the segment's
 * midpoint. The bent path is reached only through a factory that captures curviness in a delegate,
 * and private helpers build that control point.
 */
using System;
using Pulse;

public static class InterpolationHelper
{
    public static Vector2D CircularInterpolation(Vector2D value1, Vector2D value2, float amount)
    {
        Vector2D result;
        CircularInterpolation(ref value1, ref value2, amount, out result);

        return result;
    }

    public static void CircularInterpolation(ref Vector2D value1, ref Vector2D value2, float amount, out Vector2D result)
    {
        Vector2D center = (value1 + value2) * 0.5f;

        float radius = Vector2D.Distance(value1, center);

        float angle1 = (float)Math.Atan2(value1.Y - center.Y, value1.X - center.X);
        float angle2 = (float)Math.Atan2(value2.Y - center.Y, value2.X - center.X);
        // Atan2 returns angles in (-π, π], and adding one full turn moves both into [0, 2π). For
        // example, value1 (0,0) and value2 (2,0) give center (1,0), radius 1, angle1 π and angle2
        // 0, so amount 0.5 lands at angle π/2, the point (1,1).
        if (angle1 < 0)
            angle1 += 6.2831855f;
        if (angle2 < 0)
            angle2 += 6.2831855f;

        float angleRange = angle2 - angle1;

        float angle = angle1 + amount * angleRange;

        result.X = center.X + radius * (float)Math.Cos(angle);
        result.Y = center.Y + radius * (float)Math.Sin(angle);
    }

    /// <summary>
    /// Returns a delegate taking (start, end, amount) that reuses the captured curviness on every
    /// call.
    /// </summary>
    public static Func<Vector2D, Vector2D, float, Vector2D> SimpleCurveInterpolation(float curviness)
    {
        return (start, end, amount) =>
        {
            Vector2D result;
            SimpleCurveInterpolation(start, end, curviness, amount, out result);
            return result;
        };
    }

    public static Vector2D Normalize(Vector2D vector)
    {
        var magnitude = vector.Length();
        return new Vector2D(vector.X / magnitude, vector.Y / magnitude);
    }

    private static Vector2D FindMidpoint(Vector2D start, Vector2D end)
    {
        return new Vector2D((start.X + end.X) / 2, (start.Y + end.Y) / 2);
    }

    /// <summary>
    /// Rotates the segment direction a quarter turn counterclockwise; its length equals the segment
    /// length, so PointOnNormal normalizes it before scaling.
    /// </summary>
    private static Vector2D FindNormal(Vector2D start, Vector2D end)
    {
        var diff = new Vector2D(end.X - start.X, end.Y - start.Y);
        var normal = new Vector2D(-diff.Y, diff.X);
        return normal;
    }

    private static Vector2D PointOnNormal(Vector2D midpoint, Vector2D normal, float distance)
    {
        var norm = Normalize(normal);
        var point = new Vector2D(midpoint.X + distance * norm.X, midpoint.Y + distance * norm.Y);

        return point;
    }

    private static void SimpleCurveInterpolation(Vector2D start, Vector2D end, float curviness, float amount, out Vector2D result)
    {
        var distance = (end - start).Length();
        var midpoint = FindMidpoint(start, end);
        var normal = FindNormal(start, end);
        // The control point sits distance × curviness from the midpoint, and curviness 0 skips
        // normalizing entirely. For example, (0,0) to (4,0) with curviness 0.5 gives normal (0,4),
        // unit normal (0,1) and control point (2,2).
        var point = curviness == 0 ? midpoint : PointOnNormal(midpoint, normal, distance * curviness);

        result = Vector2D.SquaredBezieInterpolation(start, point, end, amount);
    }
}
