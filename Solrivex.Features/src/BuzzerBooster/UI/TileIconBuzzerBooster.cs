/*
 * A lobby scroll tile, one unit wide and two high, that carries the campaign and booster
 * responses. Equality and hashing depend on the base tile and on whether either response is
 * present, not on the responses' contents.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.BuzzerBooster.UI;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Slotsfeatures.Dto;
using Pulse;

namespace Solrivex.Features.BuzzerBooster.UI
{
    public class TileIconBuzzerBooster : TileIconBase
    {
        public TileIconBuzzerBooster(
            BuzzerBoosterConfigResponse campaignInfo,
            BuzzerBoosterResponse buzzerBoosterInfo
        )
        {
            CampaignInfo = campaignInfo;
            BuzzerBoosterInfo = buzzerBoosterInfo;
            Width = 1;
            Height = 2;
        }

        public BuzzerBoosterConfigResponse CampaignInfo { get; }

        public BuzzerBoosterResponse BuzzerBoosterInfo { get; }

        /// <summary>
        /// Equal when the base tiles match and either both tiles carry no info or both carry at
        /// least one of the two responses.
        /// </summary>
        protected bool Equals(TileIconBuzzerBooster other)
        {
            if (!base.Equals(other))
            {
                return false;
            }
            // For example, a tile with only campaign info equals one with only booster info.
            return CampaignInfo == null && BuzzerBoosterInfo == null && other.CampaignInfo == null && other.BuzzerBoosterInfo == null ||
                   (CampaignInfo!=null || BuzzerBoosterInfo != null) && (other.CampaignInfo!=null || other.BuzzerBoosterInfo != null);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived type is not equal
            // to this one.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return Equals((TileIconBuzzerBooster)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = base.GetHashCode();
                // Mixes in the same has-any-info flag that Equals compares, so equal tiles hash
                // alike. For example, a base hash of 5 with info present gives 5*397 ^ 1 = 1984,
                // and unchecked lets the multiply wrap on overflow.
                hashCode = (hashCode * 397) ^ ((CampaignInfo != null || BuzzerBoosterInfo != null) ? 1 : 0);
                return hashCode;
            }
        }
    }
}
