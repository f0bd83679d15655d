/*
 * Defines the description attached to an icon entity, which compares by value over all five
 * properties, and the component names under which the stop-behaviour systems store their data on
 * entities.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
    /// <summary>
    /// Immutable once constructed, so an instance can be shared between the provider's map and
    /// several entities.
    /// </summary>
    internal class IconStopbehaviorDescription
    {
        public string ScenePath { get; }
        public string ValueTextNodeId { get; }
        public string State { get; }
        public double? NumberValue { get; }
        public int? PositionOnReels { get; }
        
        public IconStopbehaviorDescription(string scenePath, string valueTextNodeId = null, double? numberValue = null, int? positionOnReels = null, string state = default(string))
        {
            // Null strings become empty here, so Equals, == and GetHashCode never meet a null
            // string.
            ScenePath = scenePath ?? string.Empty;
            ValueTextNodeId = valueTextNodeId ?? string.Empty;
            NumberValue = numberValue;
            PositionOnReels = positionOnReels;
            State = state ?? string.Empty;
        }
        
        public override bool Equals(object other)
        {
            if (other == null)
            {
                return false;
            }

            IconStopbehaviorDescription otherDescription = other as IconStopbehaviorDescription;

            // Nullable values compare lifted: two nulls are equal, while null against a value is
            // unequal.
            return otherDescription != null &&
                   ScenePath == otherDescription.ScenePath &&
                   ValueTextNodeId == otherDescription.ValueTextNodeId &&
                   NumberValue == otherDescription.NumberValue &&
                   PositionOnReels == otherDescription.PositionOnReels &&
                   State == otherDescription.State;
        }

        public override int GetHashCode()
        {
            // XOR of the five hashes; equal descriptions hash equally because they have equal
            // parts, and a nullable without a value contributes 0.
            return ScenePath.GetHashCode() ^
                   ValueTextNodeId.GetHashCode() ^
                   NumberValue.GetHashCode() ^
                   PositionOnReels.GetHashCode() ^
                   State.GetHashCode();
        }

        public static bool operator ==(IconStopbehaviorDescription a, IconStopbehaviorDescription b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            // The same five comparisons as Equals, so == and Equals agree for any two non-null
            // descriptions.
            return a.ScenePath == b.ScenePath &&
                   a.ValueTextNodeId == b.ValueTextNodeId &&
                   a.NumberValue == b.NumberValue &&
                   a.PositionOnReels == b.PositionOnReels &&
                   a.State == b.State;
        }

        public static bool operator !=(IconStopbehaviorDescription a, IconStopbehaviorDescription b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// These strings are passed to Engine.GetComponentIndex and to AddComponent or RemoveComponent
    /// to name the components.
    /// </summary>
    internal class IconStopbehaviorComponentNames
    {
        public const string IconStopbehaviorDescription = "IconStopbehaviorDescription";
        public const string IconStopbehaviorScene = "IconStopbehaviorScene";
        public const string DirtyIconStopbehavior = "DirtyIconStopbehavior";
        public const string PreviousDrawableIndex = "PreviousDrawableIndex";

        public static int Count
        {
            get
            {
                // IsLiteral together with not IsInitOnly selects const fields only, so the four
                // names above give a Count of 4.
                return typeof(IconStopbehaviorComponentNames).GetRuntimeFields().Count(x => x.IsLiteral && !x.IsInitOnly);
            }
        }
    }
}
