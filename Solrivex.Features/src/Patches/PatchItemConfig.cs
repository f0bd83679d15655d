/*
 * Describes one patch file by its path, hash and size. Two entries are equal only when all three
 * match, while hashing uses the hash alone, so GetHashCode throws on an entry whose hash is null.
 */
using System;

namespace Solrivex.Features.Patches
{
    public class PatchItemConfig : IEquatable<PatchItemConfig>
    {
        public string file;
        public string hash;
        public long size;

        public bool Equals(PatchItemConfig other)
        {
            return other != null && hash == other.hash && size == other.size && file == other.file;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as PatchItemConfig);
        }

        public override int GetHashCode()
        {
            return hash.GetHashCode();
        }
    }
}
