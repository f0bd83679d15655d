using System.Collections.Generic;
using System.Linq;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    /// <summary>
    /// Counts read from the album state as the server sends it. A missing list counts as empty.
    /// </summary>
    public static class AlbumV6Extensions
    {
        /// <summary>
        /// Packs of the given type; the pack's Type on the wire is the type's Description.
        /// </summary>
        public static int GetPackCount(this List<PackHLDTO> packs, AlbumV6PackType packType)
        {
            var type = packType.GetDescription();
            return (int)(packs?.Where(p => p != null && p.Type == type).Sum(p => p.Count.GetValueOrDefault()) ?? 0);
        }

        /// <summary>
        /// Packs of every type together.
        /// </summary>
        public static int GetAllPackCount(this List<PackHLDTO> packs)
        {
            return (int)(packs?.Where(p => p != null).Sum(p => p.Count.GetValueOrDefault()) ?? 0);
        }

        /// <summary>
        /// Cards of the album that are opened.
        /// </summary>
        public static int GetCardCount(this AlbumHLDTO album)
        {
            return album?.Cards?.Count(c => c != null && c.Opened == true) ?? 0;
        }

        /// <summary>
        /// An album is new while it holds an opened card that the player has not seen, the same
        /// rule that shows the badge on a card.
        /// </summary>
        public static bool IsAlbumNew(this AlbumHLDTO album)
        {
            return album?.Cards?.Any(c => c != null && c.Opened == true && c.Seen != true) ?? false;
        }
    }
}
