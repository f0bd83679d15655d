/*
 * Carries views, page starts, a tile model and an icon-reload flag together as a single result.
 */
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class StructureUpdateResult
    {
        public List<Node> Views { get; set; }
        public List<int> PageStarts { get; set; }
        public bool ReloadIcons { get; set; }
        public TileModel TileModel { get; set; }
    }
}
