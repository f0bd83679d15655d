/*
 * Immutable cell address (row, column), optionally tied to the model that issued it. Equality and
 * hashing look only at Row and Column. An index from one model therefore equals an index with the
 * same coordinates from another model, or from no model. IsValid also requires a model, which is
 * why the model-less (-1, -1) that models return for out-of-range cells counts as invalid.
 */
using System;

namespace Pulse.MVC
{
    public struct Index : IEquatable<Index>
    {
        public readonly int Row;

        public readonly int Column;

        public readonly AbstractModel Model;

        public Index(AbstractModel model, int row, int column)
        {
            Model = model;
            Row = row;
            Column = column;
        }

        /// <summary>
        /// Leaves Model null, so IsValid is false even for non-negative coordinates.
        /// </summary>
        public Index(int row, int column)
        {
            Model = null;
            Row = row;
            Column = column;
        }

        public override bool Equals(object obj)
        {
            return obj is Index && Equals((Index)obj);
        }

        public override int GetHashCode()
        {
            // XOR of the coordinates, so (1,2) and (2,1) share hash 3. Equal indexes always get
            // equal hashes because Equals compares the same two fields.
            return Row ^ Column;
        }

        public bool Equals(Index other)
        {
            return Row == other.Row && Column == other.Column;
        }

        public static bool Equals(Index i1, Index i2)
        {
            return i1.Row == i2.Row && i1.Column == i2.Column;
        }

        public bool IsValid
        {
            get
            {
                return Column >= 0 && Row >= 0 && Model != null;
            }
        }

        /// <summary>
        /// Orders indexes by squared distance from (0,0). (1,2) scores 5 and (0,3) scores 9, so
        /// (1,2) &lt; (0,3). (3,0) and (0,3) both score 9, so neither is greater, yet they are not
        /// ==.
        /// </summary>
        public static bool operator >(Index i1, Index i2)
        {
            return i1.Column * i1.Column + i1.Row * i1.Row > i2.Column * i2.Column + i2.Row * i2.Row;
        }

        public static bool operator <(Index i1, Index i2)
        {
            return i1.Column * i1.Column + i1.Row * i1.Row < i2.Column * i2.Column + i2.Row * i2.Row;
        }

        public static bool operator >=(Index i1, Index i2)
        {
            return i1.Column * i1.Column + i1.Row * i1.Row >= i2.Column * i2.Column + i2.Row * i2.Row;
        }

        public static bool operator <=(Index i1, Index i2)
        {
            return i1.Column * i1.Column + i1.Row * i1.Row <= i2.Column * i2.Column + i2.Row * i2.Row;
        }

        public static bool operator ==(Index i1, Index i2)
        {
            return Equals(i1, i2);
        }

        public static bool operator !=(Index i1, Index i2)
        {
            return !Equals(i1, i2);
        }

        public override string ToString()
        {
            return String.Format("Index (R: {0}, C: {1})", this.Row, this.Column);
        }
    }
}
