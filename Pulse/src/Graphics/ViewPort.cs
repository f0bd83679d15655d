using System;

namespace Pulse.Graphics;

/// <summary>
/// Area of the render target, in pixels from its top-left corner, that the projection is mapped
/// onto.
/// </summary>
public struct ViewPort : IEquatable<ViewPort>
{
    public int Left;
    public int Top;
    public int Width;
    public int Height;

    public ViewPort(int left, int top, int width, int height)
    {
        Left = left;
        Top = top;
        Width = width;
        Height = height;
    }

    public ViewPort(Rectangle rectangle)
        : this(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height)
    {
    }

    /// <summary>
    /// Centres the coordinate system on the screen keeping its aspect ratio: LetterBox (Fit)
    /// scales it to fit inside the screen, leaving bars; PanScan scales it to cover the screen,
    /// cropping the overflow. For example a 960x640 system on a 1920x1200 screen fits as 1800x1200
    /// at left 60.
    /// </summary>
    public static ViewPort CreateViewPort(Size screenSize, RectangleF coordinateSystem, AspectMode mode)
    {
        float scaleX = screenSize.Width / coordinateSystem.Width;
        float scaleY = screenSize.Height / coordinateSystem.Height;
        float scale = mode == AspectMode.PanScan ? Math.Max(scaleX, scaleY) : Math.Min(scaleX, scaleY);

        int width = (int)Math.Round(coordinateSystem.Width * scale);
        int height = (int)Math.Round(coordinateSystem.Height * scale);
        return new ViewPort((screenSize.Width - width) / 2, (screenSize.Height - height) / 2, width, height);
    }

    public bool Equals(ViewPort other)
    {
        return Left == other.Left && Top == other.Top && Width == other.Width && Height == other.Height;
    }

    public override bool Equals(object obj)
    {
        return obj is ViewPort && Equals((ViewPort)obj);
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(Left, Top, Width, Height);
    }
}
