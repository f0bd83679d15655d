/*
 * Integrates a speed interpolation numerically and memoizes the result. The cache key is an
 * InterpolationPair, which compares interpolators with their own Equals and compares steps
 * exactly, since a difference below float.Epsilon can only be zero.
 */
using System;
using System.Collections.Generic;
using ReelEngine.EntityComponents;

namespace ReelEngine.Utils
{
    internal class InterpolationPair : IEquatable<InterpolationPair>
    {
        public readonly SpeedInterpolation Interpolator;
        public readonly float Step;

        public InterpolationPair(SpeedInterpolation interpolator, float step)
        {
            Interpolator = interpolator;
            Step = step;
        }

        public bool Equals(InterpolationPair obj)
        {
            if (obj == null)
                return false;
            return Interpolator.Equals(obj.Interpolator) && Math.Abs(Step - obj.Step) < float.Epsilon;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as InterpolationPair);
        }

        public override int GetHashCode()
        {
            // Example: a step of 0.016 puts 160 into the low bits, OR-ed with the interpolator's
            // hash shifted left by four.
            return Interpolator.GetHashCode() << 4 | (int) (Step * 10000);
        }
    }

    public class IntegrationHelper
    {
        private readonly Dictionary<InterpolationPair, float> _integrationCache;

        public IntegrationHelper()
        {
            _integrationCache = new Dictionary<InterpolationPair, float>();
        }

        public float Integrate(SpeedInterpolation interpolator, float step)
        {
            float result;
            var pair = new InterpolationPair(interpolator, step);
            // Only a cache miss steps the interpolator, so on a cache hit it is left in whatever
            // state it had.
            if (!_integrationCache.TryGetValue(pair, out result))
            {
                result = IntegrateInternal(interpolator, step);
                _integrationCache.Add(pair, result);
            }

            return result;
        }

        /// <summary>
        /// Steps the interpolator until IsDone, summing each value's Y, so the passed interpolator
        /// ends up finished.
        /// </summary>
        private float IntegrateInternal(SpeedInterpolation interpolator, float step)
        {
            var result = 0f;
            while (!interpolator.IsDone)
            {
                interpolator.Step(step);
                result += interpolator.Value.Y;
            }

            // Rectangle-rule sum: Y values 1, 2 and 3 with step 0.5 give (1 + 2 + 3) × 0.5 = 3.
            return result*step;
        }
    }
}
