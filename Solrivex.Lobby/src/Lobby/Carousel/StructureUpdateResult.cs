/*
 * Holds the result of one layout: its views, page indicators, page starts and TileModel.
 * GamesScroll clears the Views and Indicators once the result is replaced.
 */
using System.Collections.Generic;
using Solrivex.Lobby.Lobby;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class StructureUpdateResult
    {
        public List<Node> Views { get; set; }

        public List<int> PageStarts { get; set; }

        public List<PageIndicator> Indicators { get; set; }
        public TileModel TileModel { get; set; }
    }
}
