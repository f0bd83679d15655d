using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.SnakesAndLadders.Dto;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// Lobby scroll tile of the event, one column wide and two rows high; it carries the state
    /// whose resource the banner is loaded from.
    /// </summary>
    public class TileIconSnakesAndLadders : TileIconBase
    {
        public SnakesAndLaddersStateDTO State { get; }

        public TileIconSnakesAndLadders(SnakesAndLaddersStateDTO state)
        {
            State = state;
            Width = 1;
            Height = 2;
        }
    }
}
