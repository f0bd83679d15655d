/*
 * Represents a required-component set as a 64-bit mask with one bit per component index. Equality
 * compares masks, so a filter can key the engine's cache dictionary, and only code in this
 * assembly can create one.
 */
using System;

namespace Pulse.Entities
{
    public struct Filter : IEquatable<Filter>
    {
        public readonly ulong Mask;

        internal Filter(ulong mask)
        {
            Mask = mask;
        }

        public bool Equals(Filter obj)
        {
            return Mask == obj.Mask;
        }

        public override bool Equals (object obj)
        {
            if (obj == null) return false;
            return obj is Filter && Equals((Filter)obj);
        }

        public override int GetHashCode ()
        {
            // Folds the high 32 bits onto the low 32 bits with XOR: a mask with bits 0 and 32 set
            // hashes to 0, the same as mask 0.
            return (int)(Mask >> 32 ^ (Mask & uint.MaxValue));
        }
    }
}
