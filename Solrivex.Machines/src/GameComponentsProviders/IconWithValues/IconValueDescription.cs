/*
 * Describes a value shown on a reel icon: scene path, text node id, number, reel position and
 * state, all read-only after construction and compared by value. Null strings become empty in the
 * constructor, and Equals, == and GetHashCode all use the same five fields, so equal descriptions
 * behave alike as dictionary keys.
 */
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues
{
    class IconValueDescription
    {
        public string ScenePath { get; }
        public string ValueTextNodeId { get; }
        public string State { get; }
        public double? NumberValue { get; }
        public int? PositionOnReels { get; }

        public IconValueDescription(string scenePath, string valueTextNodeId = null, double? numberValue = null, int? positionOnReels = null, string state = null)
        {
            // Normalizing null to empty makes a description built with a null scene path equal to
            // one built with an empty path, and keeps GetHashCode from calling into a null string.
            ScenePath = scenePath ?? string.Empty;
            ValueTextNodeId = valueTextNodeId ?? string.Empty;
            NumberValue = numberValue;
            PositionOnReels = positionOnReels;
            State = state ?? string.Empty;
        }

        public override bool Equals(object other)
        {
            if (other == null) return false;

            var general = other as IconValueDescription;
            if (general != null && ScenePath == general.ScenePath && ValueTextNodeId == general.ValueTextNodeId && NumberValue == general.NumberValue && PositionOnReels == general.PositionOnReels && State == general.State)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // XOR of the field hashes; a null NumberValue or PositionOnReels hashes to 0, so equal
            // descriptions always share a hash.
            return ScenePath.GetHashCode() ^ ValueTextNodeId.GetHashCode() ^ NumberValue.GetHashCode() ^ PositionOnReels.GetHashCode() ^ State.GetHashCode();
        }

        public static bool operator ==(IconValueDescription a, IconValueDescription b)
        {
            // Checking references first covers both sides being null, so null == null is true
            // while a single null side gives false.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            else if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
            {
                return false;
            }
            return a.ScenePath == b.ScenePath && a.ValueTextNodeId == b.ValueTextNodeId && a.NumberValue == b.NumberValue && a.PositionOnReels == b.PositionOnReels && a.State == b.State;

        }

        public static bool operator !=(IconValueDescription a, IconValueDescription b)
        {
            return !(a == b);
        }
    }
}
