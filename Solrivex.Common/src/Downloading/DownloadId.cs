/*
 * Identifies a download by a type and an id, written as "Type_Id" and parsed back by splitting at
 * the first underscore. Equality and hashing compare both string parts, so equal ids match as
 * dictionary keys.
 */
using System;

namespace Solrivex.Common.Downloading
{
    public class DownloadId
    {
        public string Type { get; set; }
        public string Id { get; set; }

        public DownloadId(string type, string id)
        {
            Type = type;
            Id = id;
        }

        /// <summary>
        /// Lets a DownloadId be used where a string is expected, giving the same "Type_Id" form as
        /// ToString.
        /// </summary>
        public static implicit operator string(DownloadId downloadId)
        {
            return downloadId.ToString();
        }

        public override string ToString()
        {
            return Type + "_" + Id;
        }

        public static DownloadId FromString(string str)
        {
            // Example: "book_42" gives Type "book" and Id "42", and "a_b_c" gives "a" and "b_c". A
            // string with no underscore, or with one at the start or end, returns null.
            var idx = str.IndexOf('_');
            if (idx <= 0 || idx >= str.Length - 1)
                return null;
            return new DownloadId(str.Substring(0, idx), str.Substring(idx + 1));
        }

        protected bool Equals(DownloadId other)
        {
            return string.Equals(Type, other.Type) && string.Equals(Id, other.Id);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact runtime types must match, so a subclass instance never equals a base-class
            // instance.
            if (obj.GetType() != GetType()) return false;
            return Equals((DownloadId) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((Type != null ? Type.GetHashCode() : 0)*397) ^ (Id != null ? Id.GetHashCode() : 0);
            }
        }
    }
}
