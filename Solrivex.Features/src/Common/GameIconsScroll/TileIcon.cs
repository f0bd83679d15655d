/*
 * Describes one tile in a scrolling grid of game icons. Each constructor fixes the tile's kind and
 * its size in cells. Machine tiles take their size from a text code; banner, chili chase, daily
 * draw, competition, jackpot and turbo info tiles are always one column by two rows. X and Y are
 * never set here and stay 0 until a caller assigns them. Equality combines position, size and kind
 * with an identity check for each kind, while the hash uses only position and size.
 */
using System;
using Solrivex.Features.Challenges.UI;
using Solrivex.Network.Api.Competition.Dto;
using Solrivex.Network.Api.Inapp.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileIcon
    {
        public ActiveCompetition Competition { get; set; }
        public ProgressiveJackPotInfoDTO Jackpot { get; set; }
        public ChallengCampaignConfigAndStateResponse ChiliChase { get; set; }
        public Solrivex.Network.Api.Common.Dto.TurboWinsBoosterResponse TurboInfo { get; set; }
        public AdsBanner Banner { get; set; }

        /// <summary>
        /// The first number in the size code is the width: "2x1" gives Width 2 and Height 1. A null
        /// or empty code gives 1x1. An unrecognised code such as "3x3" matches no case and leaves
        /// Width and Height at 0.
        /// </summary>
        public TileIcon(GameIconModel icon, string sizeType)
        {
            IconType = IconType.Machine;
            Model = icon;
            if (string.IsNullOrEmpty(sizeType))
            {
                Width = 1;
                Height = 1;
                return;
            }
           switch (sizeType)
            {
                case "1x1":
                    Width = 1;
                    Height = 1;
                    break;
                case "2x1":
                    Width = 2;
                    Height = 1;
                    break;
                case "1x2":
                    Width = 1;
                    Height = 2;
                    break;
                case "2x2":
                    Width = 2;
                    Height = 2;
                    break;
            }

         }
        /// <summary>
        /// IconType decides which payload property the tile carries and which identity check Equals
        /// applies.
        /// </summary>
        public IconType IconType { get; private set; }

        public TileIcon(AdsBanner banner)
        {
            IconType = IconType.Banner;
            Banner = banner;
            Width = 1;
            Height = 2;
        }
        public TileIcon(ChallengCampaignConfigAndStateResponse chiliChase)
        {
            IconType = IconType.ChiliChase;
            ChiliChase = chiliChase;
            Width = 1;
            Height = 2;
        }
        public TileIcon(DailyDrawDTO dailyDraw)
        {
            IconType = IconType.DailyDraw;
            DailyDraw = dailyDraw;
            Width = 1;
            Height = 2;
        }
        public TileIcon(ActiveCompetition competition)
        {
            Competition = competition;
            IconType = IconType.Competition;
            Width = 1;
            Height = 2;
        }
        public TileIcon(ProgressiveJackPotInfoDTO jackpot)
        {
            Jackpot = jackpot;
            IconType = IconType.Jackpot;
            Width = 1;
            Height = 2;
        }
        public TileIcon(Solrivex.Network.Api.Common.Dto.TurboWinsBoosterResponse turboInfo)
        {
            TurboInfo = turboInfo;
            IconType = IconType.TurboInfo;
            Width = 1;
            Height = 2;
        }
        public DailyDrawDTO DailyDraw { get; private set; }
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public GameIconModel Model { get; set; }

        /// <summary>
        /// Tiles are equal only if position, size and kind all match. After that, machine tiles
        /// compare model Id strings, daily draws compare CampaignId, and competitions compare Id
        /// and IconResourceUri. Jackpots compare Id, while turbo info and chili chase tiles only
        /// check that both payloads are present or both absent. A null numeric id is treated as 0,
        /// so a null Id equals an Id of 0.
        /// </summary>
        protected bool Equals(TileIcon other)
        {
            if (X != other.X || Y != other.Y || Width != other.Width || Height != other.Height)
                return false;
            if (IconType != other.IconType)
                return false;
            if (IconType == IconType.Machine)
            {
                // Two machine tiles that both lack a model are equal; if only one lacks a model,
                // they are not.
                if (Model == null && other.Model == null)
                    return true;
                if (Model == null || other.Model == null)
                    return false;
                return string.Equals(Model.Id, other.Model.Id);    
            }
            if (IconType == IconType.DailyDraw)
            {
                return (DailyDraw == null && other.DailyDraw == null) ||
                       (DailyDraw != null && other.DailyDraw != null
                        && (DailyDraw.CampaignId ?? 0) == (other.DailyDraw.CampaignId ?? 0));
            }
            if (IconType == IconType.Competition)
            {
                return (Competition == null && other.Competition == null) ||
                    (Competition != null && other.Competition != null
                        && (Competition.Id ?? 0) == (other.Competition.Id ?? 0)
                        && Competition.IconResourceUri == other.Competition.IconResourceUri);
            }
            if (IconType == IconType.Jackpot)
            {
                return (Jackpot == null && other.Jackpot == null) ||
                       (Jackpot != null && other.Jackpot != null
                        && (Jackpot.Id ?? 0) == (other.Jackpot.Id ?? 0));
            }
            if (IconType == IconType.TurboInfo)
            {
                return (TurboInfo == null && other.TurboInfo == null) ||
                    (TurboInfo != null && other.TurboInfo != null);
            }
            if (IconType == IconType.ChiliChase)
            {
                return (ChiliChase == null && other.ChiliChase == null) ||
                    (ChiliChase != null && other.ChiliChase != null);
            }

            // Any kind not handled above, such as Banner, is compared by banner Id.
            if (Banner == null && other.Banner == null)
                return true;
            if (Banner == null || other.Banner == null)
                return false;
            return (Banner.Id ?? 0) == (other.Banner.Id ?? 0);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type check means an instance of a derived type never equals a plain
            // TileIcon, even when all fields match.
            if (obj.GetType() != GetType()) return false;
            return Equals((TileIcon)obj);
        }

        /// <summary>
        /// The hash uses only fields that Equals also requires to match, so equal tiles always
        /// share a hash. Tiles that differ only in kind or payload collide. Example: X=1, Y=2,
        /// Width=1, Height=1 gives 397^2=399, 399*397=158403, ^1=158402, 158402*397=62885594,
        /// ^1=62885595.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing, even when
            // the build checks arithmetic.
            unchecked
            {
                var hashCode = X;
                hashCode = (hashCode * 397) ^ Y;
                hashCode = (hashCode * 397) ^ Width;
                hashCode = (hashCode * 397) ^ Height;
                return hashCode;
            }
        }
    }
}
