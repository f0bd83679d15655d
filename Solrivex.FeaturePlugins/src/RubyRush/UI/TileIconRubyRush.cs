using Solrivex.Features.Common.GameIconsScroll;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Lobby scroll tile of the event; one column wide and two rows high.
    /// </summary>
    public class TileIconRubyRush : TileIconBase
    {
        public TileIconRubyRush()
        {
            Width = 1;
            Height = 2;
        }
    }
}
