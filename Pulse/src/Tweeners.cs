/*
 * Easing curves for animation. The unit-interval forms map progress r in [0, 1] to an eased
 * fraction. The other forms take a start value x0 and a change dx, and return x0 at r = 0 and x0 +
 * dx at r = 1, up to float rounding. EaseIn starts slow and EaseOut ends slow. Each EaseInOut is
 * slow at both ends and passes x0 + dx/2 at r = 0.5.
 */
using System;

namespace Pulse
{
    public static class Tweeners
    {
        public static float LinearOnUnitInterval(float r)
        {
            return r;
        }

        public static class Quad
        {
            public static float EaseInOnUnitInterval(float r)
            {
                return r * r;
            }

            public static float EaseOutOnUnitInterval(float r)
            {
                return -r * (r - 2);
            }

            public static float EaseIn(float r, float x0, float dx)
            {
                return dx * r * r + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                return -dx * r * (r - 2) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                // Doubling r picks the half. Below 1 it is a scaled ease-in. Above that, r has 1
                // subtracted and an inverted parabola adds the second dx/2: r = 0.75 becomes 1.5,
                // then 0.5, giving x0 + 0.875·dx.
                r *= 2f;
                if (r < 1)
                    return dx * 0.5f * r * r + x0;
                --r;
                return -dx * 0.5f * (r * (r - 2) - 1) + x0;
            }
        }
        
        public static class Cubic
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                return dx * r * r * r + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                // Shifting to r − 1 turns the curve around its end point: r = 0.5 gives −0.125 +
                // 1, so x0 + 0.875·dx.
                --r;
                return dx * (r * r * r + 1) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                r *= 2;
                if (r < 1)
                    return dx / 2 * r * r * r + x0;
                // Subtracting 2 maps the second half to [−1, 0), so r³ + 2 climbs from 1 to 2 and
                // the result climbs from dx/2 to dx.
                r -= 2;
                return dx / 2 * (r * r * r + 2) + x0;
            }
        }
        
        public static class Quart
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                return dx * r * r * r * r + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                // With r − 1, the fourth power falls from 1 to 0, so the value rises from x0 to x0
                // + dx; r = 0.5 gives x0 + 0.9375·dx.
                --r;
                return -dx * (r * r * r * r - 1) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                r *= 2;
                if (r < 1)
                    return dx / 2 * r * r * r * r + x0;
                r -= 2;
                return -dx / 2 * (r * r * r * r - 2) + x0;
            }
        }
        
        public static class Quint
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                return dx * r * r * r * r * r + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                --r;
                return dx * (r * r * r * r * r + 1) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                r *= 2;
                if (r < 1)
                    return dx / 2 * r * r * r * r * r + x0;
                r -= 2;
                return dx / 2 * (r * r * r * r * r + 2) + x0;
            }
        }
        
        public static class Expo
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                // 2^(10(r − 1)) is 2^−10, about 0.001, at r = 0 rather than zero, so r = 0 is
                // returned exactly as x0. At r = 0.5 the result is x0 + 0.03125·dx.
                return r == 0 ? x0 : dx * (float)Math.Pow(2, 10 * (r - 1)) + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                // 1 − 2^(−10r) never reaches 1 for finite r, so r = 1 is returned exactly as x0 +
                // dx.
                return r == 1 ? x0 + dx : dx * (-(float)Math.Pow(2, -10 * r) + 1) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                if (r == 0)
                    return x0;
                if (r == 1)
                    return x0 + dx;
                r *= 2f;
                if (r < 1)
                    return dx / 2f * (float)Math.Pow(2, 10f * (r - 1f)) + x0;
                // --r runs before the power, so the second half uses r − 1 in [0, 1) and rises
                // from dx/2 toward dx.
                return dx / 2f * (-(float)Math.Pow(2f, -10f * --r) + 2f) + x0;
            }
        }
        
        public static class Sine
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                return -dx * (float)Math.Cos(r * (Math.PI / 2.0)) + dx + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                return dx * (float)Math.Sin(r * (Math.PI / 2.0)) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                // This is one half cosine wave, not two joined halves: (1 − cos πr)/2 is 0, 0.5
                // and 1 at r = 0, 0.5 and 1.
                return -dx / 2f * (float)(Math.Cos(Math.PI * r) - 1.0) + x0;
            }
        }
        
        public static class Circ
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                // 1 − √(1 − r²) traces a quarter circle. For |r| > 1 the argument of the square
                // root is negative and Math.Sqrt returns NaN.
                return -dx * ((float)Math.Sqrt(1f - r * r) - 1f) + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                --r;
                return dx * (float)Math.Sqrt(1f - r * r) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                r *= 2f;
                if (r < 1)
                    return -dx / 2f * ((float)Math.Sqrt(1f - r * r) - 1f) + x0;
                r -= 2f;
                return dx / 2f * ((float)Math.Sqrt(1f - r * r) + 1f) + x0;
            }
        }
        
        public static class Elastic
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                if (r == 0)
                    return x0;
                if (r == 1)
                    return x0 + dx;
                var a = dx;
                
                // --r shifts to r − 1 before the power, so the envelope dx·2^(10(r − 1)) grows to
                // dx at the end. The sine has period 0.3 and a shift of 0.075, a quarter period,
                // so at r − 1 = 0 it is −1 and the result is x0 + dx.
                var s = a * (float)Math.Pow(2, 10 * (--r));
                return -(s * (float)Math.Sin((r - 0.075f) * (2 * Math.PI) / 0.3f)) + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                if (r == 0)
                    return x0;
                if (r == 1)
                    return x0 + dx;
                var a = dx;
                
                // A decaying envelope 2^(−10r) times the same sine is added to the end value, so
                // the curve overshoots x0 + dx and settles onto it.
                return a * (float)Math.Pow(2, -10 * r) * (float)Math.Sin((r - 0.075f) * (2 * Math.PI) / 0.3f) + dx + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                if (r == 0)
                    return x0;
                if (r == 1)
                    return x0 + dx;
                var a = dx;
                
                // The in-out form uses a wider period of 0.45 with a quarter-period shift of
                // 0.1125 and halves both envelopes. At r = 0.5 the sine is −1 with envelope dx,
                // giving x0 + dx/2.
                r *= 2;
                if (r < 1)
                {
                    float s = a * (float)Math.Pow(2, 10 * (--r));
                    return -0.5f * (s * (float)Math.Sin((r - 0.1125f) * (2 * Math.PI) / 0.45f)) + x0;
                }
                else
                {
                    var s = a * (float)Math.Pow(2, -10 * (--r));
                    return s * (float)Math.Sin((r - 0.1125f) * (2 * Math.PI) / 0.45f) * 0.5f + dx + x0;
                }
            }
            
            /// <summary>
            /// These are the same curves as above with x0 = 0 and dx = 1.
            /// </summary>
            public static float EaseInOnUnitInterval(float r)
            {
                if (r == 0)
                    return 0.0f;
                if (r == 1)
                    return 1.0f;
                
                var s = (float)Math.Pow(2, 10 * (--r));
                return -(s * (float)Math.Sin((r - 0.075f) * (2 * Math.PI) / 0.3f));
            }
            
            public static float EaseOutOnUnitInterval(float r)
            {
                if (r == 0)
                    return 0;
                if (r == 1)
                    return 1;
                
                return (float)Math.Pow(2, -10 * r) * (float)Math.Sin((r - 0.075f) * (2 * Math.PI) / 0.3f) + 1;
            }
            
            public static float EaseInOutOnUnitInterval(float r)
            {
                if (r == 0)
                    return 0;
                if (r == 1)
                    return 1;
                
                r *= 2;
                if (r < 1)
                {
                    float s = (float)Math.Pow(2, 10 * (--r));
                    return -0.5f * (s * (float)Math.Sin((r - 0.1125f) * (2 * Math.PI) / 0.45f));
                }
                else
                {
                    var s = (float)Math.Pow(2, -10 * (--r));
                    return s * (float)Math.Sin((r - 0.1125f) * (2 * Math.PI) / 0.45f) * 0.5f + 1;
                }
            }
        }
        
        public static class Bounce
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                // This plays EaseOut backwards and flips it: r = 0.25 evaluates EaseOut at 0.75
                // and subtracts that from dx.
                return dx - EaseOut(1 - r, 0, dx) + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                // Four parabolas of curvature 7.5625 = 2.75², split at 1/2.75, 2/2.75 and
                // 2.5/2.75. Each one reaches exactly dx at its ends. The later ones dip in between
                // only to 0.75, 0.9375 and 0.984375 of dx, giving shrinking bounces.
                if (r < (1 / 2.75f))
                {
                    return dx * (7.5625f * r * r) + x0;
                }
                else if (r < (2 / 2.75f))
                {
                    r -= (1.5f / 2.75f);
                    return dx * (7.5625f * r * r + .75f) + x0;
                }
                else if (r < (2.5 / 2.75))
                {
                    r -= (2.25f / 2.75f);
                    return dx * (7.5625f * r * r + .9375f) + x0;
                }
                else
                {
                    r -= (2.625f / 2.75f);
                    return dx * (7.5625f * r * r + .984375f) + x0;
                }
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                r *= 2f;
                // The first half is a full bounce-in scaled to dx/2, and the second half is a
                // bounce-out raised by dx/2.
                if (r < 1)
                    return EaseIn(r, 0, dx) * 0.5f + x0;
                return EaseOut(r - 1, 0, dx) * 0.5f + dx * 0.5f + x0;
            }
        }
        
        public static class Back
        {
            public static float EaseIn(float r, float x0, float dx)
            {
                // s = 1.70158 sets the overshoot. The term r²((s + 1)r − s) bottoms out near r =
                // 0.42 at about −0.1, so the value first dips about a tenth of dx below x0.
                var s = 1.70158f;
                return dx * r * r * ((s + 1) * r - s) + x0;
            }
            
            public static float EaseOut(float r, float x0, float dx)
            {
                var s = 1.70158f;
                // --r runs first, so every r in the expression is r − 1. Then r = 0 gives −1 + 1 =
                // 0 and r = 1 gives 1, with an overshoot past x0 + dx in between.
                return dx * ((--r) * r * ((s + 1) * r + s) + 1) + x0;
            }
            
            public static float EaseInOut(float r, float x0, float dx)
            {
                var s = 1.70158f;
                r *= 2f;
                if (r < 1)
                    return dx / 2f * (r * r * (((s *= (1.525f)) + 1) * r - s)) + x0;
                return dx / 2f * ((r -= 2) * r * (((s *= (1.525f)) + 1) * r + s) + 2) + x0;
            }
        }
    }
}
