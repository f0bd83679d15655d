/*
 * A tile icon holding a Chili Chase state snapshot, one unit wide and two tall. Equality and
 * hashing look only at whether a state is present, not at its contents. Two icons with different
 * progress therefore compare equal.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.ChallengeCampaign.Dto;

namespace Solrivex.Features.ChiliChase.UI
{
    public class TileIconChiliChase : TileIconBase
    {
        public ChiliChaseConfigAndStateResponse ChiliChase { get; }

        public TileIconChiliChase(ChiliChaseConfigAndStateResponse chiliChase)
        {
            ChiliChase = chiliChase;
            Width = 1;
            Height = 2;
        }

        /// <summary>
        /// Once base equality holds, both-null and both-non-null count as equal. A change in
        /// progress alone never makes the icons differ.
        /// </summary>
        protected bool Equals(TileIconChiliChase other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            if (ChiliChase == null && other.ChiliChase == null)
            {
                return true;
            }
            return ChiliChase != null && other.ChiliChase != null;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact same runtime type, so a subclass instance never equals this one.
            if (obj == null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconChiliChase) obj);
        }

        /// <summary>
        /// The hash uses only whether state is present, like Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (base.GetHashCode() * 397) ^ (ChiliChase != null ? 1 : 0);
            }
        }
    }
}
