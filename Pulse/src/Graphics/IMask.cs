/*
 * Describes a mask. The interface holds its texture, placement, transform, size, source frame and
 * inversion. The struct packs the texture-coordinate, position, origin and matrix values a program
 * receives.
 */
namespace Pulse.Graphics;

public struct MaskParameters
{
    public Vector2D MaskTexCoord;

    public Vector2D MaskTexCoordScale;

    public Vector2D MaskPosition;

    public Vector2D MaskOrigin;

    public Matrix2D MaskMatrix;
}

public interface IMask
{
    bool Invert { get; set; }

    Texture2D Texture { get; set; }

    Vector2D Position { get; set; }

    Vector2D Origin { get; set; }

    Matrix2D Transform { get; set; }

    Size Size { get; set; }

    Rectangle SourceFrame { get; set; }
}
