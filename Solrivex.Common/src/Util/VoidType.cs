/*
 * A single shared value for generic code needing a result without data.
 */
namespace Solrivex.Common.Util
{
    public sealed class VoidType
    {
        public VoidType() { }

        public static readonly VoidType Value = new VoidType();
    }
}
