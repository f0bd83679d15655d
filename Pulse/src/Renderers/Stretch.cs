/*
 * Computes scale factors from a content size and target bounds for the Fit and Fill stretch modes.
 * The direction can clamp them to at least 1 or at most 1, and any other mode returns one on both
 * axes.
 */
namespace Pulse.Renderers
{
    public static class Stretch
    {
        public static Vector2D CalculateInverseScale(StretchMode stretchMode, StretchDirection stretchDirection, Size size, Size bounds)
        {
            switch (stretchMode)
            {
                case StretchMode.Fit:
                    {
                        // The cast makes the division floating-point: bounds 150 over size 100
                        // gives 1.5 rather than 1.
                        float xs = bounds.Width / (float)size.Width;
                        float ys = bounds.Height / (float)size.Height;
                        // Fit uses one factor for both axes, the larger ratio. Bounds 100x100 over
                        // size 200x100 give max(0.5, 1) = 1.
                        float scale = xs > ys ? xs : ys;
                        switch (stretchDirection)
                        {
                            // DownOnly raises the factor to at least 1 and UpOnly lowers it to at
                            // most 1; other directions leave it as computed.
                            case StretchDirection.DownOnly:
                                if (scale < 1.0f)
                                    scale = 1.0f;
                                break;

                            case StretchDirection.UpOnly:
                                if (scale > 1.0f)
                                    scale = 1.0f;
                                break;
                        }
                        return new Vector2D(scale, scale);
                    }

                // Fill keeps each axis on its own ratio and clamps each axis separately, so the
                // two factors can differ.
                case StretchMode.Fill:
                    {
                        float xs = bounds.Width / (float)size.Width;
                        float ys = bounds.Height / (float)size.Height;
                        switch (stretchDirection)
                        {
                            case StretchDirection.DownOnly:
                                if (xs < 1.0f)
                                    xs = 1.0f;
                                if (ys < 1.0f)
                                    ys = 1.0f;
                                break;

                            case StretchDirection.UpOnly:
                                if (xs > 1.0f)
                                    xs = 1.0f;
                                if (ys > 1.0f)
                                    ys = 1.0f;
                                break;
                        }
                        return new Vector2D(xs, ys);
                    }
            }



            return Vector2D.One;
        }
    }
}
