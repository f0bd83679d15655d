/*
 * Tile model for a personal-offer banner that is one cell wide and two tall and carries the offer
 * DTO. Two icons are equal when the base comparison passes and their offer ids match; two null
 * offers also count as equal. GetHashCode mixes the base hash with the same id, so equal icons
 * hash alike.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
    public class TileIconPersonalOffer : TileIconBase
    {
        public PersonalOfferDTO PersonalOffer { get; }

        public TileIconPersonalOffer(PersonalOfferDTO personalOffer)
        {
            PersonalOffer = personalOffer;
            Width = 1;
            Height = 2;
        }
        
        protected bool Equals(TileIconPersonalOffer other)
        {
            if (!base.Equals(other))
            {
                return false;
            }

            if (PersonalOffer == null && other.PersonalOffer == null)
            {
                return true;
            }
            return PersonalOffer != null && other.PersonalOffer != null &&
                   PersonalOffer.Id == other.PersonalOffer.Id;
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so a derived icon type never equals this one.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIconPersonalOffer) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the offer id, which Equals compares.
                return (base.GetHashCode() * 397) ^ (PersonalOffer != null ? PersonalOffer.Id.GetHashCode() : 0);
            }
        }
    }
}
